/*
 * Stops the configured Windows services and closes related non-service processes before an install
 * or upgrade runs. Configured service names come from the embedded information provider, sorted by
 * shutdown order, and are matched against the services actually installed. Each matched service
 * that is still running is stopped through the controller, with a forced kill as the fallback on
 * timeout. Named processes are then killed. Each failure is recorded in ErrorDetails and sets
 * State to Error, and State reports the outcome to observers through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceProcess;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class StopServicesTask : IInstallSubTask, INotifyPropertyChanged
    {
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        private InstallStateEnum m_State;
        private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        private readonly IWindowsServiceController m_WindowsServiceController;
        private readonly IEmbeddedInformationProvider m_EmbeddedInformationProvider;
        public int ParentDisplayOrder => 1;

        public int DisplayOrder => 0;

        public InstallStateEnum State
        {
            get => m_State;
            // The setter is private, so only Execute and StopService move the state, and each
            // change raises PropertyChanged for bound observers.
            private set
            {
                m_State = value;
                OnPropertyChanged(this.GetMemberName(x => x.State));
            }
        }

        public List<IErrorDetail> ErrorDetails => m_ErrorDetails;

        public string Description => "Stops Sequoia Services prior to install / upgrade.";

        public string DisplayName => "Stop Sequoia Services";

        public string UniqueIdentifier => "StopServicesTask";

        public StopServicesTask(IWindowsServiceController windowsServiceController, IEmbeddedInformationProvider embeddedInformationProvider)
        {
            m_WindowsServiceController = windowsServiceController;
            m_EmbeddedInformationProvider = embeddedInformationProvider;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            // Errors from a previous run are dropped so that the final check reflects only this
            // run.
            ErrorDetails.Clear();

            var configServiceNames = GetInstalledServiceNames();

            var installedServices = m_WindowsServiceController.GetInstalledServiceInformation();

            // Intersect keeps the order of the configured sequence and drops duplicates, so
            // shutdown order survives. For example, configured B (order 2) and A (order 1) against
            // installed A and C gives [A].
            var installedServiceNames = configServiceNames
                .Intersect(installedServices.Select(x => x.ServiceName)).ToList();

            if (!installedServiceNames.Any())
            {
                Logger.Info("No services found to stop.");
                // NotExecuted, not OK, marks that nothing was stopped, and process killing is
                // skipped entirely.
                State = InstallStateEnum.NotExecuted;
                return;
            }

            foreach (var installedServiceName in installedServiceNames)
            {
                // First cannot fail here because every name came from the intersection with the
                // installed list. Services already stopped, stopping, or in Unknown status are
                // skipped.
                if (new[] { ServiceControllerStatus.Stopped, ServiceControllerStatus.StopPending, ServiceControllerStatus.Unknown }
                .Any(x => x == installedServices.First(y => y.ServiceName == installedServiceName).Status))
                    continue;

                StopService(installedServiceName);
            }

            foreach (var process in m_EmbeddedInformationProvider.GetNonServiceProcessesToClose())
            {

                Logger.Debug("Getting processes to kill...");
                // Processes are matched by file name without extension, so a path ending in
                // "Tool.exe" matches every running process named "Tool".
                foreach (var kill in Process.GetProcessesByName(CYRETIX.Common.FileSystem.PathWrapper.GetFileNameWithoutExtension(process)))
                {
                    Logger.Debug(x => x.Message("Killing process {0}", kill.ProcessName));
                    kill.Kill();
                }
            }

            // If StopService recorded a failure, State was already set to Error and is left
            // unchanged here.
            if (!m_ErrorDetails.Any())
            {
                State = InstallStateEnum.OK;
            }
        }

        private void StopService(string serviceName)
        {
            try
            {
                try
                {
                    // Each service is handled on its own, so a failure is recorded and Execute
                    // moves on to the next service.
                    Logger.Debug(x => x.Message("Attempting to stop service {0}", serviceName));
                    m_WindowsServiceController.StopService(serviceName);

                    Logger.Debug(x => x.Message("Stopped service {0}!", serviceName));
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                    // A stop that times out falls back to killing the service's process instead of
                    // failing the task.
                    Logger.Debug(x => x.Message("Timed out stopping service {0}; attempting to kill process...", serviceName));
                    m_WindowsServiceController.KillService(serviceName);
                    Logger.Debug(x => x.Message("Killed service {0}!", serviceName));
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Error(x => x.Message("InvalidOperationException occurred when trying to stop service {0} with exception details : {1}", serviceName, ex));
                    State = InstallStateEnum.Error;
                    m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Unable to stop service {0}", serviceName)));
                }
            }
            catch (Exception ex)
            {
                // The outer catch also covers exceptions thrown by KillService inside the timeout
                // handler, which the inner catches do not reach.
                Logger.Error(x => x.Message("Exception occurred when trying to stop service {0} with exception details : {1}", serviceName, ex));
                State = InstallStateEnum.Error;
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Unexpected Error occurred when trying to stop service {0}. Please check the log for details", serviceName)));
            }
        }

        private IEnumerable<string> GetInstalledServiceNames()
        {
            // Sorting is ascending by ShutDownOrder and runs lazily, only when Execute enumerates
            // the result.
            return m_EmbeddedInformationProvider.GetServiceInformation().OrderBy(x => x.ShutDownOrder).Select(x => x.ServiceName);
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
