/*
 * Deletes the temporary binaries directory named in the shared setup state bag as one step of the
 * simple install. Execute moves State from NotExecuted through Executing to OK or Warn, and each
 * State change raises PropertyChanged so observers can follow the step. A failed delete is logged
 * and added to ErrorDetails as a warning, not an error.
 */
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class CleanupFileSystemTask : IInstallSubTask
    {
        #region Member variables

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;
        private InstallStateEnum m_State;

        #endregion

        #region IInstallSubTask Implements

        public int ParentDisplayOrder => 1;

        /// <summary>
        /// 999 is larger than the DisplayOrder of the other sub-tasks here (3 and 25), which places
        /// this step after them under parent 1 wherever the order is used.
        /// </summary>
        public int DisplayOrder => 999;

        public InstallStateEnum State
        {
            get { return m_State; }

            set
            {
                m_State = value;
                // Raised on every assignment, even when the new value equals the old one.
                RaisePropertyChanged("State");
            }
        }
        public List<IErrorDetail> ErrorDetails { get; }

        public string Description => "Cleans up any temporary files used during the installation.";

        public string DisplayName => "Clean up installation files";

        public string UniqueIdentifier => "CleanupFileSystemTask";

        #endregion

        #region Constructor

        public CleanupFileSystemTask(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;

            ErrorDetails = new List<IErrorDetail>();

            // Assigning through the property raises PropertyChanged, but no handler can be
            // attached yet at construction.
            State = InstallStateEnum.NotExecuted;
        }

        #endregion

        #region IInstallSubTask Execute

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            try
            {
                // A missing key is not treated as an error: nothing is deleted and the step ends
                // OK.
                if (setupStateBag.ContainsKey("TempBinariesDirectory"))
                {
                    // If the stored value is not a string, the cast throws and the catch below
                    // records a warning.
                    var directory = m_FileSystemFactory.GetDirectoryWrapper((string) setupStateBag["TempBinariesDirectory"]);

                    if (directory.Exists)
                    {
                        // Passing true deletes the directory together with all of its files and
                        // subdirectories.
                        directory.Delete(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(c => c.Message("Error occurred attempting to delete temporary directory").Exception(ex));

                // The failure is reported as Warn rather than Error, and the exception detail goes
                // only to the log.
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn,
                    "Error occurred deleting temporary files. See log for details."));
                State = InstallStateEnum.Warn;
            }

            // The check counts every entry in ErrorDetails. This class never clears the list, so
            // entries left by an earlier call also stop State from becoming OK.
            if (!ErrorDetails.Any())
            {
                State = InstallStateEnum.OK;
            }
        }
        #endregion

        #region Property changed implemenation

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
