/*
 * Removes version-numbered installation folders left by earlier installs, keeping only the one the
 * installer runs from. Execute reads "InstallType" and "CyretixDirectory" from the shared setup
 * state bag and takes the running version from the name of the process's current directory. It
 * then deletes every other top-level folder under "<CyretixDirectory>\Sequoia Server" whose name
 * parses as a Version. Progress is reported through State and problems are added to ErrorDetails:
 * a fresh install ends as NotExecuted, missing bag entries as Error, and an unparseable current
 * folder or a failed delete as Warn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Properties;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FinaliseInstallationTask.SubTasks
{
    public class DeleteOldSequoiaVersionDirectoriesTask : IInstallSubTask, INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;

        /// <summary>
        /// Shared with the standing-data version subtask, whose DisplayOrder is 888 against 900
        /// here.
        /// </summary>
        public int ParentDisplayOrder
        {
            get { return 999999; }
        }

        public int DisplayOrder
        {
            get { return 900; }
        }

        private InstallStateEnum m_State;
        /// <summary>
        /// Each assignment raises PropertyChanged for "State", even when the value is unchanged, so
        /// listeners see every transition including Executing.
        /// </summary>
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
            get { return "Deletes old Sequoia installation directories."; }
        }

        public string DisplayName
        {
            get { return "Delete redundant installation directories"; }
        }

        public string UniqueIdentifier
        {
            get { return "deleteOldVersionDirectories"; }
        }

        /// <summary>
        /// Entries accumulate and are never cleared here, so a second Execute call keeps earlier
        /// errors.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        public DeleteOldSequoiaVersionDirectoriesTask(IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            object value;
            // A missing key is reported as Error before the cast below, which indexes the bag
            // directly.
            if (!setupStateBag.TryGetValue("InstallType", out value))
            {
                Logger.Error(x=>x.Message("Unable to determine Install Type"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Install State cannot be determined"));
                State = InstallStateEnum.Error;
                return;
            }

            var installType = (InstallType)setupStateBag["InstallType"];
            // Fresh installs have no earlier version folders, so the task ends as NotExecuted
            // rather than OK.
            if (installType == InstallType.Fresh)
            {
                Logger.Debug(x => x.Message("No existing version controlled folders on fresh install. Nothing to do"));
                State = InstallStateEnum.NotExecuted;
                return;
            }

            var latestDirectory = setupStateBag.SafeGetValue("CyretixDirectory"); 
            if (latestDirectory == null)
            {
                Logger.Debug(x => x.Message("InstallationDirectory not retrieved from dictionary"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error,Resources.InstallationDirectoryNotFoundErrorMessage));
                State = InstallStateEnum.Error;
                return;
            }

            var cyretixDirectoryLocation = m_FileSystemFactory.GetDirectoryWrapper(latestDirectory.ToString());
            // Old versions are looked for under "<CyretixDirectory>\Sequoia Server", e.g.
            // C:\X\Sequoia Server\2.0.1.
            var containerDirectoryInstallationLocation = m_FileSystemFactory.GetDirectoryWrapper(Path.Combine(cyretixDirectoryLocation.FullName, "Sequoia Server"));
            
            // The running version comes from the process's current folder, not from the bag; a
            // current directory ending in "\2.1.0" gives Version 2.1.0.
            var currentDirectoryLocation = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);

            Version latestVersion;

            // TryParse leaves latestVersion null when the name is not a version, so the null check
            // below detects failure.
            Version.TryParse(currentDirectoryLocation.Name, out latestVersion);

            if (latestVersion == null)
            {
                Logger.Warn(x=>x.Message("The current installation directory {0} does not appear to a valid version controlled Sequoia installation.", currentDirectoryLocation.FullName));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn,string.Format("{0} is not a valid Sequoia version", currentDirectoryLocation.FullName)));
                State = InstallStateEnum.Warn;
                return;
            }

            Logger.Debug(x=>x.Message("About to determine if any old version controlled directories exist"));

            // Only immediate subfolders are scanned; one is selected when its name parses as a
            // Version and differs as a string from the current version. With current 2.1.0,
            // "2.0.5" and "3.0" are selected while "2.1.0" and "Logs" are kept, so newer versions
            // are removed as well.
            IList<IDirectoryWrapper> directoriesOfInterest = containerDirectoryInstallationLocation.GetDirectories("*",SearchOption.TopDirectoryOnly).Where(x =>
            {
                Version existingDirectoryVersion;

                Version.TryParse(x.Name, out existingDirectoryVersion);

                return (existingDirectoryVersion != null && x.Name != latestVersion.ToString());
            }).ToList();
            
            Logger.Debug(x=>x.Message("Found {0} old version controlled directories.", directoriesOfInterest.Count));

            foreach (var existingInstallationDirectory in directoriesOfInterest)
            {
                try
                {
                    Logger.Debug(x => x.Message("About to delete directory: [{0}]", existingInstallationDirectory.FullName));
                    // true deletes the folder together with all its contents.
                    existingInstallationDirectory.Delete(true);
                    Logger.Debug(x => x.Message("Successfully deleted directory: [{0}]", existingInstallationDirectory.FullName));
                }
                catch (Exception e)
                {
                    Logger.Warn(x => x.Message("Unexpected error occurred when deleting directory: [{0}]. The following exception occurred", existingInstallationDirectory.FullName)
                        .Exception(e));

                    ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, string.Format("Unexpected error occurred tying to delete directory: [{0}]. See error logs for more details", existingInstallationDirectory.FullName)));
                    State = InstallStateEnum.Warn;
                    // Stops at the first failure, so later folders in the list stay on disk and
                    // the task ends as Warn.
                    return;
                }
            }

            // Reached only when every selected folder was deleted, including when none were found.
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
