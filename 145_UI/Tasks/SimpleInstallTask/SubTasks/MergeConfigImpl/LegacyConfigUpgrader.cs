/*
 * Brings settings from a backup of an earlier installation into freshly installed config files,
 * collecting error details instead of throwing. It first runs the diagnostic-configuration merger.
 * Only if LegacyConfigurationMerge.xml sits at the top of the installer directory does it go on.
 * It then walks installation files matching four patterns and merges each with a backup file of
 * the same name, using that XML as the merge rules. Any exception stops the walk and adds one
 * generic error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl
{
    internal class LegacyConfigUpgrader
    {
        internal const string ConfigurationFile = "LegacyConfigurationMerge.xml";

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One list serves every call, so each call returns this same instance and the next call
        /// clears it.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        public List<IErrorDetail> MergeConfigFiles(IDirectoryWrapper backupDirectory, IDirectoryWrapper installationDirectory, IDirectoryWrapper installerDirectory)
        {
            try
            {
                // Clearing first keeps errors from an earlier call out of this result.
                m_ErrorDetails.Clear();
                var legacyDiagnosticResult = new LegacyDiagnosticConfigurationFileMerger().MergeAllFiles(backupDirectory, installationDirectory, installerDirectory.FullName);
                if (legacyDiagnosticResult.Any())
                {
                    m_ErrorDetails.AddRange(legacyDiagnosticResult);
                }

                Logger.Debug(x => x.Message("About to get " + ConfigurationFile));

                // With no rules file, only the diagnostic merge results are returned and the
                // per-file pass is skipped.
                var overrideConfigFile = GetConfigurationMergeFile(installerDirectory);
                if (overrideConfigFile == null)
                {
                    return m_ErrorDetails;
                }

                Logger.Debug(x => x.Message("Merging backed up config files"));
                var merger = new LegacyConfigurationFileMerger();
                var extensions = new[]
                {
                    "*.config",
                    "*.cfg",
                    "*addressbook.xml",
                    "*.EP.Processor.Config.xml"
                };

                foreach (var extension in extensions)
                {
                    foreach (var configFile in installationDirectory.GetFiles(extension, SearchOption.AllDirectories))
                    {
                        Logger.Debug(x => x.Message("Processing file: {0}", configFile.FileName));
                        // Both checks ignore case. The prefix test skips every file whose full
                        // path lies under the installer directory.
                        if (configFile.FileName.ToLower() == "configurationmerge.config" || configFile.FullName.ToUpper().StartsWith(installerDirectory.FullName.ToUpper()))
                        {
                            continue;
                        }

                        // Matching is by file name alone, across all backup subfolders. If the
                        // installation has Web\app.config and Service\app.config, both are merged
                        // with whichever app.config the backup search returns first.
                        var oldConfigFiles = backupDirectory.GetFiles(configFile.FileName, SearchOption.AllDirectories);
                        if (!oldConfigFiles.Any())
                        {
                            Logger.Debug(x => x.Message("Backup document file '{0}' not found", backupDirectory.FullName));
                            continue;
                        }

                        // The merger takes the rules file, the new file and the old file, and
                        // returns any error details it produced.
                        var results = merger.MergeConfigFileValues(overrideConfigFile, configFile, oldConfigFiles.First());
                        if (results.Any())
                        {
                            m_ErrorDetails.AddRange(results);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Files merged before the failure keep their changes, and the full exception goes
                // only to the debug log.
                Logger.Debug(x => x.Message("Unexpected error occurred while merging config files: ").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unexpected error occurred while merging config files. Check the log file for details."));
            }

            return m_ErrorDetails;
        }

        /// <summary>
        /// Looks only at the top level of the installer directory and returns null when the file is
        /// absent. The caller treats that null as "skip the per-file merge".
        /// </summary>
        private IFileWrapper GetConfigurationMergeFile(IDirectoryWrapper installerDirectory)
        {
            var configFilePath = installerDirectory.GetFiles(ConfigurationFile, SearchOption.TopDirectoryOnly);
            if (!configFilePath.Any())
            {
                Logger.Debug(x => x.Message("Configuration document not loaded - file '{0}\\{1}' not found", installerDirectory.FullName, ConfigurationFile));
                return null;
            }

            return configFilePath.First();
        }
    }
}
