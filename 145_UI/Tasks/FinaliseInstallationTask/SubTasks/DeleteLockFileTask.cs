/*
 * An install sub-task that deletes the sequoia.lock file from the CYRETIX\Sequoia folder under
 * ProgramData. Execute finds ProgramData through the known-folder interface and builds directory
 * and file wrappers through the injected factory. It deletes the lock file only when the file
 * exists. Progress is reported through State, whose setter raises PropertyChanged. Failures are
 * recorded in ErrorDetails and do not throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.ComponentModel;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FinaliseInstallationTask.SubTasks
{
    public class DeleteLockFileTask : IInstallSubTask, INotifyPropertyChanged
    {
        /// <summary>
        /// One logger is shared by all instances; its category is the declaring type of the static
        /// initializer, which is DeleteLockFileTask.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IFileSystemFactory m_FileSystemFactory;
        private InstallStateEnum m_State;

        #region Public Properties

        public int ParentDisplayOrder
        {
            get { return 999999; }
        }

        public int DisplayOrder
        {
            get { return 999; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public string Description
        {
            get { return "Unlocks Sequoia Services."; }
        }

        public string DisplayName
        {
            get { return "Unlock Sequoia"; }
        }

        public string UniqueIdentifier
        {
            get { return "deleteSequoiaLockFile"; }
        }

        /// <summary>
        /// This list is never cleared here, so each failing Execute call appends another entry.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        #endregion Public Properties

        public DeleteLockFileTask(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            // State is set first so that listeners see the task as running before any file system
            // work starts.
            State = InstallStateEnum.Executing;

            var windowsFolderInterface = new WindowsFolderInterface();

            var programDataDirectory =
                m_FileSystemFactory.GetDirectoryWrapper(
                    windowsFolderInterface.GetKnownFolderPath(KnownFolderNameEnum.ProgramData));

            // If ProgramData cannot be found, the task records an error and stops before it builds
            // any Sequoia paths.
            if (!programDataDirectory.Exists)
            {
                State = InstallStateEnum.Error;
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Could not obtain Common Application Data directory to delete a lock file."));
                return;
            }

            Logger.Debug(w => w.Message("Determined ProgramData Directory is [{0}]", programDataDirectory.FullName));

            // Only the lock file's existence is checked below; the CYRETIX\Sequoia directory
            // itself is not tested.
            var sequoiaProgramDataDirectory =
            m_FileSystemFactory.GetDirectoryWrapper(
                PathWrapper.Combine(programDataDirectory.FullName, @"CYRETIX\Sequoia"));

            var sequoiaLockFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(sequoiaProgramDataDirectory.FullName, "sequoia.lock"));

            // If there is no lock file, there is nothing to unlock, so the method returns without
            // adding an error detail.
            if (!sequoiaLockFile.Exists)
                return;

            Logger.Debug(w => w.Message("About to delete lock file."));

            // A failed delete is caught and logged with its exception, then turned into the Error
            // state plus an error detail, so Execute does not throw from this step.
            try
            {
                sequoiaLockFile.Delete();
            }
            catch (Exception e)
            {
                Logger.Error(w => w.Message("Unexpected error occurred when deleting the Sequoia lock file")
                    .Exception(e));

                State = InstallStateEnum.Error;
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unexpected error occurred when deleting the Sequoia lock file."));
                return;
            }

            Logger.Debug(w => w.Message("Lock file, deleted."));

            // This line is reached only after the lock file was deleted successfully.
            State = InstallStateEnum.OK;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this task as sender, but only when a handler is attached;
        /// the State setter calls this method on every assignment.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion INotifyPropertyChanged
    }
}
