/*
 * COM interface for a 64-bit ADSI value split into two 32-bit halves; ((long)HighPart << 32) |
 * (uint)LowPart rebuilds it, so HighPart 1 with LowPart -1 gives 8589934591.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ActiveDs;

[ComImport]
[TypeIdentifier]
[Guid("9068270B-0939-11D1-8BE1-00C04FD8D503")]
public interface IADsLargeInteger
{
    [DispId(2)]
    int HighPart
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(2)]
        [param: In]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }

    [DispId(3)]
    int LowPart
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(3)]
        [param: In]
        [MethodImpl(MethodImplOptions.InternalCall)]
        set;
    }
}
