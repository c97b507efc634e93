/*
 * Deploys or upgrades the caching database from a dacpac file found in the process's current
 * directory. Execute resets errors, checks that the file exists, reads connection details from the
 * setup state bag under "InstallationMetaDataKey" and hands everything to the injected
 * IDeployFromDbSchema. The final outcome is set in DeploymentComplete, the callback passed to that
 * deployer, which marks State OK or records an error. Every State change raises PropertyChanged so
 * a bound view can follow progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataConfiguration;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.DatabaseImpl;
using CYRETIX.Sequoia.Server.Installer.Properties;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.CachingDatabaseTask.SubTasks
{
    public class DeployCachingDatabase : IInstallSubTask, INotifyPropertyChanged
    {
        /// <summary>
        /// One logger per class, named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDeployFromDbSchema m_DeployFromDbSchema;
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        private InstallStateEnum m_State;
        /// <summary>
        /// Set by CheckForFiles and read by Execute; it is null when no matching file was found.
        /// </summary>
        private IFileWrapper m_DacpacFile;
        private const string DacpacFileName = "SequoiaCaching.dacpac";

        /// <summary>
        /// Shares parent order 10 with UpdateSequoiaCachingDbConnectionStringTask, whose own
        /// display order is 5.
        /// </summary>
        public int ParentDisplayOrder { get { return 10; } }
        public int DisplayOrder { get { return 10; } }

        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                // PropertyChanged is raised on every assignment, even when the value does not
                // change.
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails { get { return m_ErrorDetails; } }

        public string Description { get { return "Deploys / upgrades the Sequoia Caching Database."; } }
        public string DisplayName { get { return "Deploy Sequoia Caching Database"; } }
        public string UniqueIdentifier { get { return "DeployCachingDatabase"; } }

        public DeployCachingDatabase(IEnvironmentWrapper environmentWrapper, IFileSystemFactory fileSystemFactory, IDeployFromDbSchema deployFromDbSchema)
        {
            m_EnvironmentWrapper = environmentWrapper;
            m_FileSystemFactory = fileSystemFactory;
            m_DeployFromDbSchema = deployFromDbSchema;
        }
     
        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            // Cleared at the start so a repeated run does not report errors left from an earlier
            // attempt.
            ErrorDetails.Clear();
            CheckForFiles();
            // A missing dacpac ends the task here, before the state bag is read or any database
            // work starts.
            if (ErrorDetails.Any())
            {
                State = InstallStateEnum.Error;
                return;
            }

            var installationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            // The provider type is chosen from the connection string's content, and the same
            // string is then assigned to it explicitly.
            var connectionStringProvider = ConnectionStringProviderFactory.GetConnectionStringProviderFromConnectionString(installationMetaData.SequoiaCachingConnectionString);
            connectionStringProvider.ConnectionString = installationMetaData.SequoiaCachingConnectionString;
         
            // "Sequoia Caching Db" is the label passed for this deployment; the file location and
            // the server-certificate flag come straight from the installation metadata.
            m_DeployFromDbSchema.Execute("Sequoia Caching Db", m_DacpacFile.FullName, connectionStringProvider, DeploymentComplete, installationMetaData.SequoiaCachingFileLocation, installationMetaData.SequoiaCachingDbDoNotTrustServerCertificate);
        }

        /// <summary>
        /// On success only State changes; on failure the error is logged, its message goes into
        /// ErrorDetails and State becomes Error, which relies on args.Error being set whenever
        /// Successful is false.
        /// </summary>
        private void DeploymentComplete(DatabaseSetupTaskCompleteArgs args)
        {
            if (args.Successful)
            {
                State = InstallStateEnum.OK;
                return;
            }
            Logger.Error(x => x.Message("Sequoia Caching Db deployment failed").Exception(args.Error));
            ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format(Resources.DatabaseDeploymentFailureXErrorMessage, args.Error.Message)));
            State = InstallStateEnum.Error;
        }

        private void CheckForFiles()
        {
            // The search is relative to the working directory, so the installer must be run with
            // the dacpac beside it.
            var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);

            // DefaultIfEmpty makes FirstOrDefault return null when no file matches, so the check
            // below covers both "not found" and "found but not existing".
            m_DacpacFile = directoryWrapper.GetFiles(DacpacFileName, SearchOption.TopDirectoryOnly).DefaultIfEmpty().FirstOrDefault();

            if (m_DacpacFile == null || !m_DacpacFile.Exists)
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format(Resources.DatabaseDeploymentMissingFileXErrorMessage, DacpacFileName)));
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Skips raising the event when nothing is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
