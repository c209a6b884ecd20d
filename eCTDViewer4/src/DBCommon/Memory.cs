/*
 * Frees memory on demand: ClearMemory runs a full collection with finalizers, then on Windows NT
 * asks the OS to trim the process working set.
 */
using System;
using System.Diagnostics;

using System.Runtime.InteropServices;
namespace eCTDViewer4.DBCommon
{
    class Memory
    {
        [DllImport("kernel32.dll")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        public static void ClearMemory()
        {
            GarbageCollect();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to remove as many pages as it can from
                // the working set.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        public static void GarbageCollect()
        {
            System.GC.Collect();
            // The second Collect reclaims objects whose finalizers ran only after the first pass.
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }
    }
}
