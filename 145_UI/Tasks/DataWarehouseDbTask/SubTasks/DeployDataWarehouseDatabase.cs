/*
 * Deploys or upgrades the warehouse database from a dacpac package found in the process's current
 * directory, as one installer sub-task. Execute resets the state and error list and then looks for
 * the package, stopping with Error if it is absent. Otherwise Execute builds a connection-string
 * provider from the installation metadata in the state bag. It hands the package path, that
 * provider, the configuration file location and the certificate flag to the schema deployer.
 * Execute never sets the final state itself: DeploymentComplete, passed to the deployer as a
 * callback, does that, and every State change raises PropertyChanged for listeners.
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

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbTask.SubTasks
{
    public class DeployDataWarehouseDatabase : IInstallSubTask, INotifyPropertyChanged
    {
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDeployFromDbSchema m_DeployFromDbSchema;
        private InstallStateEnum m_State;
        /// <summary>
        /// Set by CheckForFiles; Execute reads FullName only when CheckForFiles added no error, so
        /// it is non-null at that point.
        /// </summary>
        private IFileWrapper m_DacpacFile;
        private const string DacpacFileName = "SequoiaWarehouse.dacpac";

        /// <summary>
        /// Shared by CheckForFiles and DeploymentComplete, and cleared at the start of each
        /// Execute.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        /// <summary>
        /// Same parent order (30) as the connection-string sub-task, whose DisplayOrder of 5 sits
        /// below this one's 10.
        /// </summary>
        public int ParentDisplayOrder { get { return 30; } }
        public int DisplayOrder { get { return 10; } }

        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                // Every assignment notifies, including one that sets the same value again.
                OnPropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails { get { return m_ErrorDetails; } }
        public string Description { get { return "Deploys / upgrades the Sequoia Data Warehouse Db."; } }
        public string DisplayName { get { return "Deploy Data Warehouse Db"; } }
        public string UniqueIdentifier { get { return typeof(DeployDataWarehouseDatabase).Name; } }

        public DeployDataWarehouseDatabase(IEnvironmentWrapper environmentWrapper, IFileSystemFactory fileSystemFactory, IDeployFromDbSchema deployFromDbSchema)
        {
            m_EnvironmentWrapper = environmentWrapper;
            m_FileSystemFactory = fileSystemFactory;
            m_DeployFromDbSchema = deployFromDbSchema;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            // Without clearing, errors from an earlier run would make the Any check below fail
            // this run.
            ErrorDetails.Clear();
            CheckForFiles();
            if (ErrorDetails.Any())
            {
                State = InstallStateEnum.Error;
                return;
            }
            // The warehouse connection string is used twice: once to pick the provider type, then
            // assigned onto the provider that was picked.
            var metaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            var iConnectionStringProvider = ConnectionStringProviderFactory.GetConnectionStringProviderFromConnectionString(metaData.SequoiaWarehouseDbConfigurationConnectionString);
            iConnectionStringProvider.ConnectionString = metaData.SequoiaWarehouseDbConfigurationConnectionString;
            // State stays Executing after this call until the deployer invokes DeploymentComplete.
            m_DeployFromDbSchema.Execute("Sequoia Data Warehouse Db",m_DacpacFile.FullName,iConnectionStringProvider,DeploymentComplete,metaData.SequoiaWarehouseDbConfigurationFileLocation,metaData.WarehouseDbDoNotTrustServerCertificate);
        }

        /// <summary>
        /// On success only State changes to OK. On failure the error is logged, its message is
        /// formatted into one error detail, and State becomes Error.
        /// </summary>
        private void DeploymentComplete(DatabaseSetupTaskCompleteArgs args)
        {
            if (args.Successful)
            {
                State = InstallStateEnum.OK;

                return;
            }

            Logger.Error(x => x.Message("Sequoia Data Warehouse Db deployment failed").Exception(args.Error));
            ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format(Resources.DatabaseDeploymentFailureXErrorMessage, args.Error.Message)));
            State = InstallStateEnum.Error;
        }

        /// <summary>
        /// Searches only the top level of the current working directory for the exact package name.
        /// DefaultIfEmpty(null).FirstOrDefault() yields null when nothing matches, and the Exists
        /// check also rejects a wrapper for a missing file. Either case adds one error naming the
        /// package.
        /// </summary>
        private void CheckForFiles()
        {
            IDirectoryWrapper startDirectory = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);
            m_DacpacFile = startDirectory.GetFiles(DacpacFileName, System.IO.SearchOption.TopDirectoryOnly).DefaultIfEmpty(null).FirstOrDefault();
            if (m_DacpacFile == null || !m_DacpacFile.Exists)
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format(Resources.DatabaseDeploymentMissingFileXErrorMessage, DacpacFileName)));
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local means an unsubscribe between the null check and the
            // call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if(handler != null)
            {
                handler(this,new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One logger for the class, keyed by the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
