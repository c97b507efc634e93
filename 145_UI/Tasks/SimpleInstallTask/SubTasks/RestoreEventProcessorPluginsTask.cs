/*
 * During an upgrade, restores plug-in folders from a backup of the server's EventProcessingService
 * folder into the installed server's EventProcessingService folder, using the newly shipped copy
 * of a file from the temp binaries folder when one with the same name exists. After that it
 * updates the EDCS gateway plug-in registration. Execute reads the install type, server directory
 * and optional temp binaries directory from the shared state bag, then checks the backup folder,
 * its EP subfolder and the binaries folder in that order, returning early if one is missing.
 * Copying runs from the exception-guarded RestorePlugins, to one call per plug-in folder, to one
 * call per file. Each State change raises PropertyChanged, and problems are collected in
 * ErrorDetails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class RestoreEventProcessorPluginsTask : IInstallSubTask, INotifyPropertyChanged
    {
        /// <summary>
        /// The static logger is named after this class, found through reflection on the current
        /// method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing field for State; assign through the property so PropertyChanged is raised.
        /// </summary>
        private InstallStateEnum m_State;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;

        public int ParentDisplayOrder
        {
            get { return 1; }
        }

        public int DisplayOrder
        {
            get { return 80; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                // The name passed must match the property name "State", or listeners filtering on
                // the name will not see the change.
                RaisePropertyChanged("State");
            }
        }

        /// <summary>
        /// Created empty in the constructor and cleared by each Execute that gets past the
        /// fresh-install check, so it only holds problems from the latest run.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; private set; }

        public string Description
        {
            get { return "Copies bespoke plug-ins back into the server directory."; }
        }

        public string DisplayName
        {
            get { return "Restore Plug-ins"; }
        }

        public string UniqueIdentifier
        {
            get { return "RestoreEventProcessorPluginsTask"; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public RestoreEventProcessorPluginsTask(IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;
            ErrorDetails = new List<IErrorDetail>();
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            // A fresh install returns before State is set, so State keeps whatever value it had
            // before.
            if ((InstallType)setupStateBag["InstallType"] == InstallType.Fresh)
            {
                Logger.Debug(x=>x.Message("Will not attempt to look for a backup folder (for EP plug-ins) on a fresh install."));
                return;
            }
            // Executing is set only after the fresh-install check, so only upgrades report
            // progress.
            State = InstallStateEnum.Executing;
            // Re-initialize error details so it doesn't keep previous errors
            ErrorDetails.Clear();
            Logger.Debug(x=>x.Message("Looking for EP plug-in's to restore..."));
            var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper((string)setupStateBag["ServerDirectory"]);
            // The backup is found relative to the process's current directory, not to
            // ServerDirectory, so the result depends on the working directory at run time.
            var backupDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory, "Backup\\Server"));
            var backupEventProcessorFolder = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(backupDirectory.FullName, "EventProcessingService"));

            IDirectoryWrapper binariesFolder = null;

            // TempBinariesDirectory is optional; without it binariesFolder stays null and the
            // check below ends with Warn. Only the first top-level "binaries" subfolder is used.
            if (setupStateBag.ContainsKey("TempBinariesDirectory"))
            {
                var binariesTempDirectory = m_FileSystemFactory.GetDirectoryWrapper((string)setupStateBag["TempBinariesDirectory"]);
                binariesFolder = binariesTempDirectory.GetDirectories("binaries", System.IO.SearchOption.TopDirectoryOnly).FirstOrDefault();
            }

            // A missing backup folder is the only early exit that adds an entry to ErrorDetails.
            if (!backupDirectory.Exists)
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, string.Format("Unable to find backup folder [{0}]", backupDirectory.FullName)));
                State = InstallStateEnum.Warn;
                return;
            }
            // A missing EP subfolder means there is nothing to restore, so it counts as success
            // (OK).
            if (!backupEventProcessorFolder.Exists)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to find EventProcessorService sub-folder [{0}]. You will need to manually configure EP in this instance", backupEventProcessorFolder.FullName)));
                State = InstallStateEnum.OK;
                return;
            }
            // A missing binaries folder gives Warn but adds nothing to ErrorDetails.
            if (binariesFolder == null || !binariesFolder.Exists)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to find temp directory [{0}] which should contain required assemblies. . You will need to manually configure EP in this instance", binariesFolder != null ? binariesFolder.FullName : null)));
                State = InstallStateEnum.Warn;
                return;
            }

            RestorePlugins(backupEventProcessorFolder, serverDirectory, binariesFolder);

            // Runs even when RestorePlugins caught an exception. It is outside the try, so its own
            // exceptions reach the caller.
            UpdateEdcsGatewayPluginConfiguration(serverDirectory);

            // State moves from Executing to OK only if no errors were recorded. After a caught
            // exception it stays Error.
            if (!ErrorDetails.Any())
                State = InstallStateEnum.OK;
        }

        private void UpdateEdcsGatewayPluginConfiguration(IDirectoryWrapper destinationServerDirectory)
        {
            // A new modifier is built on each call with the same file-system factory and works on
            // the server directory.
            var edcsPluginModifier = new EdcsGatewayPluginUnityModifier(m_FileSystemFactory);
            edcsPluginModifier.UpdatePluginRegistrationToSupportMultipleSmtpClients(destinationServerDirectory);
        }

        /// <summary>
        /// One try covers the whole restore. An exception on any plug-in stops the remaining ones,
        /// leaves earlier copies in place and records a single Error detail.
        /// </summary>
        private void RestorePlugins(IDirectoryWrapper backupEventProcessorFolder, IDirectoryWrapper serverFolder, IDirectoryWrapper binariesFolder)
        {
            try
            {
                var backupEventProcessorPluginDirectories = backupEventProcessorFolder.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);

                // The server's EventProcessingService folder is created before copying, even when
                // the backup has no plug-in folders.
                var serverEventPorcessingDirectory = GetServerEventProcessingDirectory(serverFolder);
                RestorePlugins(backupEventProcessorPluginDirectories, serverEventPorcessingDirectory, binariesFolder);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured, see error logs for details").Exception(ex));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "An unexpected exception occured. See error log for details."));
                State = InstallStateEnum.Error;
            }
        }

        // Takes a list of backed up plugin directories and copies it to wherever the
        // new plugin are going to live (Server).
        private void RestorePlugins(IList<IDirectoryWrapper> backupEventProcessorPluginDirectories, IDirectoryWrapper eventProcessorServerDirectory, IDirectoryWrapper binariesDirectory)
        {
            // Only subfolders are enumerated, so loose files directly in the backup EP folder are
            // not restored. Each folder keeps its name: a backup folder "A" maps to
            // <server>\EventProcessingService\A.
            foreach (var backupPluginDirectory in backupEventProcessorPluginDirectories)
            {
                var newPluginDirectory =
                    m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(
                        eventProcessorServerDirectory.FullName, backupPluginDirectory.Name));
                if (!newPluginDirectory.Exists)
                {
                    newPluginDirectory.Create();
                }
                RestoreBackedUpPlugin(backupPluginDirectory, newPluginDirectory, binariesDirectory);
            }
        }

        // Copies the contents of the backup plugin to the new plugin directory.
        // also populates this plugin directory with the matching SQ file in
        // the latest SQ release
        private static void RestoreBackedUpPlugin(IDirectoryWrapper backupPluginDirectory, IDirectoryWrapper newPluginDirectory, IDirectoryWrapper binariesDirectory)
        {
            // Only top-level files are copied, so nested folders inside a plug-in folder are not
            // restored.
            Logger.Debug(x => x.Message(string.Format("Copying files from {0} to {1}", backupPluginDirectory.FullName, newPluginDirectory.FullName)));
            // There should only be 2 files in the original plugin directory
            // Plugin (DLL) and the configuration XML
            foreach (var backupPluginFile in backupPluginDirectory.GetFiles("*", System.IO.SearchOption.TopDirectoryOnly))
            {
                PopulatePluginDirectory(newPluginDirectory, binariesDirectory, backupPluginFile);
            }
        }

        /// <summary>
        /// Searches the binaries folder recursively for a file with the backup file's name and
        /// takes the first match. For example, if a backup holds A.dll and
        /// CYRETIX.Sequoia.EP.Processor.Config.xml and the binaries contain both, A.dll comes from
        /// the binaries and the config XML from the backup. If a file has no match, the backup copy
        /// is used.
        /// </summary>
        private static void PopulatePluginDirectory(IDirectoryWrapper newEventProcessorPluginDirectory, IDirectoryWrapper binariesDirectory, IFileWrapper backupPluginFile)
        {
            // Also populate the new directory with the correct version of the non-configuration file
            var latestFile =
                binariesDirectory.GetFiles(backupPluginFile.FileName, System.IO.SearchOption.AllDirectories)
                    .FirstOrDefault();
            // The name test is an ordinal, case-sensitive string comparison. Both branches copy
            // with overwrite set to true, replacing files already in the target.
            if (latestFile != null && latestFile.Exists && latestFile.FileName != "CYRETIX.Sequoia.EP.Processor.Config.xml")
            {
                // Would only be true in an in-place upgrade
                Logger.Debug(x=>x.Message(string.Format("Copying {0} from binaries to {1}", latestFile.FileName, newEventProcessorPluginDirectory.FullName)));
                latestFile.Copy(PathWrapper.Combine(newEventProcessorPluginDirectory.FullName, latestFile.FileName), true);
            }
            else
            {
                Logger.Debug(x=>x.Message(string.Format("Restoring {0} to {1}", backupPluginFile.FileName, newEventProcessorPluginDirectory.FullName)));
                backupPluginFile.Copy(PathWrapper.Combine(newEventProcessorPluginDirectory.FullName, backupPluginFile.FileName), true);
            }
        }

        private IDirectoryWrapper GetServerEventProcessingDirectory(IDirectoryWrapper serverDirectory)
        {
            // Created if absent, so callers always get an existing folder.
            var eventProcessingDirectory = m_FileSystemFactory.GetDirectoryWrapper(System.IO.Path.Combine(serverDirectory.FullName, "EventProcessingService"));
            if (!eventProcessingDirectory.Exists)
                eventProcessingDirectory.Create();
            return eventProcessingDirectory;
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
