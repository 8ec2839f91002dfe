/*
 * COM interface for one named attribute in an ADSI property list, holding its name, its value type
 * code and its values, each with a getter and setter bound to a dispatch id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ActiveDs;

[ComImport]
[TypeIdentifier]
[Guid("05792C8E-941F-11D0-8529-00C04FD8D503")]
public interface IADsPropertyEntry
{
    [DispId(2)]
    string Name
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(2)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    /// <summary>
    /// An ADSTYPEENUM code held as a plain int, so compare with a cast such as
    /// (ADSTYPEENUM)entry.ADsType == ADSTYPEENUM.ADSTYPE_INTEGER.
    /// </summary>
    [DispId(3)]
    int ADsType
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(3)]
        [param: In]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    /// <summary>
    /// Marshalled as a VARIANT, so check the runtime type of the returned object before casting it.
    /// </summary>
    [DispId(5)]
    object Values
    {
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(5)]
        [param: In]
        [param: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }
}
