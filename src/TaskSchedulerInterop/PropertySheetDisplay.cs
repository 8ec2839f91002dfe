/*
 * Declares comctl32 PropertySheet entry points that take the header by reference, one for
 * PropSheetHeader and one for PropSheetHeader64.
 */
using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
	class PropertySheetDisplay
	{
		[DllImport("comctl32.dll")]
		public static extern int PropertySheet(
			[In, MarshalAs(UnmanagedType.Struct)] ref PropSheetHeader psh);

		[DllImport("comctl32.dll")]
		public static extern int PropertySheet(
			[In, MarshalAs(UnmanagedType.Struct)] ref PropSheetHeader64 psh);
	}
}
