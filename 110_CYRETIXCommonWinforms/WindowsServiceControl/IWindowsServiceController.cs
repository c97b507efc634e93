/*
 * Declares by-name control of a Windows service: start, stop and restart take a timeout in
 * milliseconds and return bool, while status may be null.
 */
using System.ServiceProcess;

namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
    public interface IWindowsServiceController
    {
        ServiceStartupMode StartupMode { get; set; }

        bool StartService(string serviceName, int timeoutMilliseconds);
        bool StopService(string serviceName, int timeoutMilliseconds);
        bool RestartService(string serviceName, int timeoutMilliseconds);
        ServiceControllerStatus? GetServiceStatus(string serviceName);
    }
}
