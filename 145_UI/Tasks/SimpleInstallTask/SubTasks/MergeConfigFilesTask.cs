/*
 * An install sub-task that, on any install other than a fresh one, carries configuration settings
 * from the backed-up previous installation into the newly installed server directory. Execute
 * reads "InstallType" and "ServerDirectory" from the shared setup state bag and looks for a
 * "Backup" folder under the process's current directory. If the backup holds the data repository
 * service config, LegacyUpdate runs LegacyConfigUpgrader; otherwise the "Server" backup folder is
 * handed to ConfigUpgrader. A missing folder is recorded as a warning and ends the task, while
 * merge problems are appended to ErrorDetails and make the final State Error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class MergeConfigFilesTask : IInstallSubTask, INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IDeployedDirectoriesResolver m_DeployedDirectoriesResolver;
        private InstallStateEnum m_State;
        /// <summary>
        /// Entries accumulate and the list is never cleared, so a second Execute on the same
        /// instance keeps earlier entries, and they count toward its final State.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        public int ParentDisplayOrder => 1;

        public int DisplayOrder => 30;
        public InstallStateEnum State
        {
            get => m_State;
            // Each assignment raises PropertyChanged with "State", including repeated values such
            // as Executing.
            private set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails => m_ErrorDetails;
        public string Description => "Merges configuration files from an older version of Sequoia after an upgrade.";

        public string DisplayName => "Merge configuration files";

        public string UniqueIdentifier => "MergeConfigFilesTask";

        public MergeConfigFilesTask(IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper, IDeployedDirectoriesResolver deployedDirectoriesResolver)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;
            m_DeployedDirectoriesResolver = deployedDirectoriesResolver;
        }
        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            // A missing install type is treated as Error, whereas missing directories below only
            // produce Warn.
            if (!setupStateBag.TryGetValue("InstallType", out var installType))
            {
                Logger.Error(x => x.Message("Unable to determine Install Type"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Install State cannot be determined"));
                State = InstallStateEnum.Error;
                return;
            }
            // This is an unboxing cast, so the bag entry must hold an InstallType value; anything
            // else throws.
            if ((InstallType) installType == InstallType.Fresh)
            {
                Logger.Debug(x => x.Message("No config merging required for Fresh install"));
                State = InstallStateEnum.OK;
                return;
            }

            // The backup is looked up under the process's current directory, not under the server
            // directory taken from the bag.
            var currentDirectory = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);
            var backupDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(currentDirectory.FullName, "Backup"));
            if (!backupDirectory.Exists)
            {
                Logger.Debug(x => x.Message("Directory {0} does not exist", PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory, "Backup")));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, $@"Backup directory {PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory, "Backup")} does not exist"));
                State = InstallStateEnum.Warn;
                return;
            }
            // LegacyUpdate returns true both after a legacy merge and when it stopped on a missing
            // folder, so Execute ends here in both cases; it returns false only when no legacy
            // config file exists in the backup.
            if (LegacyUpdate(backupDirectory, setupStateBag))
                return;

            var serverBackupDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(backupDirectory.FullName, "Server"));
            if (!CheckDirectoryExists(serverBackupDirectory))
                return;
            Logger.Debug(x => x.Message($"Using Backup directory {serverBackupDirectory.FullName}"));

            // The IDictionary indexer throws KeyNotFoundException when "ServerDirectory" is
            // absent, unlike the TryGetValue check above.
            var newInstallDirectory = m_FileSystemFactory.GetDirectoryWrapper((string)setupStateBag["ServerDirectory"]);
            if (!CheckDirectoryExists(newInstallDirectory))
                return;

            var mergeConfigErrorDetails =
                new ConfigUpgrader(m_FileSystemFactory, m_DeployedDirectoriesResolver).MergeServerConfigFiles(serverBackupDirectory, newInstallDirectory,
                                                                                                               currentDirectory);
            if (mergeConfigErrorDetails.Any())
                m_ErrorDetails.AddRange(mergeConfigErrorDetails);
            // Error here reflects merge results only, because every earlier failure path has
            // already returned.
            State = !m_ErrorDetails.Any() ? InstallStateEnum.OK : InstallStateEnum.Error;
        }

        /// <summary>
        /// Detects the old layout by searching the whole backup tree for the data repository
        /// service config. It then requires the "Server" and "Sequoia Api" backups and the server
        /// directory, and merges each backup into the server directory in that order.
        /// </summary>
        private bool LegacyUpdate(IDirectoryWrapper backupDirectory, IDictionary<string, object> setupStateBag)
        {
            var configDataRepoFile = backupDirectory.GetFiles("CYRETIX.Sequoia.DataRepositoryService.exe.config", SearchOption.AllDirectories);
            if (!configDataRepoFile.Any()) return false;

            var serverBackupDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(backupDirectory.FullName, "Server"));
            var oldSequoiaApiDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(backupDirectory.FullName, "Sequoia Api"));
            // Short-circuit: if "Server" is missing, "Sequoia Api" is not checked, so only one
            // warning is recorded.
            if (!CheckDirectoryExists(serverBackupDirectory) || !CheckDirectoryExists(oldSequoiaApiDirectory)) return true;

            var currentDirectory = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);
            var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper((string)setupStateBag["ServerDirectory"]);
            if (!CheckDirectoryExists(serverDirectory)) return true;

            var legacyConfigUpgrader = new LegacyConfigUpgrader();
            var mergeConfigErrorDetails = legacyConfigUpgrader.MergeConfigFiles(serverBackupDirectory, serverDirectory, currentDirectory);
            if (mergeConfigErrorDetails.Any()) m_ErrorDetails.AddRange(mergeConfigErrorDetails);

            // The same upgrader instance runs a second time, for the API backup. Its errors are
            // added after the server ones.
            var apiDetails = legacyConfigUpgrader.MergeConfigFiles(oldSequoiaApiDirectory, serverDirectory, currentDirectory);
            if (apiDetails.Any()) m_ErrorDetails.AddRange(apiDetails);

            State = !m_ErrorDetails.Any() ? InstallStateEnum.OK : InstallStateEnum.Error;

            return true;
        }

        /// <summary>
        /// On a missing directory this adds a Warn entry and sets State to Warn. Callers return on
        /// false, so the task ends in Warn.
        /// </summary>
        private bool CheckDirectoryExists(IDirectoryWrapper directory)
        {
            if (!directory.Exists)
            {
                Logger.Debug(x => x.Message("Directory {0} does not exist", directory));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, 
                    string.Format(Resources.InstallationDirectoryXDoesNotExistErrorMessage, directory.FullName)));
                State = InstallStateEnum.Warn;
                return false;
            }
            return true;
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
