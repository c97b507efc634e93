/*
 * Sets the Windows startup mode of each service listed in the setup state bag. Gateway services
 * become Automatic or Disabled from a metadata boolean found by reflection under a name built from
 * the service name; one named service gets delayed automatic start through SC, another follows
 * ApiIntermediaryServiceEnabled, and all others become Automatic. A service that returns false is
 * recorded and the loop carries on, while an exception ends the loop with one generic error. State
 * moves from Executing to OK only when nothing changed it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.SubTasks
{
    public class SetServiceStartupTypeSubTask : IInstallSubTask, INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private InstallStateEnum m_State;
        private readonly IWindowsServiceController m_WindowsServiceController;
        private readonly IProcessWrapper m_ProcessWrapper;

        public int ParentDisplayOrder { get { return 70; } }
        public int DisplayOrder { get { return 30; } }
        public InstallStateEnum State
        {
            get { return m_State; }
            private set
            {
                m_State = value;
                RaisePropertyChanged(this.GetMemberName(x => x.State));
            }
        }

        /// <summary>
        /// Replaced with a new list on each Execute, so a list taken from an earlier run keeps that
        /// run's errors.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; private set; }
        public string Description { get { return "Sets startup mode on Sequoia services."; } }
        public string DisplayName { get { return "Set service start"; } }
        public string UniqueIdentifier { get { return "ServiceInstallTask://setServiceStartupTypeSubTask"; } }

        public SetServiceStartupTypeSubTask(IWindowsServiceController windowsServiceController, IProcessWrapper processWrapper)
        {
            m_WindowsServiceController = windowsServiceController;
            m_ProcessWrapper = processWrapper;
            ErrorDetails = new List<IErrorDetail>();
        }
        public void Execute(IDictionary<string, object> setupStateBag)
        {
            ErrorDetails = new List<IErrorDetail>();
            State = InstallStateEnum.Executing;
            // Both entries must exist with these exact types; the lookups sit outside the try
            // block, so a missing key or wrong type escapes Execute instead of becoming an error
            // detail.
            List<IServiceControllerPresenter> services = (List<IServiceControllerPresenter>)setupStateBag["ServiceControlPresenters"];
            var installMetaData = (IInstallationMetaData)setupStateBag["InstallationMetaDataKey"];
            try
            {
                // A false result records an error naming that service and the loop moves on; an
                // exception instead stops the loop and skips the remaining services.
                foreach (IServiceControllerPresenter serviceControllerPresenter in services)
                {
                    bool result;
                    if (serviceControllerPresenter.ServiceInformation.IsGateway)
                    {
                        result = SetGateway(serviceControllerPresenter, installMetaData);
                    }
                    else
                    {
                        result = SetService(serviceControllerPresenter, ServiceStartupMode.Automatic, installMetaData);

                    }
                    if (result != true)
                    {
                        State = InstallStateEnum.Error;
                        ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Failed to set startup mode for {0}", serviceControllerPresenter.ServiceInformation.DisplayName)));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged in full, while the error detail carries only a generic
                // message.
                Logger.Error(x => x.Message("Exception occurred setting Windows Service Startup mode").Exception(ex));
                State = InstallStateEnum.Error;
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "An unexpected error occured when setting startup mode for services."));
            }

            // Any failure above sets Error, so only a run in which every service succeeded ends in
            // OK.
            if (State == InstallStateEnum.Executing) State = InstallStateEnum.OK;
        }

        /// <summary>
        /// A gateway service is Automatic when its matching metadata boolean is true and Disabled
        /// when false.
        /// </summary>
        private bool SetGateway(IServiceControllerPresenter serviceControllerPresenter, IInstallationMetaData metadata)
        {
            // We need to get the configuration item that determines whether the service should be automatic or not
            var propertyName = string.Format("{0}GatewayEnabled", serviceControllerPresenter.ServiceInformation.ServiceName.Substring(3, serviceControllerPresenter.ServiceInformation.ServiceName.Length - 5));

            // The property name drops the first three and last two characters of the service name:
            // for example abcPortxy gives PortGatewayEnabled. A name shorter than five characters
            // makes Substring throw.
            Logger.Debug(x => x.Message("Looking for property name [{0}] on IInstallationMetaData", propertyName));

            // Only properties declared on IInstallationMetaData itself are searched, matched
            // ignoring case; First throws when none matches and the cast throws for a non-bool
            // property, both ending in Execute's catch.
            var serviceStartupTypeValue = (bool)typeof(IInstallationMetaData).GetProperties().First(x => x.Name.Equals(propertyName, StringComparison.InvariantCultureIgnoreCase)).GetValue(metadata, null);

            return m_WindowsServiceController.SetStartupMode(serviceControllerPresenter.ServiceInformation.ServiceName, serviceStartupTypeValue ? ServiceStartupMode.Automatic : ServiceStartupMode.Disabled);
        }

        /// <summary>
        /// The mode argument applies only to services not matched by name below; both named cases
        /// ignore it.
        /// </summary>
        private bool SetService(IServiceControllerPresenter serviceControllerPresenter, ServiceStartupMode mode, IInstallationMetaData metadata)
        {
            // Name comparisons ignore case; this service is given delayed automatic start instead
            // of plain Automatic.
            if (serviceControllerPresenter.ServiceInformation.ServiceName.Equals("asmsmsvc", StringComparison.InvariantCultureIgnoreCase))
            {
                return SetServiceToAutomaticDelayedStartMode(serviceControllerPresenter.ServiceInformation.ServiceName);
            }

            if (serviceControllerPresenter.ServiceInformation.ServiceName.Equals("asmapiimsvc", StringComparison.InvariantCultureIgnoreCase))
            {
                // This service is Automatic when ApiIntermediaryServiceEnabled is true and
                // Disabled when it is false.
                return m_WindowsServiceController.SetStartupMode(serviceControllerPresenter.ServiceInformation.ServiceName, metadata.ApiIntermediaryServiceEnabled ? ServiceStartupMode.Automatic : ServiceStartupMode.Disabled);
            }

            return m_WindowsServiceController.SetStartupMode(serviceControllerPresenter.ServiceInformation.ServiceName, mode);
        }

        /// <summary>
        /// Returns true once SC has been launched without throwing; on an exception it logs, sets
        /// State to Warn and returns false, and Execute then sets Error and adds an error detail
        /// for that service.
        /// </summary>
        private bool SetServiceToAutomaticDelayedStartMode(string serviceName)
        {
            try
            {
                Logger.Debug(x => x.Message("Attempting to set startup mode for service [{0}] to Automatic (Delayed Start)", serviceName));

                // Rather than trying to directly interact with the .Net framework's ServiceConfig Interface;
                // we can just execute the Windows command line tool, SC.EXE, to do this
                SetStartModeToDelayedAuto(serviceName);

                Logger.Debug(x => x.Message("Setting startup mode for service [{0}] to Automatic (Delayed Start) Succeeded", serviceName));

                return true;
            }
            catch(Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to set service [{0}] to Automatic (Delayed Start)", serviceName).Exception(e));
                State = InstallStateEnum.Warn;
                
                return false;
            }
        }

        private void SetStartModeToDelayedAuto(string serviceName)
        {
            // Builds an SC command line such as config name start= delayed-auto, where SC's syntax
            // needs the space after start=; no console window is shown.
            var startInfo = new ProcessStartInfo("SC", string.Format("config {0} start= delayed-auto", serviceName))
            {
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };

            m_ProcessWrapper.Start(startInfo);
        }

        #region IInstallSubTask members

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
