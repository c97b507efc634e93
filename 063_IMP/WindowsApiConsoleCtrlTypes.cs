/*
 * Console control signal codes; 3 and 4 are unused, so logoff is 5 and shutdown 6.
 */
namespace CYRETIX.Common
{
    public static partial class WindowsApi
    {
        public enum CtrlTypes
        {
			CTRL_C_EVENT = 0,
			CTRL_BREAK_EVENT,
			CTRL_CLOSE_EVENT,
			CTRL_LOGOFF_EVENT = 5,
			CTRL_SHUTDOWN_EVENT
		}
    }
}
