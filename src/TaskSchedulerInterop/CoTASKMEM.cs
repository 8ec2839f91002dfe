using System;
using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
    class CoTaskMem
    {
        /// <summary>
        /// Converts the LPWSTR to a string and frees the memory
        /// </summary>
        public static string LPWStrToString(IntPtr lpwstr)
        {
            // The pointer must be CoTaskMem-allocated and must not be used after this call.
            string returnValue = Marshal.PtrToStringUni(lpwstr);
            Marshal.FreeCoTaskMem(lpwstr);
            return returnValue;
        }
    }
}
