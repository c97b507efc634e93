/*
 * Callback signature for SetConsoleCtrlHandler; returning true marks the console signal as
 * handled.
 */
namespace CYRETIX.Common
{
    public static partial class WindowsApi
    {
        public delegate bool ConsoleEventHandlerDelegate(CtrlTypes ctrlType);
    }
}
