// Plain stand-in for PropSheetHeader and PropSheetHeader64 of the Task Scheduler library, the
// 32-bit and 64-bit PROPSHEETHEADER that src/TaskSchedulerInterop/PropertySheetDisplay passes to
// comctl32. Neither comctl32 nor Windows' Task Scheduler is on these machines and nothing calls
// PropertySheet, so the layouts are not rebuilt.
using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PropSheetHeader
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PropSheetHeader64
    {
    }
}
