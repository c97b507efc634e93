/*
 * Carries customized settings from backed-up configuration files into freshly installed ones.
 * MergeAllFiles runs three passes in a fixed order (log4net cfg files, exe/dll config files,
 * diagnostics cfg files), each through DoMerge, which finds new files, pairs each with a backup of
 * the same file name and hands both paths to a per-type merge method. Each merge method loads both
 * files as XML, swaps selected elements in the new document for the backup's copies and saves over
 * the new file. Load and merge failures are added to a shared error list that MergeAllFiles
 * returns instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl
{
    internal class DiagnosticConfigurationFileMerger
    {
        #region Private Fields
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Written by GetXDocument, ProcessMergeInstruction and MergeAllFiles; MergeAllFiles
        /// returns this same list instance.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        private IList<IDirectoryWrapper> m_ServerDirectories;
        private IDeployedDirectoriesResolver m_DeployedDirectoriesResolver;

        #endregion

        #region Merge Objects
        /// <summary>
        /// Selects the element to copy by local name; only when both the attribute name and value
        /// are non-empty must the element also carry that attribute with that exact value.
        /// </summary>
        private class MergeInstruction
        {
            public string ElementName { get; set; }
            public string MatchingAttributeName { get; set; }
            public string MatchingAttributeValue { get; set; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// An exception escaping a pass, such as a failed save, skips the remaining passes and adds
        /// one generic error, while load and merge errors are recorded per file and do not stop the
        /// run.
        /// </summary>
        public List<IErrorDetail> MergeAllFiles(IDeployedDirectoriesResolver deployedDirectoriesResolver, IDirectoryWrapper backupDirectory, IDirectoryWrapper destinationDirectory, string installerPath)
        {
            m_DeployedDirectoriesResolver = deployedDirectoriesResolver;

            try
            {
                MergeLog4NetFiles(backupDirectory, destinationDirectory, installerPath);
                MergeLog4NetAppConfigFiles(backupDirectory, destinationDirectory, installerPath);
                MergeDiagnosticFiles(backupDirectory, destinationDirectory, installerPath);
            }
            catch (Exception ex)
            {
                // The full exception text goes only to the debug log; the returned error carries a
                // fixed message.
                Logger.Debug(x => x.Message("Unexpected exception occured merging Log4Net documents:\r\n" + ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unexpected exception occured merging Log4Net documents"));
            }

            return m_ErrorDetails;
        }
        #endregion

        #region private methods

        private void MergeLog4NetAppConfigFiles(IDirectoryWrapper backupDirectory, IDirectoryWrapper destinationDirectory, string installerPath)
        {
            // Each pattern is scanned separately, so exe and dll config files are processed in two
            // consecutive loops.
            DoMerge(backupDirectory, destinationDirectory, installerPath, MergeLog4NetAppConfigFile, "*.exe.config", "*.dll.config");
        }

        private void MergeDiagnosticFiles(IDirectoryWrapper backupDirectory, IDirectoryWrapper destinationDirectory, string installerPath)
        {
            DoMerge(backupDirectory, destinationDirectory, installerPath, MergeDiagnosticFile, "*.diagnostics.cfg");
        }

        private void MergeLog4NetFiles(IDirectoryWrapper backupDirectory, IDirectoryWrapper destinationDirectory, string installerPath)
        {
            DoMerge(backupDirectory, destinationDirectory, installerPath, MergeLog4NetFile, "*.log4net.cfg");
        }

        private void DoMerge(IDirectoryWrapper backupDirectory, IDirectoryWrapper destinationDirectory, string installerPath, Action<string, string> mergeAction, params string[] fileTypes)
        {
            foreach (var fileType in fileTypes)
            {
                Logger.Debug(x => x.Message("Attempting to merge backed up {0} config files", new[] { fileType }));

                // Only top-level subdirectories of the destination whose names do not look like
                // versions are searched, recursively within each; files lying directly in the
                // destination root are not searched. Sorting by file name gives a stable
                // processing order.
                var newConfigFiles = destinationDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly).Where(x => !IsInstallDirectory(x)).SelectMany(y => y.GetFiles(fileType, SearchOption.AllDirectories)).OrderBy(y => y.FileName).ToList();

                //begin to merge the backed up config with the installer found config.....
                foreach (var newConfigFile in newConfigFiles)
                {
                    //don't process anything from the Release folder of sequoia
                    if (newConfigFile.FullName.ToUpper().StartsWith(installerPath.ToUpper()))
                        continue;

                    // Backups are matched by file name alone across the whole backup tree, so new
                    // files with the same name in different folders all receive the same backup.
                    var oldConfigFiles = backupDirectory.GetFiles(newConfigFile.FileName, SearchOption.AllDirectories);

                    if (!oldConfigFiles.Any())
                    {
                        Logger.Debug(x => x.Message("No backup file available for: {0}", newConfigFile.FullName));
                        continue;
                    }

                    // GetFiles decides which file counts as first, so when there are duplicates
                    // the chosen backup depends on its ordering.
                    if (oldConfigFiles.Count > 1)
                    {
                        Logger.Warn("Multiple backup files detected - only the first backup file listed (below) will be used");
                    }

                    var oldConfigFile = oldConfigFiles.First();

                    Logger.Debug(x => x.Message("Processing merge instruction to merge {0} from {1}", newConfigFile.FullName, oldConfigFile.FullName));

                    mergeAction.Invoke(newConfigFile.FullName, oldConfigFile.FullName);
                }
            }
        }

        /// <summary>
        /// Treats a folder as an install folder when its name, with underscores turned into dots,
        /// parses as a Version: "3_2_1" becomes "3.2.1" and matches, "Server" does not, and a
        /// single number like "5" does not because Version needs at least two parts.
        /// </summary>
        private bool IsInstallDirectory(IDirectoryWrapper directoryWrapper)
        {
            Version data;
            return Version.TryParse(directoryWrapper.Name.Replace("_", "."), out data);
        }

        /// <summary>
        /// Runs two independent instructions: the first element named "file", and the first "param"
        /// whose name attribute is "RemoteAddress". If one fails it is logged and the other still
        /// runs, and the document is saved either way.
        /// </summary>
        private void MergeLog4NetFile(string newConfigFilePath, string oldConfigFilePath)
        {
            var newConfigFileDocument = GetXDocument(newConfigFilePath);
            var oldConfigFileDocument = GetXDocument(oldConfigFilePath);

            // GetXDocument has already recorded the error, so the new file is simply left
            // unchanged.
            if (newConfigFileDocument == null || oldConfigFileDocument == null)
                return;

            Logger.Debug(x => x.Message("Both configuration file and backup file exist."));

            //the old log4net has most likely been customized, so lets copy those elements now...
            ProcessMergeInstruction(new MergeInstruction { ElementName = "file" }, newConfigFileDocument, oldConfigFileDocument);
            ProcessMergeInstruction(new MergeInstruction { ElementName = "param", MatchingAttributeName = "name", MatchingAttributeValue = "RemoteAddress" }, newConfigFileDocument, oldConfigFileDocument);

            SafeSaveXDocument(newConfigFilePath, newConfigFileDocument);
        }

        private void MergeLog4NetAppConfigFile(string newConfigFilePath, string oldConfigFilePath)
        {
            XDocument newConfigFileDocument = GetXDocument(newConfigFilePath);
            XDocument oldConfigFileDocument = GetXDocument(oldConfigFilePath);

            if (newConfigFileDocument == null || oldConfigFileDocument == null)
                return;

            Logger.Debug(x => x.Message("Both configuration file and backup file exist."));

            // Only the new document is checked for a log4net element, case-insensitively; without
            // one the file is never rewritten.
            if (!newConfigFileDocument.Descendants().Any(x => x.Name.LocalName.Equals("log4net", StringComparison.InvariantCultureIgnoreCase)))
            {
                Logger.Debug(x => x.Message("No log4net configuration exists in this file."));
                return;//nothing to copy anyway.......
            }
            //the old log4net has most likely been customized, so lets copy those elements now...
            ProcessMergeInstruction(new MergeInstruction { ElementName = "file" }, newConfigFileDocument, oldConfigFileDocument);

            SafeSaveXDocument(newConfigFilePath, newConfigFileDocument);
        }

        /// <summary>
        /// Replaces the first sharedListeners element as a whole, so every listener inside the
        /// backup's element replaces every listener in the new one.
        /// </summary>
        private void MergeDiagnosticFile(string newConfigFilePath, string oldConfigFilePath)
        {
            XDocument newConfigFileDocument = GetXDocument(newConfigFilePath);
            XDocument oldConfigFileDocument = GetXDocument(oldConfigFilePath);

            if (newConfigFileDocument == null || oldConfigFileDocument == null)
                return;

            Logger.Debug(x => x.Message("Both configuration file and backup file exist."));
            //the old config has most likely been customized, so lets copy those elements now...
            ProcessMergeInstruction(new MergeInstruction { ElementName = "sharedListeners" }, newConfigFileDocument, oldConfigFileDocument);

            SafeSaveXDocument(newConfigFilePath, newConfigFileDocument);
        }

        /// <summary>
        /// Returns null rather than throwing when a file is missing or not well-formed XML, after
        /// recording an error; every merge method checks for null before continuing.
        /// </summary>
        private XDocument GetXDocument(string documentFileName)
        {
            try
            {
                var document = XDocument.Load(documentFileName);
                Logger.Debug(x => x.Message("Loaded document '{0}' as an XDocument", documentFileName));
                return document;
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("document not loaded - an exception occured: ").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Document not loaded - an exception occured. Check the log file for details."));
            }
            return null;
        }

        /// <summary>
        /// Process a merge instruction
        /// </summary>
        private void ProcessMergeInstruction(MergeInstruction mergeInstruction, XDocument newDocument, XDocument oldDocument)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing merge on element '{0}'", mergeInstruction.ElementName));

                // The backup is searched first; if it lacks the element, the new document is left
                // untouched and no error is recorded.
                var oldDocumentElement = GetElementToMergeFromDocument(mergeInstruction, oldDocument);

                if (oldDocumentElement == null)
                {
                    Logger.Debug(x => x.Message("No element found in old document {0}", mergeInstruction.ElementName));
                    return;
                }

                var mergeTargetElement = GetElementToMergeFromDocument(mergeInstruction, newDocument);

                if (mergeTargetElement == null)
                {
                    Logger.Debug(x => x.Message("No element found in new document {0}", mergeInstruction.ElementName));
                    return;
                }

                // The backup element already belongs to the old document, so LINQ to XML copies it
                // into the new tree. Its attributes and children fully replace the new element's,
                // including any values that are new in the installed file.
                mergeTargetElement.ReplaceWith(oldDocumentElement);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Exception occured copying element content from old document to the new document:\r\n" + ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Exception occured copying element content from old document to the new document. Check the log file for details."));
            }
        }

        /// <summary>
        /// Matching uses local names only, so namespaces are ignored, and returns the first match
        /// in document order or null when none exists.
        /// </summary>
        private XElement GetElementToMergeFromDocument(MergeInstruction mergeInstruction, XDocument xDocument)
        {
            if (string.IsNullOrEmpty(mergeInstruction.MatchingAttributeName) || string.IsNullOrEmpty(mergeInstruction.MatchingAttributeValue))
            {
                return xDocument.Descendants().Where(x => x.Name.LocalName == mergeInstruction.ElementName).DefaultIfEmpty(null).FirstOrDefault();
            }
            else
            {
                return xDocument.Descendants().Where(x => x.Name.LocalName == mergeInstruction.ElementName && x.HasAttributes && x.Attributes().Any(y => y.Name.LocalName == mergeInstruction.MatchingAttributeName) && x.Attribute(mergeInstruction.MatchingAttributeName).Value == mergeInstruction.MatchingAttributeValue).DefaultIfEmpty(null).FirstOrDefault();
            }

        }

        /// <summary>
        /// Clearing the file attributes first lets a read-only installed file be overwritten.
        /// Exceptions are not caught here, so they reach MergeAllFiles and end the remaining
        /// passes.
        /// </summary>
        private void SafeSaveXDocument(string configFilePath, XDocument newConfigFileDocument)
        {
            Logger.Debug(x => x.Message("Attempting to save {0}.", configFilePath));

            File.SetAttributes(configFilePath, FileAttributes.Normal);

            newConfigFileDocument.Save(configFilePath);

            Logger.Debug(x => x.Message("Done saving {0}.", configFilePath));
        }
        #endregion


    }
}
