/*
 * Backs up the Sequoia database as an install sub-task, driven by the installation metadata taken
 * from the shared setup state bag. Execute moves State from Executing to NotExecuted, Error or OK,
 * and raises PropertyChanged on each change. When backup is requested, it checks the backup folder
 * and connection string, derives the database name from that string, and writes a .bak file named
 * after it. Failures are not thrown; they are collected in ErrorDetails, and State is worked out
 * from that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.DatabaseImpl;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SequoiaDbTask.SubTasks
{
    public class SequoiaDbBackupTask : IInstallSubTask, INotifyPropertyChanged
    {
    	#region Fields

		private InstallStateEnum m_State;
        
	    private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        /// <summary>
        /// Created once per type. GetCurrentMethod().DeclaringType inside this static initializer
        /// resolves to SequoiaDbBackupTask, so log entries are tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

		#region Properties

		/// <summary>
		/// Shares parent order 20 with UpdateSequoiaDbConnectionStringTask; within that parent this
		/// task has order 10 and the other has 5.
		/// </summary>
		public int ParentDisplayOrder
        {
            get { return 20; }
        }

        public int DisplayOrder
        {
            get { return 10; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            private set
            {
                m_State = value;
                // The property name passed to the event comes from the x => x.State selector
                // rather than a literal.
                OnPropertyChanged(Utilities.GetMemberName<SequoiaDbBackupTask>(x => x.State));
            }
        }

        public List<IErrorDetail> ErrorDetails
        {
            get { return m_ErrorDetails; }
        }

        public string Description
        {
            get { return "Backs up Sequoia Database."; }
        }

        public string DisplayName
        {
            get { return "Backing up Sequoia Database"; }
        }

        public string UniqueIdentifier
        {
            get { return "SequoiaDbBackupTask"; }
        }

		#endregion
		
		#region Methods

		public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            // Clearing matters because the final state is computed from this list, so errors from
            // an earlier run would otherwise force Error again.
            m_ErrorDetails.Clear();

            // The metadata reads and the three guard checks run before the try block, so an
            // exception raised here reaches the caller instead of being recorded in ErrorDetails.
            IInstallationMetaData installationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");

            // A backup that was not requested is not an error: State becomes NotExecuted and no
            // error is added.
            if (!installationMetaData.SequoiaDbConfigurationBackup)
            {
                State = InstallStateEnum.NotExecuted;
                return;
            }

            if (String.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationBackupFileLocation))
            {
                Logger.Debug(x => x.Message("SequoiaDbConfigurationBackupFileLocation in metadata is empty"));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to backup Sequoia database as backup location not specified"));
                State = InstallStateEnum.Error;
                return;
            }

            if (String.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationConnectionString))
            {
                Logger.Debug(x => x.Message("SequoiaDbConfigurationConnectionString in metadata is empty"));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to backup Sequoia database as connection string was not specified."));
                State = InstallStateEnum.Error;
                return;
            }

            try
            {
                // The provider is chosen from the connection string itself. Its ConnectionString
                // is then assigned explicitly so that DatabaseName below reflects this exact
                // string.
                var connectionStringProvider = CYRETIX.Common.DataConfiguration.ConnectionStringProviderFactory.GetConnectionStringProviderFromConnectionString(installationMetaData.SequoiaDbConfigurationConnectionString);
                connectionStringProvider.ConnectionString = installationMetaData.SequoiaDbConfigurationConnectionString;

                DatabaseBackup databaseBackup = new DatabaseBackup();

                // For example, location "D:\Backups" with database "Sequoia" gives
                // "D:\Backups\Sequoia.bak". A location that already ends in a backslash yields a
                // doubled separator.
                string backupFile =
                    String.Format("{0}\\{1}.bak", installationMetaData.SequoiaDbConfigurationBackupFileLocation,
                                  connectionStringProvider.DatabaseName);
                try
                {
                    // A false return adds one error. State is set to Error here and set to the
                    // same value again by the final line.
                    if (!databaseBackup.Backup(connectionStringProvider, backupFile))
                    {
                        Logger.Debug(x => x.Message("SequoiaDb Backup was not successful"));
                        m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "SequoiaDb Backup was not successful. Check log for more information."));
                        State = InstallStateEnum.Error;
                    }
                }
                catch (UnableToCreateSmoException)
                {
                    // Reached only for UnableToCreateSmoException. The return skips the final
                    // state line, leaving State as Error with this single message.
                    Logger.Error(x => x.Message("SequoiaDb Backup was not successful"));
                    m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "SequoiaDb Backup was not successful. Shared Management Objects is not installed on this operating system."));
                    State = InstallStateEnum.Error;
                    return;
                }


                
            }
            catch (Exception ex)
            {
                // Any other exception, including one from the provider factory, is logged and
                // reduced to a generic error, so Execute itself does not throw from this point on.
                Logger.Debug(x => x.Message("Unexpected error occurred while executing sequoiadb backup").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error,
                                                   "Unexpected error occurred while executing sequoiadb backup. Check log for more information."));
                State = InstallStateEnum.Error;
            }

            // OK only when no branch added an error.
            State = m_ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
        }

        #endregion
       
	    #region Private Methods

		private void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means that an unsubscribe between the null check and
            // the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		#endregion

        #region Events
     
		public event PropertyChangedEventHandler PropertyChanged;
     
		#endregion

        
    }
}
