/*
 * COM interface for a single ADSI attribute value, offering one typed view per value kind:
 * distinguished name and other strings, boolean, integer, octet string, large integer and UTC
 * time. The view to read is the one matching the value's ADSTYPEENUM code. Each property has a
 * getter and setter bound to the same dispatch id, and since the members are InternalCall the
 * runtime forwards every call to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ActiveDs;

[ComImport]
[TypeIdentifier]
[Guid("79FA9AD0-A97C-11D0-8534-00C04FD8D503")]
public interface IADsPropertyValue
{
    /// <summary>
    /// The five string views all marshal as BSTR, so the interop layer converts them to and from
    /// .NET strings.
    /// </summary>
    [DispId(3)]
    string DNString
    {
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(3)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    [DispId(4)]
    string CaseExactString
    {
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(4)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    [DispId(5)]
    string CaseIgnoreString
    {
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(5)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    [DispId(6)]
    string PrintableString
    {
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(6)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    [DispId(7)]
    string NumericString
    {
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(7)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    /// <summary>
    /// Exposed as an int rather than bool, so callers compare it with zero instead of casting.
    /// </summary>
    [DispId(8)]
    int Boolean
    {
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(8)]
        [param: In]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    [DispId(9)]
    int Integer
    {
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(9)]
        [param: In]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    /// <summary>
    /// Marshalled as a VARIANT, so check the returned object's runtime type before casting it.
    /// </summary>
    [DispId(10)]
    object OctetString
    {
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(10)]
        [param: In]
        [param: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    /// <summary>
    /// Marshalled as IDispatch; cast the object to IADsLargeInteger to read its HighPart and
    /// LowPart.
    /// </summary>
    [DispId(12)]
    object LargeInteger
    {
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(12)]
        [param: In]
        [param: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    /// <summary>
    /// Maps to DateTime, with the COM date conversion done by the interop marshaller.
    /// </summary>
    [DispId(13)]
    DateTime UTCTime
    {
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(13)]
        [param: In]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }
}
