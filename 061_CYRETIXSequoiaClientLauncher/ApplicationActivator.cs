/*
 * Brings an already-running window with the given title to the front and restores it, or tells the
 * user the application is already running when no such window is found.
 */
using System.Runtime.InteropServices;
using System.Windows;

namespace CYRETIX.Sequoia.Client.Launcher
{
    internal static class ApplicationActivator
    {
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(int hWnd, int nCmdShow);
        [DllImport("User32.dll")]
        private static extern int FindWindow(string className, string windowName);
        [DllImport("User32.dll")]
        private static extern int SetForegroundWindow(int hWnd);

        private const int SW_RESTORE = 9;

        public static void ActivateApplicationInstance(string windowsName)
        {
            // A null class name matches any window class, so only the title is compared, and a
            // handle of zero means no match.
            int hWnd = FindWindow(null, windowsName);
            if (hWnd > 0)
            {
                SetForegroundWindow(hWnd);
                ShowWindow(hWnd, SW_RESTORE);
            }
            else
            {
                MessageBox.Show("Application cannot run because it is already running");
            }
        }
    }
}
