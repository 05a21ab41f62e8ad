/*
 * Frees memory the process no longer needs: a full garbage collection, then, on Windows NT, a trim
 * of the working set.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace ColorManager
{
    public static class Cosmetics
    {
        /// <summary>
        /// Provides static methods to force a garbage collection
        /// with full finalization and to compact the working set. 
        /// </summary>
        public static class MemoryManagement
        {
            [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]

            private static extern int SetProcessWorkingSetSize(IntPtr process,
            IntPtr minimumWorkingSetSize, IntPtr maximumWorkingSetSize);

            public static void FlushMemory()
            {

                GC.Collect();
                // Waiting lets finalizers release their resources before the working set is
                // trimmed.
                GC.WaitForPendingFinalizers();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // Passing -1 for both sizes tells Windows to remove as many pages as it can
                    // from the process's working set.
                    SetProcessWorkingSetSize
                    (Process.GetCurrentProcess().Handle, new IntPtr(-1), new IntPtr(-1));
                }
            }
        }
    }
}
