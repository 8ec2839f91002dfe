/*
 * COM interface for looking up entries in an ADSI property list, through Item or by name plus type
 * code through GetPropertyItem.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ActiveDs;

[ComImport]
[TypeIdentifier]
[Guid("C6F602B6-8F69-11D0-8528-00C04FD8D503")]
[DefaultMember("Item")]
public interface IADsPropertyList
{
    /// <summary>
    /// DispId 0 together with DefaultMember makes Item the default member; varIndex travels as a
    /// VARIANT.
    /// </summary>
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    object Item([In][MarshalAs(UnmanagedType.Struct)] object varIndex);

    /// <summary>
    /// lnADsType takes an ADSTYPEENUM code as an int; the result is returned as a VARIANT object.
    /// </summary>
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    object GetPropertyItem([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lnADsType);
}
