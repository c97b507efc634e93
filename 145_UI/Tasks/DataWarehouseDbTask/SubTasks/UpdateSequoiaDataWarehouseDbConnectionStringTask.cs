/*
 * Writes the warehouse connection string from the installation metadata into the server's shared
 * configuration files and then copies those files to other service subfolders, as one installer
 * sub-task. Execute resets state and errors and stops early if the metadata has no connection
 * string. It then loads the configuration files from Common\Configuration under the state bag's
 * server directory and sets the OLAP database from the connection string. After that it saves the
 * files and copies them. The load must come before the set and save, because both act on what the
 * manager loaded. A failing step adds an error detail and sets State to Error, and the final state
 * is decided inside Execute itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.ConnectionStringManager;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbTask.SubTasks
{
    public class UpdateSequoiaDataWarehouseDbConnectionStringTask : IInstallSubTask, INotifyPropertyChanged
    {
        private InstallStateEnum m_State;
        /// <summary>
        /// Cleared at the start of each Execute; both Execute and CopyConfigFiles add to it.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        private readonly IConnectionStringManager m_ConnectionStringManager;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDeployedDirectoriesResolver m_DeployedDirectoriesResolver;

        public int ParentDisplayOrder { get { return 30; } }
        /// <summary>
        /// Shares parent order 30 with the deployment sub-task, whose DisplayOrder is 10.
        /// </summary>
        public int DisplayOrder { get { return 5; } }

        public InstallStateEnum State
        {
            get
            {
                return m_State;
            }
            // Private, so only Execute and CopyConfigFiles change the state; each change notifies
            // listeners.
            private set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails { get { return m_ErrorDetails; } }

        public string Description { get { return "Updates the configuration files with the SequoiaDataWarehouse database connection string."; } }
        public string DisplayName { get { return "Update configuration file with SequoiaDataWarehouse Database connection string"; } }
        /// <summary>
        /// A fixed string rather than the type name, so renaming the class leaves this identifier
        /// unchanged.
        /// </summary>
        public string UniqueIdentifier { get { return "UpdateConfigurationFileSequoiaDataWarehouseTask"; } }

        public UpdateSequoiaDataWarehouseDbConnectionStringTask(IConnectionStringManager connectionStringManager, IFileSystemFactory fileSystemFactory, IDeployedDirectoriesResolver deployedDirectoriesResolver)
        {
            m_ConnectionStringManager = connectionStringManager;
            m_FileSystemFactory = fileSystemFactory;
            m_DeployedDirectoriesResolver = deployedDirectoriesResolver;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            ErrorDetails.Clear();
            var installationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            // A null or empty string yields one error and Error state before any configuration
            // file is loaded.
            if (string.IsNullOrEmpty(installationMetaData.SequoiaWarehouseDbConfigurationConnectionString))
            {
                Logger.Debug(x => x.Message("SequoiaWarehouseDbConfigurationConnectionString in metadata is emtpty"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to update Configuration files with SequoiaWarehouse database connection string. No connection string found"));
                State = InstallStateEnum.Error;
                return;
            }

            Logger.Debug(x => x.Message("About to update config file with SequoiaWarehouseDbConfigurationConnectionString"));
            
            // The same server directory is used to build the configuration path and as the source
            // for the copy step.
            var serverDirectory = setupStateBag.SafeGetValue<string,object,string>("ServerDirectory");
            m_ConnectionStringManager.LoadConfigurationFiles(GetServerConfigurationPath(serverDirectory));
            
            // A false result returns before SaveConfigurationFiles or the copy step runs.
            if(!m_ConnectionStringManager.SetOlapDatabaseFromConnectionString(installationMetaData.SequoiaWarehouseDbConfigurationConnectionString))
            {
                Logger.Debug(x => x.Message("Unable to update SequoiaWarehouse database with connection string"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to update configuration files with SequoiaWarehouse database connection string"));
                State = InstallStateEnum.Error;
                return;
            }

            m_ConnectionStringManager.SaveConfigurationFiles();
            // The copy runs after the save, so the files copied from Common are the ones just
            // saved.
            CopyConfigFiles(serverDirectory);

            // CopyConfigFiles may already have set Error. Recomputing from the list keeps it Error
            // in that case, while an empty list gives OK.
            State = !ErrorDetails.Any() ? InstallStateEnum.OK : InstallStateEnum.Error;
        }

        /// <summary>
        /// A new copier is built on each call. On failure this adds one error and sets Error, and
        /// control still returns to Execute, which sets Error again from the non-empty list.
        /// </summary>
        private void CopyConfigFiles(string serverPath)
        {
            var databaseConfigFileCopier = new DatabaseConfigurationFilesCopier(m_FileSystemFactory, m_DeployedDirectoriesResolver);

            if(!databaseConfigFileCopier.CopyDatabaseConfigFiles(serverPath))
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to copy configuration files from common to other service subfolders"));
                State = InstallStateEnum.Error;

            }
        }

        private string GetServerConfigurationPath(string serverPath)
        {
            // Appends the fixed relative segment Common\Configuration to the server directory
            // taken from the state bag.
            return PathWrapper.Combine(serverPath, "Common\\Configuration");
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is read into a local once, so the null check and the call use the same
            // delegate.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
