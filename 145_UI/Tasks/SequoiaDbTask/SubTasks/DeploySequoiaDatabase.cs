/*
 * Deploys the SequoiaDB schema from a SequoiaDB.dacpac file in the process's current directory
 * through an injected schema deployer. Execute resets the errors, locates the file, reads
 * connection and location settings from the InstallationMetaData in the state bag, and hands them
 * to the deployer with DeploymentComplete as the callback. The final OK or Error state is set only
 * in that callback, and every State change raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataConfiguration;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.DatabaseImpl;
using CYRETIX.Sequoia.Server.Installer.Properties;
using System.IO;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SequoiaDbTask.SubTasks
{
    public class DeploySequoiaDatabase : IInstallSubTask, INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDeployFromDbSchema m_DeployFromDbSchema;

        private InstallStateEnum m_State;
        /// <summary>
        /// Set by CheckForFiles and read by Execute for its full path, so CheckForFiles must run
        /// first; it is null when no matching file was found.
        /// </summary>
        private IFileWrapper m_DacpacFile;
        private const string DacpacFileName = "SequoiaDB.dacpac";
        /// <summary>
        /// The same list instance is kept for the object's life; Execute clears it instead of
        /// replacing it, so a reference obtained from ErrorDetails stays current.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        public int ParentDisplayOrder { get { return 20; } }
        public int DisplayOrder { get { return 20; } }
        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails { get { return m_ErrorDetails; } }
        public string Description { get { return "Deploys / upgrades the Sequoia Database."; } }
        public string DisplayName { get { return "Deploy Sequoia Database"; } }
        public string UniqueIdentifier { get { return "DeploySequoiaDatabase"; } }

        public DeploySequoiaDatabase(IEnvironmentWrapper environmentWrapper, IFileSystemFactory fileSystemFactory, CYRETIX.Sequoia.Server.Installer.DatabaseImpl.IDeployFromDbSchema deployFromDbSchema)
        {
            m_EnvironmentWrapper = environmentWrapper;
            m_FileSystemFactory = fileSystemFactory;
            m_DeployFromDbSchema = deployFromDbSchema;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            ErrorDetails.Clear();
            CheckForFiles();
            // Without the dacpac the deployer is never called and the task ends in Error straight
            // away.
            if (ErrorDetails.Any())
            {
                State = InstallStateEnum.Error;
                return;
            }
                
            var metaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            // The provider type is chosen from the connection string's content, and the same
            // string is then assigned to it explicitly.
            IConnectionStringProvider connectionStringProvider = ConnectionStringProviderFactory.GetConnectionStringProviderFromConnectionString(metaData.SequoiaDbConfigurationConnectionString);
            connectionStringProvider.ConnectionString = metaData.SequoiaDbConfigurationConnectionString;
            
            // The last two arguments pass the database file location and the certificate-trust
            // flag straight from the metadata; DeploymentComplete receives the outcome.
            m_DeployFromDbSchema.Execute("Sequoia Db",
                                    m_DacpacFile.FullName,
                                    connectionStringProvider,
                                    DeploymentComplete,
                                    metaData.SequoiaDbConfigurationFileLocation, metaData.SequoiaDbDoNotTrustServerCertificate);
        }

        /// <summary>
        /// Sets the final State: OK on success; otherwise logs args.Error, adds one error detail
        /// built from its message, and sets Error.
        /// </summary>
        private void DeploymentComplete(DatabaseSetupTaskCompleteArgs args)
        {
            if (args.Successful)
            {
                State = InstallStateEnum.OK;
                return;
            }

            Logger.Error(x => x.Message("Sequoia Db deployment failed").Exception(args.Error));
            ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format(Resources.DatabaseDeploymentFailureXErrorMessage, args.Error.Message)));
            State = InstallStateEnum.Error;
        }

        private void CheckForFiles()
        {
            IDirectoryWrapper dir = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);
            // DefaultIfEmpty yields a single null when the search finds nothing, so FirstOrDefault
            // returns null rather than throwing; subfolders are not searched.
            m_DacpacFile = dir.GetFiles(DacpacFileName, SearchOption.TopDirectoryOnly).DefaultIfEmpty().FirstOrDefault();

            // Both a missing match and a file whose Exists is false count as absent and add one
            // error naming the dacpac file.
            if (m_DacpacFile == null || !m_DacpacFile.Exists)
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format(Resources.DatabaseDeploymentMissingFileXErrorMessage, DacpacFileName)));
            }

        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region IInstallSubTask Members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
