/*
 * Wraps the Win32 LockWindowUpdate call, which suspends drawing in one window, and exposes
 * SetConsoleCtrlHandler for registering console signal callbacks.
 */
using System;
using System.Runtime.InteropServices;

namespace CYRETIX.Common
{
    public static partial class WindowsApi
    {
		[DllImport("user32.dll", EntryPoint = "LockWindowUpdate", ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        private static extern int LockWindow(IntPtr Handle);

		[DllImport("Kernel32")]
        public static extern bool SetConsoleCtrlHandler(ConsoleEventHandlerDelegate callback, bool add);

        public static long LockSpecifiedWindow(IntPtr pointer)
		{
            return LockWindow(pointer);
        }

        /// <summary>
        /// Passing a zero handle releases the current lock; Windows allows only one locked window
        /// at a time.
        /// </summary>
        public static long UnlockAllWindows()
		{
            return LockWindow(IntPtr.Zero);
        }
    }
}
