/*
 * Deletes StandingDataVersion.xml from the CYRETIX\Sequoia folder under the machine-wide
 * application data directory. Execute takes nothing from the setup state bag: it builds the path
 * through the file-system factory, treats a missing file as success and a failed delete as Error.
 * State raises PropertyChanged on each assignment, and failures are added to ErrorDetails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FinaliseInstallationTask.SubTasks
{
    public class DeleteStandingDataVersionFileTask : IInstallSubTask, INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IFileSystemFactory m_FileSystemFactory;

        public int ParentDisplayOrder
        {
            get { return 999999; }
        }

        /// <summary>
        /// Lower than the 900 used by the old-directory cleanup subtask under the same
        /// ParentDisplayOrder.
        /// </summary>
        public int DisplayOrder
        {
            get { return 888; }
        }

        private InstallStateEnum m_State;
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
            get { return "Deletes the Standing Data Version control file."; }
        }

        public string DisplayName
        {
            get { return "Reset Standing Data Version"; }
        }

        public string UniqueIdentifier
        {
            get { return "deleteStandingDataVersionFile"; }
        }

        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        public DeleteStandingDataVersionFileTask(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            // Machine-wide data folder, e.g. C:\ProgramData on typical Windows systems,
            // independent of the install directory held in the bag.
            var commonApplicationDataDirectoryLocation = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            var commonApplicationDirectory = m_FileSystemFactory.GetDirectoryWrapper(commonApplicationDataDirectoryLocation);

            // When that folder is missing, the task ends as Error without looking for the file.
            if (!commonApplicationDirectory.Exists)
            {
                State = InstallStateEnum.Error;
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Could not obtain Common Application Data directory to delete a standing data version file."));
                return;
            }

            Logger.Debug(x => x.Message("Determined Common Application Directory is [{0}]", commonApplicationDirectory.FullName));

            // Gives e.g. C:\ProgramData\CYRETIX\Sequoia; this folder's existence is not checked,
            // because the file check below covers it.
            var sequoiaApplicationDirectory = m_FileSystemFactory.GetDirectoryWrapper(
                PathWrapper.Combine(commonApplicationDirectory.FullName, @"CYRETIX\Sequoia"));

            var standingDataVersionFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(sequoiaApplicationDirectory.FullName, "StandingDataVersion.xml"));

            // No file means nothing to reset, so the task counts as OK rather than NotExecuted.
            if (!standingDataVersionFile.Exists)
            {
                State = InstallStateEnum.OK;
                return;
            }

            Logger.Debug(x=>x.Message("About to standing data version file."));
            try
            {
                standingDataVersionFile.Delete();
            }
            catch (Exception e)
            {
                // A delete failure is an Error here, whereas the old-directory cleanup treats one
                // as a Warn; the exception itself goes only to the log.
                Logger.Error(x=> x.Message("Unexpected error occurred when deleting the Sequoia Standing Data Version file").Exception(e));
                State = InstallStateEnum.Error;
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error,"Unexpected error occurred when deleting the Sequoia Standing Data Version file."));
                return;
            }

            Logger.Debug(x=>x.Message("Standing Data Version file, deleted."));
            // This matches the outcome for an absent file, so State alone cannot tell the two
            // cases apart.
            State = InstallStateEnum.OK;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
