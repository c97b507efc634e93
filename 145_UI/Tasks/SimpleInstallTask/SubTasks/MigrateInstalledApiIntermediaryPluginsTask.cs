/*
 * Copies plugin folders from Backup\Server\ApiIntermediary under the current directory into an
 * ApiIntermediary folder inside the server directory, but only when the install is not fresh.
 * Execute reads "InstallType" and "ServerDirectory" from the setup state bag and finds the backup
 * source through GetDirectoryToScan. It then hands each top-level plugin folder to
 * CopyPluginsToNewDirectory, which works out a matching target folder and calls CopyFiles. Every
 * State change raises PropertyChanged so observers can follow progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class MigrateInstalledApiIntermediaryPluginsTask: IInstallSubTask, INotifyPropertyChanged
    {
        #region private fields

        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        /// <summary>
        /// Static, so every instance shares one logger, created once for the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private InstallStateEnum m_State;

        #endregion

        #region public properties

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "This is main point of the collection, to add to it")]
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        public int ParentDisplayOrder => 1;
        public int DisplayOrder => 22;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public InstallStateEnum State
        {
            get => m_State;
            set
            {
                m_State = value;
                OnPropertyChanged(nameof(State));
            }
        }

        public string Description => "Migrates any existing Api Intermediary plugins to the new directory.";

        public string DisplayName => "Migrate Api Intermediary plugins";

        public string UniqueIdentifier => "MigrateApiIntermediaryPluginsTask";

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region constructor

        public MigrateInstalledApiIntermediaryPluginsTask(IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;
        }
        #endregion

        #region private functions
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region interface members

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            // The indexer throws if "InstallType" is absent, and the cast throws if the stored
            // value is not an InstallType.
            var isFreshInstall = (InstallType)setupStateBag["InstallType"] == InstallType.Fresh;

            if (isFreshInstall)
            {
                Logger.Debug(m => m.Message("No Api Intermediary plugins to migrate for a fresh install"));
                // A fresh install ends here as NotExecuted and never passes through Executing or
                // OK.
                State = InstallStateEnum.NotExecuted;
                return;
            }

            State = InstallStateEnum.Executing;
            Logger.Debug(m => m.Message("About to restore any existing Api Intermediary plugins"));

            var backupDirectory =
                GetDirectoryToScan(m_FileSystemFactory.GetDirectoryWrapper(
                    PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory, "Backup")));

            // The backup directory is null when Backup lacks a Server folder or Server lacks an
            // ApiIntermediary folder; both cases log and still finish as OK.
            if (backupDirectory != null && backupDirectory.Exists)
            {
                // Each top-level subfolder is treated as one plugin, and files lying directly in
                // ApiIntermediary are not migrated.
                var directory = backupDirectory.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);

                var serverFolder = m_FileSystemFactory.GetDirectoryWrapper(
                    (string) setupStateBag["ServerDirectory"]);
                var apiIntermediaryFolder = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(serverFolder.FullName, "ApiIntermediary"));

                CopyPluginsToNewDirectory(directory, apiIntermediaryFolder);
            }
            else
            {
                Logger.Debug(m=>m.Message("No Api Intermediary plugins were found to migrate"));
            }

            State = InstallStateEnum.OK;
        }

        private void CopyPluginsToNewDirectory(IList<IDirectoryWrapper> pluginsToMigrate, IDirectoryWrapper apiIntermediaryDirectory)
        {
            foreach (var plugin in pluginsToMigrate)
            {
                var fullName = plugin.FullName;
                // The path after the first case-insensitive "ApiIntermediary\" is kept, so
                // ...\Backup\Server\ApiIntermediary\PluginA becomes "PluginA", which is then
                // joined to the target folder.
                var subDirectoryFullName = fullName.Substring(fullName.IndexOf("ApiIntermediary\\", StringComparison.InvariantCultureIgnoreCase) + "ApiIntermediary\\".Length);
                // Only files directly inside the plugin folder are copied, and its nested
                // subfolders are left behind.
                CopyFiles(plugin.GetFiles("*", System.IO.SearchOption.TopDirectoryOnly), PathWrapper.Combine(apiIntermediaryDirectory.FullName, subDirectoryFullName));
            }
        }

        private void CopyFiles(IList<IFileWrapper> pluginFiles, string subDirectoryFullName)
        {
            var subFolder = m_FileSystemFactory.GetDirectoryWrapper(subDirectoryFullName);
            // The target plugin folder is created first so that the copies have a destination.
            if (!subFolder.Exists)
            {
                subFolder.Create();
            }

            foreach (var pluginFile in pluginFiles)
            {
                // Overwrite is true, so a file with the same name already in the target is
                // replaced.
                pluginFile.Copy(PathWrapper.Combine(subFolder.FullName, pluginFile.FileName), true);
            }

        }

        private IDirectoryWrapper GetDirectoryToScan(IDirectoryWrapper backupDirectory)
        {
            // Only a folder named Server directly under Backup is considered, and the first match
            // is used.
            var serverDirectory = backupDirectory.GetDirectories("Server", System.IO.SearchOption.TopDirectoryOnly);

            // Returns null when either level is missing, which Execute treats as nothing to
            // migrate.
            return !serverDirectory.Any() ? null : serverDirectory[0].GetDirectories("ApiIntermediary", System.IO.SearchOption.TopDirectoryOnly).FirstOrDefault();
        }

        #endregion
    }
}
