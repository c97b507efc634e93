/*
 * Writes the SequoiaDB connection string from the installation metadata into the server
 * configuration files, then copies those files from the common folder to the other service
 * subfolders. Execute validates the string, and SetSequoiaServerConnectionString loads the files
 * from ServerDirectory\Common\Configuration, normalises the string, applies it, saves, and copies.
 * Every failure, thrown or returned, ends up in ErrorDetails. State is set from that list at the
 * end and raises PropertyChanged on each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.ConnectionStringManager;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SequoiaDbTask.SubTasks
{
    public class UpdateSequoiaDbConnectionStringTask : IInstallSubTask, INotifyPropertyChanged
    {
        #region Fields

		private InstallStateEnum m_State;
        
	    private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        /// <summary>
        /// The three injected dependencies are kept for the task's lifetime. The file system
        /// factory and directory resolver are used only to build a copier on each run.
        /// </summary>
        private readonly IConnectionStringManager m_ConnectionStringManager;
        
        private readonly IFileSystemFactory m_FileSystemFactory;
        
        private readonly IDeployedDirectoriesResolver m_DeployedDirectoriesResolver;
        
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

		#region Properties

		public int ParentDisplayOrder
        {
            get { return 20; }
        }

        public int DisplayOrder
        {
            get { return 5; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            private set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails
        {
            get { return m_ErrorDetails; }
        }

        public string Description
        {
            get { return "Updates the configuration files with the SequoiaDB database connection string."; }
        }

        public string DisplayName
        {
            get { return "Update configuration file with SequoiaDB Database connection string"; }
        }

        public string UniqueIdentifier
        {
            get { return "UpdateConfigurationFileSequoiaDbTask"; }
        }

		#endregion
		
		#region Methods
		
		public UpdateSequoiaDbConnectionStringTask(IConnectionStringManager connectionStringManager, IFileSystemFactory fileSystemFactory, IDeployedDirectoriesResolver deployedDirectoriesResolver)
        {
            m_ConnectionStringManager = connectionStringManager;
            m_FileSystemFactory = fileSystemFactory;
            m_DeployedDirectoriesResolver = deployedDirectoriesResolver;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            // Errors from an earlier run are dropped, because the final State depends only on this
            // list.
            ErrorDetails.Clear();

            try
            {
                var installationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");

                // A null or empty string stops the run with one error, which also keeps
                // GetSanitisedSequoiaDatabaseConnectionString from ever receiving null.
                if (String.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationConnectionString))
                {
                    Logger.Debug(x => x.Message("SequoiaDbConnectionString in metadata is emtpty"));
                    ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to update Configuration files with SequoiaDB connection string. No connection string found"));
                    State = InstallStateEnum.Error;
                    return;
                }

                Logger.Debug(x => x.Message("About to update config file with SequoiaDbConnectionString"));

                SetSequoiaServerConnectionString(setupStateBag, installationMetaData);
            }
            catch (Exception ex)
            {
                // This catch does not set State itself; the line after it turns the added error
                // into Error.
                Logger.Error(x => x.Message("An unexpected exception occured").Exception(ex));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "An unexpected exception occured. Check error logs for details."));
            }

            // Also covers failures added inside SetSequoiaServerConnectionString and
            // CopyConfigFiles, which set Error but do not return to this point early.
            State = ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
        }

        private void SetSequoiaServerConnectionString(IDictionary<string, object> setupStateBag, IInstallationMetaData installationMetaData)
        {
            // The server directory comes from the state bag under "ServerDirectory" and is used
            // both to locate the configuration files and as the copy source.
            var serverPath = setupStateBag.SafeGetValue<string, object, string>("ServerDirectory");
            m_ConnectionStringManager.LoadConfigurationFiles(GetServerConfigurationPath(serverPath));
            // The sanitised string is written back onto the metadata object, so anything reading
            // the same metadata later sees the normalised form.
            installationMetaData.SequoiaDbConfigurationConnectionString = GetSanitisedSequoiaDatabaseConnectionString(installationMetaData.SequoiaDbConfigurationConnectionString);
            if (!m_ConnectionStringManager.SetSequoiaDatabaseFromConnectionString(installationMetaData.SequoiaDbConfigurationConnectionString))
            {
                Logger.Debug(x => x.Message("Unable to update SequoiaDB database with connection string"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to update configuration files with SequoiaDB connection string"));
                State = InstallStateEnum.Error;
                // If the manager rejects the string, nothing is saved and nothing is copied.
                return;
            }
            // Saving must come before copying so that the copied files already contain the new
            // connection string.
            m_ConnectionStringManager.SaveConfigurationFiles();
            CopyConfigFiles(serverPath);
        }

        private void CopyConfigFiles(string serverPath)
        {
            // A new copier is built on each call. A false result records an error but does not
            // undo the save.
            var copier = new DatabaseConfigurationFilesCopier(m_FileSystemFactory, m_DeployedDirectoriesResolver);
            if (!copier.CopyDatabaseConfigFiles(serverPath))
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to copy configuration files from common to other service subfolders"));
                State = InstallStateEnum.Error;
            }
        }

        private string GetServerConfigurationPath(string serverPath)
        {
            // Appends the relative folder Common\Configuration to the server path.
            return PathWrapper.Combine(serverPath, @"Common\Configuration");
        }

        private string GetSanitisedSequoiaDatabaseConnectionString(string sequoiaDbConnectionString)
        {
            // The provider is prepended only when "Provider=SQLOLEDB.1" appears nowhere in the
            // string, in any letter case. For example, "Data Source=db1;Integrated Security=True"
            // becomes "Provider=SQLOLEDB.1;Data Source=db1;Integrated Security=SSPI" after both
            // steps.
            if (
                !sequoiaDbConnectionString.Contains("Provider=SQLOLEDB.1",StringComparison.InvariantCultureIgnoreCase)
                ) sequoiaDbConnectionString = "Provider=SQLOLEDB.1;" + sequoiaDbConnectionString;

            if (sequoiaDbConnectionString.Contains("Integrated Security=True",StringComparison.InvariantCultureIgnoreCase))
            {
                // The literal is escaped so it matches as plain text. Case is ignored and every
                // occurrence is replaced, but a spelling with spaces around "=" is not matched.
                sequoiaDbConnectionString = Regex.Replace(sequoiaDbConnectionString, Regex.Escape("Integrated Security=True"), "Integrated Security=SSPI", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }

            return sequoiaDbConnectionString;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The event field is read once for the check and again for the call.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		#endregion

		#region Events
     
		public event PropertyChangedEventHandler PropertyChanged;
     
		#endregion
    }
}
