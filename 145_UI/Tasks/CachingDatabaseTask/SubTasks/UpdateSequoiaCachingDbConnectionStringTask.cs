/*
 * Writes the caching database connection string into the server configuration files and then
 * spreads those files to the other service folders. Execute first checks that the installation
 * metadata holds a non-empty connection string; only then does SetCachingDbConnectionString load
 * the files from ServerDirectory\Common\Configuration, set the string, save and call
 * CopyConfigFiles. Each failing step adds to ErrorDetails, and Execute derives the final State
 * from whether any error was recorded.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.ConnectionStringManager;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.CachingDatabaseTask.SubTasks
{
    public class UpdateSequoiaCachingDbConnectionStringTask : IInstallSubTask, INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private InstallStateEnum m_State;
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        private readonly IConnectionStringManager m_ConnectionStringManager;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDeployedDirectoriesResolver m_DeployedDirectoriesResolver;

        public int ParentDisplayOrder { get { return 10; } }
        /// <summary>
        /// Shares parent order 10 with DeployCachingDatabase, which has display order 10.
        /// </summary>
        public int DisplayOrder { get { return 5; } }

        public InstallStateEnum State
        {
            get { return m_State; }
            // The setter is private, so only this task changes its state; each assignment raises
            // PropertyChanged.
            private set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }
        public List<IErrorDetail> ErrorDetails { get { return m_ErrorDetails; } }
        public string Description { get { return "Updates the configuration files with the Sequoia Caching database connection string."; } }
        public string DisplayName { get { return "Update configuration file with Caching Database connection string"; } }
        public string UniqueIdentifier { get { return "UpdateConfigurationFileSequoiaCachingDbTask"; } }

        public UpdateSequoiaCachingDbConnectionStringTask(IConnectionStringManager connectionStringManager, IFileSystemFactory fileSystemFactory, IDeployedDirectoriesResolver deployedDirectoriesResolver)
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
            // Null and empty are both rejected, and no configuration file is touched in that case.
            if (string.IsNullOrEmpty(installationMetaData.SequoiaCachingConnectionString))
            {
                Logger.Debug(x => x.Message("SequoiaCachingConnectionString in metadata is emtpty"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to update Configuration files with Sequoia Caching DB connection string. No connection string found"));
                State = InstallStateEnum.Error;
                return;
            }
            Logger.Debug(x => x.Message("About to update config file with SequoiaCachingConnectionString"));

            SetCachingDbConnectionString(setupStateBag, installationMetaData);
            // Helpers that fail already set State to Error; this line sets it again, so listeners
            // may see PropertyChanged twice with the same value.
            State = ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
        }

        private void SetCachingDbConnectionString(IDictionary<string, object> setupStateBag, IInstallationMetaData installationMetaData)
        {
            // The "ServerDirectory" entry is the server root, not a configuration folder;
            // GetServerConfigurationPath appends the subfolder.
            var installerDirectory = setupStateBag.SafeGetValue<string, object, string>("ServerDirectory");
            m_ConnectionStringManager.LoadConfigurationFiles(GetServerConfigurationPath(installerDirectory));
            // When the string cannot be applied, the method returns before saving or copying.
            if (!m_ConnectionStringManager.SetCachingDatabaseFromConnectionString(installationMetaData.SequoiaCachingConnectionString))
            {
                Logger.Debug(x => x.Message("Unable to update Sequoia Caching database with connection string"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to update configuration files with SequoiaCaching database connection string"));
                State = InstallStateEnum.Error;
                return;
            }

            // Saving comes before copying so the copied files carry the new connection string.
            m_ConnectionStringManager.SaveConfigurationFiles();
            CopyConfigFiles(installerDirectory);
        }

        private void CopyConfigFiles(string serverPath)
        {
            // A new copier is built on each call from the injected file system and directory
            // resolver.
            var databaseConfigurationFilesCopier = new DatabaseConfigurationFilesCopier(m_FileSystemFactory, m_DeployedDirectoriesResolver);
            // A false result only records an error; the saved files in Common\Configuration stay
            // updated.
            if (!databaseConfigurationFilesCopier.CopyDatabaseConfigFiles(serverPath))
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to copy configuration files from common to other service subfolders"));
                State = InstallStateEnum.Error;
            }
        }

        private string GetServerConfigurationPath(string serverPath)
        {
            // For example, a server path of C:\Server gives C:\Server\Common\Configuration.
            return PathWrapper.Combine(serverPath, @"Common\Configuration");
        }

        /// <summary>
        /// Virtual, so a derived class can change how the notification is raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
