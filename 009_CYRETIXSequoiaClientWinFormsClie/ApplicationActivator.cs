using System;
using System.Runtime.InteropServices;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    internal static class ApplicationActivator
    {
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string className, string windowName);

        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern IntPtr SetForegroundWindow(int hWnd);

        /// <summary>
        /// Activates the application (the main application) given its custom window name
        /// </summary>
        /// <param name="windowsName"></param>
        public static void ActivateApplicationInstance(string windowsName)
        {
            //Find Application Main Window window handle
            int iHandle = FindWindow(null, windowsName);

            // if found, set the application as foreground window
            if (iHandle > 0)
            {
                SetForegroundWindow(iHandle);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Application cannot run because it is already running");
            }
        }

    }
}
