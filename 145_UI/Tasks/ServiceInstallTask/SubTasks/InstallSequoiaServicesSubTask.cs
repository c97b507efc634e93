/*
 * Installs each embedded service that Windows does not already list, by unregistering and then
 * registering its assembly through the install-util wrapper for CLR 4. The assembly path comes
 * from the setup state bag's ServerDirectory entry plus the service's file location and file name.
 * Services already installed are only logged. Each failed registration adds an error detail but
 * does not stop the loop. The run ends with State set to Error if any detail was added, otherwise
 * OK, and every State change raises PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.SubTasks
{
    public class InstallSequoiaServicesSubTask : IInstallSubTask, INotifyPropertyChanged
    {
        private InstallStateEnum m_State;
        /// <summary>
        /// One logger is shared by all instances; it is created for the declaring type, found
        /// through reflection when the type is initialised.
        /// </summary>
        private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IWindowsServiceController m_WindowsServiceController;
        private readonly IEmbeddedInformationProvider m_EmbeddedInformationProvider;
        private readonly IInstallUtilWrapper m_InstallUtilWrapper;
        private readonly IFileSystemFactory m_FilerSystemFactory;

        public int ParentDisplayOrder
        {
            get { return 70; }
        }

        /// <summary>
        /// The firewall and service-account subtasks also report parent order 70; of the three,
        /// this value of 5 is the lowest, against their 10 and 20.
        /// </summary>
        public int DisplayOrder
        {
            get { return 5; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            // Every assignment raises PropertyChanged for State, even when the value is unchanged,
            // so listeners see each transition.
            private set
            {
                m_State = value;
                RaisePropertyChanged(this.GetMemberName(x => x.State));
            }
        }

        public List<IErrorDetail> ErrorDetails { get; private set; }

        public string Description
        {
            get { return "Installs / updates Sequoia services."; }
        }

        public string DisplayName
        {
            get { return "Install Sequoia Services"; }
        }

        public string UniqueIdentifier
        {
            get { return "InstallSequoiaServicesSubTask"; }
        }

        public InstallSequoiaServicesSubTask(IWindowsServiceController windowsServiceController, IEmbeddedInformationProvider embeddedInformationProvider, IInstallUtilWrapper installUtilWrapper, IFileSystemFactory filerSystemFactory)
        {
            m_WindowsServiceController = windowsServiceController;
            m_EmbeddedInformationProvider = embeddedInformationProvider;
            m_InstallUtilWrapper = installUtilWrapper;
            m_FilerSystemFactory = filerSystemFactory;
            ErrorDetails = new List<IErrorDetail>();
            State = InstallStateEnum.NotExecuted;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            // Cleared so that details from an earlier run are not kept; the list itself is created
            // once, in the constructor.
            ErrorDetails.Clear();

            //Get all installed services
            var installedServices = m_WindowsServiceController.GetInstalledServiceInformation();

            //Install / update Sequoia services
            var embeddedServices = m_EmbeddedInformationProvider.GetServiceInformation();
            foreach (var serviceInformation in embeddedServices)
            {
                // Names are compared ignoring case, so an installed service whose name differs
                // only in case counts as present and is skipped rather than reinstalled.
                if (installedServices.Any(x => x.ServiceName.Equals(serviceInformation.ServiceName, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    Logger.Debug(x => x.Message("Service {0} is already installed.", serviceInformation.ServiceName));
                }
                else
                {
                    if(!InstallService(serviceInformation, setupStateBag))
                    {
                        // A failed install is recorded and the loop continues, so one bad service
                        // does not block the remaining ones.
                        ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Unable to install service {0}", serviceInformation.DisplayName)));
                    }
                }
            }

            // Example: three embedded services, one already installed and one whose Register
            // fails, give one detail and State Error. With no embedded services, State becomes OK.
            State = ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
        }

        private bool InstallService(IEmbeddedServiceInformation embeddedServiceInformation, IDictionary<string, object> setupStateBag)
        {
            // The state bag must hold a string under ServerDirectory: the IDictionary indexer
            // throws when the key is missing, and the cast throws for a non-string value. The
            // parts are joined in the order server directory, file location, file name.
            var path = PathWrapper.Combine(PathWrapper.Combine((string)setupStateBag["ServerDirectory"], embeddedServiceInformation.FileLocation), embeddedServiceInformation.FileName);

            m_InstallUtilWrapper.Unregister(path, ClrVersion.Version4);    //NOTE - We only have .Net 4 services, so we don't need to iterate versions to remove them

            // The result of Unregister is ignored; only Register's result decides whether this
            // service counts as installed.
            return m_InstallUtilWrapper.Register(path, ClrVersion.Version4);
        }

        #region Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
