/*
 * Removes Windows services left by an earlier install so that an upgrade can register new ones.
 * Execute reads InstallType, ServerDirectory and CyretixDirectory from the setup state bag and
 * does nothing on a fresh install. Otherwise it first handles the print service under the Sequoia
 * Print Client folder. It then unregisters each embedded service that is also installed on the
 * machine, finding its executable below the server directory. Each service is removed through the
 * install util wrapper when its executable is found, or through an sc.exe DELETE by service name
 * when it is not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class UnregisterOldServices : IInstallSubTask, INotifyPropertyChanged
    {
        /// <summary>
        /// One static logger shared by all instances, keyed to the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private InstallStateEnum m_State;
        private readonly IWindowsServiceController m_WindowsServiceController;
        private readonly IEmbeddedInformationProvider m_EmbeddedInformationProvider;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IInstallUtilWrapper m_InstallUtilWrapper;
        private readonly IProcessWrapper m_ProcessWrapper;

        public InstallStateEnum State
        {
            get => m_State;
            // Setting State raises PropertyChanged so that bound UI can follow the task's
            // progress.
            private set
            {
                m_State = value;
                OnPropertyChanged(Utilities.GetMemberName<BackupAndDeleteExistingDataTask>(x => x.State));
            }
        }

        public int ParentDisplayOrder { get; } = 1;

        public int DisplayOrder { get; } = 10;

        /// <summary>
        /// Execute ends in the Error state if this list holds any entries by the time the services
        /// are processed.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        public event PropertyChangedEventHandler PropertyChanged;
        public string Description { get; } = "Unregisters Sequoia services.";

        public string DisplayName { get; } = "Unregister Sequoia services";

        public string UniqueIdentifier { get; } = "UnregisterOldSequoiaServicesTask";

        public UnregisterOldServices(IWindowsServiceController windowsServiceController, IEmbeddedInformationProvider embeddedInformationProvider, IFileSystemFactory fileSystemFactory, IInstallUtilWrapper installUtilWrapper, IProcessWrapper processWrapper)
        {
            m_WindowsServiceController = windowsServiceController;
            m_EmbeddedInformationProvider = embeddedInformationProvider;
            m_FileSystemFactory = fileSystemFactory;
            m_InstallUtilWrapper = installUtilWrapper;
            m_ProcessWrapper = processWrapper;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            // A fresh install has no earlier services, so the task reports NotExecuted rather than
            // OK.
            if ((InstallType)setupStateBag["InstallType"] == InstallType.Fresh)
            {
                Logger.Debug(x => x.Message("No services to unregister, Fresh install"));
                State = InstallStateEnum.NotExecuted;
                return;
            }

            // The print service is handled first and separately, because it lives under
            // CyretixDirectory rather than ServerDirectory.
            this.UnregisterPrintService(setupStateBag);
            var installedServiceInformations = m_WindowsServiceController.GetInstalledServiceInformation();
            var embeddedServiceInformations = m_EmbeddedInformationProvider.GetServiceInformation();
            // Only the top-level subfolders of the server directory are listed; folders named like
            // versions are dropped before the executable search.
            var directoryWrappers = m_FileSystemFactory
                .GetDirectoryWrapper((string)setupStateBag["ServerDirectory"])
                .GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly)
                .Where(x => !this.IsInstallDirectory(x)).ToList();

            foreach (var embeddedServiceInformation in embeddedServiceInformations)
            {
                // Services are matched by ServiceName only, so an embedded service that is not
                // installed is skipped entirely.
                if (installedServiceInformations.Any(x => x.ServiceName == embeddedServiceInformation.ServiceName))
                {
                    this.UnregisterService(this.GetServiceExecutable(directoryWrappers, embeddedServiceInformation.FileName), embeddedServiceInformation.DisplayName, embeddedServiceInformation.ServiceName);
                }
            }

            // State is set from ErrorDetails alone, not from the results of the unregister calls.
            State = ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
        }

        private bool IsInstallDirectory(IDirectoryWrapper directoryWrapper)
        {
            // Underscores become dots before parsing, so a folder named 4_1_0 reads as 4.1.0 and
            // counts as an install directory. Version.TryParse needs two to four numeric parts, so
            // folders named 5 or Services do not count.
            return Version.TryParse(directoryWrapper.Name.Replace("_", "."), out _);
        }

        private void UnregisterPrintService(IDictionary<string, object> stateBag)
        {
            var parentPath = (string) stateBag["CyretixDirectory"];
            var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(parentPath, "Sequoia Print Client"));
            if (!directoryWrapper.Exists)
            {
                Logger.Debug(x => x.Message(string.Format("No directory exists in path: [{0}]. No need to delete old Sequoia Print Client", directoryWrapper.FullName)));
                return;
            }

            // Only the top level of the folder is searched; if the executable is missing, file is
            // null.
            var file = directoryWrapper.GetFiles("CYRETIX.Sequoia.Reporting.PrintService.exe", System.IO.SearchOption.TopDirectoryOnly).FirstOrDefault();
            // The service name passed here is null, so if the executable is missing, the sc.exe
            // fallback only logs a warning and returns.
            UnregisterService(file, "CYRETIX Sequoia Print Service", null);
        }

        private IFileWrapper GetServiceExecutable(IList<IDirectoryWrapper> serviceDirectories, string serviceExeFileName)
        {
            // Each directory is searched recursively, and the first match in directory order wins.
            return serviceDirectories.SelectMany(y => y.GetFiles(serviceExeFileName, System.IO.SearchOption.AllDirectories)).FirstOrDefault();
        }

        private void UnregisterService(IFileWrapper serviceExecutableFile, string displayName, string serviceName)
        {
            // Both a null result from the search and a file that no longer exists lead to the
            // sc.exe fallback by service name.
            if (serviceExecutableFile == null || !serviceExecutableFile.Exists)
            {
                Logger.Warn(x => x.Message("Unable to unregister Service {0} using install util. File not found. Attempting to unregister using SC DELETE", displayName));
                this.HardUnregister(serviceName);
                return;
            }

            Logger.Debug(x => x.Message(string.Format("About to unregister {0} from location {1}", displayName, serviceExecutableFile.FullName)));

            Unregister(serviceExecutableFile);
        }
        
        private void HardUnregister(string serviceName)
        {
            if (string.IsNullOrEmpty(serviceName))
            {
                Logger.Warn(x => x.Message("Unable to hard delete service as servicename cannot be determined"));
                return;
            }

            // Double quotes are removed from the name so that it stays within one quoted argument,
            // e.g. My"Svc gives DELETE "MySvc".
            var commandArguments = string.Format("DELETE \"{0}\"", serviceName.Replace("\"", string.Empty));

            var processStartInfo = new ProcessStartInfo
            {
                UseShellExecute = false, 
                CreateNoWindow = true,
                Arguments = commandArguments, 
                FileName = "sc.exe" 
            };

            Logger.Debug(x => x.Message("Invoking sc.exe with the following arguments: [{0}]", commandArguments));

            m_ProcessWrapper.Start(processStartInfo);
        }

        private void Unregister(IFileWrapper serviceExecutableFile)
        {
            Logger.Debug(x => x.Message(string.Format("About to unregister service : [{0}] using .Net 4 Installer", serviceExecutableFile.FullName)));
            var results = m_InstallUtilWrapper.Unregister(serviceExecutableFile.FullName, ClrVersion.Version4);
            // A false result from the .NET 4 installer triggers a second attempt with the .NET 2
            // installer, whose result is not checked.
            if (!results)
            {
                Logger.Debug(x => x.Message(string.Format("Could not uninstall using .Net 4 installer, About to unregister service : [{0}] using .Net 2 Installer", serviceExecutableFile.FullName)));
                m_InstallUtilWrapper.Unregister(serviceExecutableFile.FullName, ClrVersion.Version2);
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call makes raising the event a no-op when there are no
            // subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
