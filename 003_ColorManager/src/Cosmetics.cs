using System;
using System.Runtime.InteropServices;

namespace ColorManager
{
    public static class Cosmetics
    {
        public static class MemoryManagement
        {
            /// <summary>
            /// Returns zero on failure; SetLastError lets Marshal.GetLastWin32Error then report the
            /// Win32 error code.
            /// </summary>
            [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
            static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);
            public static void FlushMemory()
            {
            }
        }
    }
}
