/*
 * Wraps Windows service control for the installer: reading and setting startup mode, starting,
 * stopping, forcibly killing, listing services, and reading or setting their logon accounts. Each
 * operation builds a fresh controller per call, from either the shared service-control library or
 * System.ServiceProcess, so no state is kept between calls apart from the logger. Framework status
 * values are translated into the unqualified ServiceControllerStatus type through one private
 * mapping, which both the single-service query and the full listing use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Reflection;
using System.ServiceProcess;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Common.Logging;
using WindowsServiceControl = CYRETIX.Common.Winforms.WindowsServiceControl;

namespace CYRETIX.Sequoia.Server.Installer
{
    public class WindowsServiceController : IWindowsServiceController
    {
        /// <summary>
        /// In milliseconds; used as the start timeout passed to the library and as the 20-second
        /// wait when stopping.
        /// </summary>
        private const int ServiceQueryTimeout = 20000;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #region IWindowsServiceController Members

        public ServiceStartupMode GetServiceStartupMode(string serviceName)
        {
            return ((WindowsServiceControl.IWindowsServiceController)new WindowsServiceControl.WindowsServiceController(serviceName, (Action<string>)null)).StartupMode;
        }

        public bool StartService(string serviceName)
        {
            return ((WindowsServiceControl.IWindowsServiceController)new WindowsServiceControl.WindowsServiceController(serviceName, (Action<string>)null)).StartService(serviceName, ServiceQueryTimeout);

        }

        public ServiceControllerStatus GetServiceControllerStatus(string serviceName)
        {
            return MapServiceControllerStatus(((WindowsServiceControl.IWindowsServiceController)new WindowsServiceControl.WindowsServiceController(serviceName, (Action<string>)null)).GetServiceStatus(serviceName));
        }

        /// <summary>
        /// A null status becomes Unknown, and each of the seven framework statuses maps to the
        /// member of the same name. Any other value throws ArgumentOutOfRangeException.
        /// </summary>
        private static ServiceControllerStatus MapServiceControllerStatus(global::System.ServiceProcess.ServiceControllerStatus? result)
        {
            if (!result.HasValue)
            {
                return ServiceControllerStatus.Unknown;
            }

            switch (result.Value)
            {
                case global::System.ServiceProcess.ServiceControllerStatus.ContinuePending:
                    return ServiceControllerStatus.ContinuePending;
                case global::System.ServiceProcess.ServiceControllerStatus.Paused:
                    return ServiceControllerStatus.Paused;
                case global::System.ServiceProcess.ServiceControllerStatus.PausePending:
                    return ServiceControllerStatus.PausePending;
                case global::System.ServiceProcess.ServiceControllerStatus.Running:
                    return ServiceControllerStatus.Running;
                case global::System.ServiceProcess.ServiceControllerStatus.StartPending:
                    return ServiceControllerStatus.StartPending;
                case global::System.ServiceProcess.ServiceControllerStatus.Stopped:
                    return ServiceControllerStatus.Stopped;
                case global::System.ServiceProcess.ServiceControllerStatus.StopPending:
                    return ServiceControllerStatus.StopPending;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Requests a stop, then blocks up to 20 seconds for Stopped. If that status is not reached
        /// in time, WaitForStatus throws a System.ServiceProcess.TimeoutException instead of
        /// returning.
        /// </summary>
        public void StopService(string serviceName)
        {
            var serviceController = new ServiceController(serviceName);
            var xSeconds = TimeSpan.FromMilliseconds(ServiceQueryTimeout);

            serviceController.Stop();
            serviceController.WaitForStatus(global::System.ServiceProcess.ServiceControllerStatus.Stopped, xSeconds);
        }

        /// <summary>
        /// Snapshots every installed service and converts each one to the private information type,
        /// with its status mapped; the OfType step only retypes the items to the interface for the
        /// returned list.
        /// </summary>
        public List<IWindowsServiceInformation> GetInstalledServiceInformation()
        {
            var services = ServiceController.GetServices();

            return services.Select(
                    x => new WindowsServiceInformation
                             {
                                 DisplayName = x.DisplayName,
                                 ServiceName = x.ServiceName,
                                 Status = MapServiceControllerStatus(x.Status)
                             })
                           .OfType<IWindowsServiceInformation>()
                           .ToList();
        }

        #endregion

        /// <summary>
        /// Delegates to a new ServiceAccountController and returns its dictionary unchanged.
        /// </summary>
        public IDictionary<string, ServiceAccountStatus> SetServiceAccounts(string[] serviceAccountNames, string userName, string password)
        {
 	        var controller = new ServiceAccountController();
            return controller.SetServiceAccounts(serviceAccountNames, userName, password);
        }

        public string GetServiceAccount(string serviceName)
        {
            var controller = new ServiceAccountController();
            return controller.GetServiceAccount(serviceName);
        }

        /// <summary>
        /// The StartupMode assignment in the object initializer is what applies the mode. Any
        /// exception from construction or from the setter is logged at Info level and turned into
        /// false.
        /// </summary>
        public bool SetStartupMode(string serviceName, ServiceStartupMode mode)
        {
            try
            {
                var s = new WindowsServiceControl.WindowsServiceController(serviceName, x => { })
                       {
                           StartupMode = mode
                       };

                return true;
            }
            catch (Exception ex)
            {
                Logger.Info(x => x.Message("Failed to set service startup mode").Exception(ex));
                return false;
            }
        }

        /// <summary>
        /// Ends a running service's process directly instead of asking the service to stop. An
        /// already stopped service returns at once; otherwise WMI supplies the ProcessId of the
        /// matching Win32_Service entry and that process is killed.
        /// </summary>
        public void KillService(string serviceName)
        {
            var service = new ServiceController(serviceName);
            if (service.Status == global::System.ServiceProcess.ServiceControllerStatus.Stopped)
                return;

            var wmiService = new ManagementObject("Win32_service.Name='" + service.ServiceName + "'");
            wmiService.Get();
            // WMI reports ProcessId as an unsigned 32-bit value, so it is unboxed as uint before
            // being converted to int for Process.GetProcessById.
            var processId = (int)((uint)wmiService.GetPropertyValue("ProcessId"));

            var process = Process.GetProcessById(processId);
            Logger.Debug(x => x.Message("Service: {0}, Process ID: {1}", service.ServiceName, processId));
            process.Kill();
            Logger.Debug(x => x.Message("Process killed!"));
        }

        /// <summary>
        /// Plain settable data holder that GetInstalledServiceInformation fills for each service.
        /// </summary>
        private class WindowsServiceInformation : IWindowsServiceInformation
        {
            #region IWindowsServiceInformation Members

            public string DisplayName { get; set; }

            public string ServiceName { get; set; }

            public ServiceControllerStatus Status { get; set; }

            #endregion
        }
    }
}
