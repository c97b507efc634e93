/*
 * Restores settings from backup copies after an install. For each config file in the install
 * folder that has a sibling with ".bak" appended, it loads both files as XML, replaces one named
 * element in the current file with the same element from the backup, and saves the current file.
 * MergeAllFiles runs three passes in a fixed order: "*.log4net.cfg" files, then "*.exe.config" and
 * "*.dll.config" files, then "*.diagnostics.cfg" files. Each pass goes through DoMerge, which
 * pairs files with their backups and calls a per-type merge method. The per-type methods share
 * GetXDocument, ProcessMergeInstruction and SafeSaveXDocument, and differ only in the element name
 * and, for app configs, a log4net presence check.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Launcher
{
    internal class DiagnosticConfigurationFileMerger
    {
        /// <summary>
        /// One logger shared by all instances and named after this class, which the reflection call
        /// resolves when the type is initialized.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public void MergeAllFiles(string installLocation)
        {
            Logger.Debug("Begin merge files...");

            Logger.Debug(l => l.Message("Searching path: [{0}]", installLocation));

            // Any exception that escapes a pass, such as a failed save, lands here and skips every
            // file and pass not yet reached; the end message is still logged.
            try
            {
                if (!Directory.Exists(installLocation))
                {
                    Logger.Debug(l => l.Message("Path {0} does not exist", installLocation));
                    return;
                }

                MergeLog4NetFiles(installLocation);

                MergeLog4NetAppConfigFiles(installLocation);

                MergeDiagnosticFiles(installLocation);
            }
            catch (Exception ex)
            {
                Logger.Error(l => l.Message("Unexpected exception occured merging Log4Net / diagnostic documents").Exception(ex));
            }

            Logger.Debug("End merge files...");
        }

        private void MergeLog4NetAppConfigFiles(string installLocation)
        {
            // The false argument keeps application config backups on disk: app.exe.config is
            // merged from app.exe.config.bak, and the .bak file stays.
            DoMerge(installLocation, MergeLog4NetAppConfigFile, false, "*.exe.config", "*.dll.config");
        }

        private void MergeDiagnosticFiles(string installLocation)
        {
            DoMerge(installLocation, MergeDiagnosticFile, true, "*.diagnostics.cfg");
        }

        private void MergeLog4NetFiles(string installLocation)
        {
            DoMerge(installLocation, MergeLog4NetFile, true, "*.log4net.cfg");
        }

        /// <summary>
        /// Handles each pattern in turn, pairing every hit with the same path plus ".bak" and
        /// skipping files that have no backup. The backup is deleted after mergeAction returns,
        /// because mergeAction reports no result and its success cannot be checked.
        /// </summary>
        private void DoMerge(string installLocation, Action<string, string> mergeAction, bool deleteAfterMerge, params string[] fileTypes)
        {
            foreach (var fileType in fileTypes)
            {
                Logger.Debug(l => l.Message("Merging backed up {0} config files", fileType));

                // Without a search option, GetFiles looks only in the top folder and not in
                // subfolders; the results are sorted by path.
                var configFiles = Directory.GetFiles(installLocation, fileType).OrderBy(x => x).ToArray();

                foreach (var configFile in configFiles)
                {
                    var backupFileName = configFile + ".bak";

                    if (!File.Exists(backupFileName))
                    {
                        Logger.Debug(l => l.Message("No backup file available for: {0}", configFile));
                        continue;
                    }

                    Logger.Debug(l => l.Message("Merging backup file: {0}", configFile));

                    mergeAction.Invoke(configFile, backupFileName);

                    // This runs even when the merge method returned early because a document
                    // failed to load.
                    if (deleteAfterMerge)
                    {
                        SafeDeleteFile(backupFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Merges an application config only if the current file contains a log4net element
        /// anywhere; the check runs on the current document, not on the backup. The first "file"
        /// element of the backup then replaces the first "file" element of the current file.
        /// </summary>
        private void MergeLog4NetAppConfigFile(string newConfigFilePath, string oldConfigFilePath)
        {
            var newConfigFileDocument = GetXDocument(newConfigFilePath);
            var oldConfigFileDocument = GetXDocument(oldConfigFilePath);

            if (newConfigFileDocument == null ||
                oldConfigFileDocument == null)
            {
                return;
            }

            Logger.Debug(l => l.Message("Both configuration file and backup file exist."));

            var oldConfigFileElements = newConfigFileDocument.Descendants();

            // The match is case-insensitive on the local name, so a LOG4NET element counts too,
            // and the namespace is ignored.
            if (!oldConfigFileElements.Any(x => x.Name.LocalName.Equals("log4net", StringComparison.InvariantCultureIgnoreCase)))
            {
                Logger.Debug(l => l.Message("No log4net configuration exists in this file."));
                return;
            }

            var mergeInstruction = new MergeInstruction
                                       {
                                           ElementName = "file",
                                       };
            ProcessMergeInstruction(mergeInstruction, newConfigFileDocument, oldConfigFileDocument);

            // The file is saved whenever both documents loaded, even if nothing was replaced, so
            // it is always rewritten without the whitespace the reader dropped.
            SafeSaveXDocument(newConfigFilePath, newConfigFileDocument);
        }

        private void SafeSaveXDocument(string configFilePath, XDocument newConfigFileDocument)
        {
            Logger.Debug(l => l.Message("Attempting to save {0}.", configFilePath));

            // Clears the read-only and other attributes so the overwrite is not refused;
            // exceptions from here or from Save are not caught in this method.
            File.SetAttributes(configFilePath, FileAttributes.Normal);
            newConfigFileDocument.Save(configFilePath);

            Logger.Debug(l => l.Message("Done saving {0}.", configFilePath));
        }

        /// <summary>
        /// Replaces the current file's first "sharedListeners" element with the backup's, with no
        /// other precondition.
        /// </summary>
        private void MergeDiagnosticFile(string newConfigFilePath, string oldConfigFilePath)
        {
            var newConfigFileDocument = GetXDocument(newConfigFilePath);
            var oldConfigFileDocument = GetXDocument(oldConfigFilePath);

            if (newConfigFileDocument == null ||
                oldConfigFileDocument == null)
            {
                return;
            }

            Logger.Debug(l => l.Message("Both configuration file and backup file exist."));

            var mergeInstruction = new MergeInstruction
                                       {
                                           ElementName = "sharedListeners",
                                       };
            ProcessMergeInstruction(mergeInstruction, newConfigFileDocument, oldConfigFileDocument);

            SafeSaveXDocument(newConfigFilePath, newConfigFileDocument);
        }

        /// <summary>
        /// Same as the app config merge on the "file" element, but without the log4net presence
        /// check.
        /// </summary>
        private void MergeLog4NetFile(string newConfigFilePath, string oldConfigFilePath)
        {
            var newConfigFileDocument = GetXDocument(newConfigFilePath);
            var oldConfigFileDocument = GetXDocument(oldConfigFilePath);

            if (newConfigFileDocument == null ||
                oldConfigFileDocument == null)
            {
                return;
            }

            Logger.Debug(l => l.Message("Both configuration file and backup file exist."));

            var mergeInstruction = new MergeInstruction
                                       {
                                           ElementName = "file",
                                       };
            ProcessMergeInstruction(mergeInstruction, newConfigFileDocument, oldConfigFileDocument);

            SafeSaveXDocument(newConfigFilePath, newConfigFileDocument);
        }

        /// <summary>
        /// Selects an element by local name alone. When both attribute fields are set, it instead
        /// selects the first element of that name whose attribute of that name has exactly that
        /// value.
        /// </summary>
        private class MergeInstruction
        {
            public string ElementName { get; set; }
            public string MatchingAttributeName { get; set; }
            public string MatchingAttributeValue { get; set; }
        }

        /// <summary>
        /// Looks up the element in the backup first, then in the current document, and replaces the
        /// current element with the backup's. If either is missing, the current document stays as
        /// it was. Exceptions are logged and not rethrown, so the caller still saves.
        /// </summary>
        private void ProcessMergeInstruction(MergeInstruction mergeInstruction, XDocument newDocument, XDocument oldDocument)
        {
            try
            {
                Logger.Debug(l => l.Message("Processing merge on element '{0}'", mergeInstruction.ElementName));

                var elementToMerge = GetElementToMergeFromDocument(mergeInstruction, oldDocument);

                if (elementToMerge == null)
                {
                    Logger.Debug(l => l.Message("No element found in old document {0}", mergeInstruction.ElementName));
                    return;
                }

                var newElementToCopyTo = GetElementToMergeFromDocument(mergeInstruction, newDocument);

                if (newElementToCopyTo == null)
                {
                    Logger.Debug(l => l.Message("No element found in new document {0}", mergeInstruction.ElementName));
                    return;
                }

                // ReplaceWith swaps the whole element, attributes and children included, so
                // anything the new file had inside that element is replaced by the backup's
                // content.
                newElementToCopyTo.ReplaceWith(elementToMerge);
            }
            catch (Exception ex)
            {
                Logger.Error(l => l.Message("Exception occured copying element content from old document to the new document")
                                    .Exception(ex));
            }
        }

        private static XElement GetElementToMergeFromDocument(MergeInstruction mergeInstruction, XDocument xDocument)
        {
            // If either attribute field is null or empty, this falls back to a name-only match.
            // Element names are compared by local name, so prefixes are ignored.
            if (string.IsNullOrEmpty(mergeInstruction.MatchingAttributeName) || string.IsNullOrEmpty(mergeInstruction.MatchingAttributeValue))
            {
                // DefaultIfEmpty(null) followed by FirstOrDefault yields null when nothing
                // matches, which ProcessMergeInstruction checks for.
                return
                    xDocument.Descendants().Where(x => x.Name.LocalName == mergeInstruction.ElementName).DefaultIfEmpty(null).
                        FirstOrDefault();
            }

            return xDocument.Descendants().Where(x =>
                                                     {
                                                         if (x.Name.LocalName == mergeInstruction.ElementName)
                                                         {
                                                             // Example: with ElementName "add", attribute "name"
                                                             // and value "x", <add name="x"/> matches, while <add
                                                             // name="y"/> and <add/> do not.
                                                             if (x.HasAttributes &&
                                                                 x.Attributes().Any(
                                                                     y =>
                                                                     y.Name.LocalName == mergeInstruction.MatchingAttributeName))
                                                             {
                                                                 return
                                                                     x.Attribute(mergeInstruction.MatchingAttributeName).Value ==
                                                                     mergeInstruction.MatchingAttributeValue;
                                                             }
                                                         }

                                                         return false;
                                                     }).DefaultIfEmpty(null).FirstOrDefault();
        }

        private XDocument GetXDocument(string documentFileName)
        {
            try
            {
                // DTDs are parsed, but with no resolver set, external DTDs and entities are not
                // fetched. Whitespace-only text is dropped, which changes the layout when the file
                // is saved.
                var readerSettings = new XmlReaderSettings
                                         {
                                             DtdProcessing = DtdProcessing.Parse,
                                             XmlResolver = null,
                                             IgnoreWhitespace = true,
                                         };

                XDocument xDocument;
                // Disposing the reader releases the file handle before the same path is saved or
                // deleted later.
                using (var reader = XmlReader.Create(documentFileName, readerSettings))
                {
                    xDocument = XDocument.Load(reader);
                }

                Logger.Debug(l => l.Message("Loaded document '{0}' as an XDocument", documentFileName));

                return xDocument;
            }
            catch (Exception ex)
            {
                // Any load failure, such as a missing, locked or malformed file, ends in null,
                // which the merge methods treat as a reason to skip the file.
                Logger.Error(l => l.Message("document not loaded - an exception occured").Exception(ex));
            }

            return null;
        }

        /// <summary>
        /// A missing file returns at once, and delete failures are logged only at debug level, so a
        /// backup that cannot be removed does not stop the pass.
        /// </summary>
        private void SafeDeleteFile(string fileToDelete)
        {
            if (!File.Exists(fileToDelete))
            {
                return;
            }

            try
            {
                Logger.Debug(l => l.Message("Attempting to delete '{0}'", fileToDelete));

                File.SetAttributes(fileToDelete, FileAttributes.Normal);

                File.Delete(fileToDelete);

                Logger.Debug(l => l.Message("Deleted '{0}'", fileToDelete));
            }
            catch (Exception ex)
            {
                Logger.Debug(l => l.Message("Cannot delete '{0}': {1}", fileToDelete, ex.Message));
            }
        }
    }
}
