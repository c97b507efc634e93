/*
 * Carries logging settings from a backed-up installation into freshly installed XML config files.
 * MergeAllFiles runs three passes in a fixed order: log4net cfg files, exe and dll app configs,
 * then diagnostics cfg files. Each pass goes through DoMerge, which pairs every installed file
 * outside the installer path with a same-named backup and hands both paths to a merge action. Each
 * action loads both documents, replaces one named element in the new document with its backed-up
 * copy, and saves over the installed file. Load and merge failures go into a shared error list
 * instead of being thrown.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

#endregion

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl
{
    internal class LegacyDiagnosticConfigurationFileMerger
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Shared by every method below and never cleared, so a second MergeAllFiles call on the
        /// same instance returns the same list holding both runs' errors.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        public List<IErrorDetail> MergeAllFiles(IDirectoryWrapper backupDirectory, IDirectoryWrapper installationDirectory, string installerPath)
        {
            // An exception escaping a pass, such as one from SafeSaveXDocument or GetFiles, skips
            // every later pass; errors already collected are still returned.
            try
            {
                MergeLog4NetFiles(backupDirectory, installationDirectory, installerPath);
                MergeLog4NetAppConfigFiles(backupDirectory, installationDirectory, installerPath);
                MergeDiagnosticFiles(backupDirectory, installationDirectory, installerPath);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Unexpected exception occured merging Log4Net documents:/r/n" + ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unexpected exception occured merging Log4Net documents"));
            }

            return m_ErrorDetails;
        }

        private void MergeLog4NetAppConfigFiles(IDirectoryWrapper backupDirectory, IDirectoryWrapper installationDirectory, string installerPath)
        {
            DoMerge(backupDirectory, installationDirectory, installerPath, MergeLog4NetAppConfigFile, "*.exe.config", "*.dll.config");
        }

        private void MergeDiagnosticFiles(IDirectoryWrapper backupDirectory, IDirectoryWrapper installationDirectory, string installerPath)
        {
            DoMerge(backupDirectory, installationDirectory, installerPath, MergeDiagnosticFile, "*.diagnostics.cfg");
        }

        private void MergeLog4NetFiles(IDirectoryWrapper backupDirectory, IDirectoryWrapper installationDirectory, string installerPath)
        {
            DoMerge(backupDirectory, installationDirectory, installerPath, MergeLog4NetFile, "*.log4net.cfg");
        }

        private void DoMerge(IDirectoryWrapper backupDirectory, IDirectoryWrapper installationDirectory, string installerPath,
                             Action<string, string> mergeAction, params string[] fileTypes)
        {
            // Each pattern is a separate search, so with "*.exe.config" and "*.dll.config" the exe
            // configs are all processed before any dll config.
            foreach (string fileType in fileTypes)
            {
                Logger.Debug(x => x.Message("Attempting to merge backed up {0} config files", fileType));

                // Sorting by file name makes the processing order repeatable, and ToList takes the
                // file list before any file is rewritten.
                foreach (IFileWrapper newConfigFile in installationDirectory.GetFiles(fileType, SearchOption.AllDirectories).OrderBy(x => x.FileName).ToList())
                {
                    // The case-insensitive prefix test skips the installer's own files; with
                    // installerPath "C:\App\Setup", the file "c:\app\setup\x.exe.config" is
                    // skipped.
                    if (newConfigFile.FullName.ToUpper().StartsWith(installerPath.ToUpper()))
                    {
                        continue;
                    }

                    // Backups are matched by file name alone across all backup subdirectories, so
                    // installed files with the same name in different folders get the same
                    // candidates.
                    IList<IFileWrapper> backupFiles = backupDirectory.GetFiles(newConfigFile.FileName, SearchOption.AllDirectories);

                    if (!backupFiles.Any())
                    {
                        Logger.Debug(x => x.Message("No backup file available for: {0}", newConfigFile.FullName));
                        continue;
                    }

                    if (backupFiles.Count > 1)
                    {
                        Logger.Warn("Multiple backup files detected - only the first backup file listed (below) will be used");
                    }

                    // Every candidate is logged after the warning so the log shows which one was
                    // chosen; the first listed is the one used.
                    foreach (IFileWrapper backupFile in backupFiles)
                    {
                        Logger.Debug(x => x.Message("Processing merge instruction for backup file: {0}", backupFile.FullName));
                    }

                    // The first entry in GetFiles' own order is used; no sorting is applied to the
                    // candidates here.
                    IFileWrapper firstBackupFile = backupFiles.First();
                    mergeAction(newConfigFile.FullName, firstBackupFile.FullName);
                }
            }
        }

        private void MergeLog4NetFile(string newConfigFilePath, string oldConfigFilePath)
        {
            XDocument newDocument = GetXDocument(newConfigFilePath);
            XDocument oldDocument = GetXDocument(oldConfigFilePath);

            // A null document means GetXDocument already recorded an error, so the pair is skipped
            // without saving anything.
            if (newDocument == null || oldDocument == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Both configuration file and backup file exist."));

            // The first element whose local name is "file" in the new document is swapped for the
            // backup's, whatever its namespace.
            ProcessMergeInstruction(new MergeInstruction { ElementName = "file" }, newDocument, oldDocument);

            SafeSaveXDocument(newConfigFilePath, newDocument);
        }

        private void MergeLog4NetAppConfigFile(string newConfigFilePath, string oldConfigFilePath)
        {
            XDocument newDocument = GetXDocument(newConfigFilePath);
            XDocument oldDocument = GetXDocument(oldConfigFilePath);

            if (newDocument == null || oldDocument == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Both configuration file and backup file exist."));

            // Only the new document is checked for a log4net element, matched case-insensitively;
            // files without one are neither merged nor rewritten.
            if (!newDocument.Descendants().Any(x => x.Name.LocalName.Equals("log4net", StringComparison.InvariantCultureIgnoreCase)))
            {
                Logger.Debug(x => x.Message("No log4net configuration exists in this file."));
                return;
            }

            ProcessMergeInstruction(new MergeInstruction { ElementName = "file" }, newDocument, oldDocument);

            SafeSaveXDocument(newConfigFilePath, newDocument);
        }

        private void MergeDiagnosticFile(string newConfigFilePath, string oldConfigFilePath)
        {
            XDocument newDocument = GetXDocument(newConfigFilePath);
            XDocument oldDocument = GetXDocument(oldConfigFilePath);

            if (newDocument == null || oldDocument == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Both configuration file and backup file exist."));

            // The whole sharedListeners element is replaced, children included, so listeners added
            // by the new install are dropped in favour of the backed-up set.
            ProcessMergeInstruction(new MergeInstruction { ElementName = "sharedListeners" }, newDocument, oldDocument);

            SafeSaveXDocument(newConfigFilePath, newDocument);
        }

        /// <summary>
        /// Returns null instead of throwing on any load failure, adding one generic error; the
        /// exception itself only reaches the debug log.
        /// </summary>
        private XDocument GetXDocument(string documentFileName)
        {
            try
            {
                XDocument documentFile = XDocument.Load(documentFileName);
                Logger.Debug(x => x.Message("Loaded document '{0}' as an XDocument", documentFileName));
                return documentFile;
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("document not loaded - an exception occured: ").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Document not loaded - an exception occured. Check the log file for details."));
            }

            return null;
        }

        /// <summary>
        /// The old document is searched first, so a missing element in the backup skips the
        /// new-document lookup. If either lookup finds nothing, the document is left unchanged, but
        /// the caller still saves it.
        /// </summary>
        private void ProcessMergeInstruction(MergeInstruction mergeInstruction, XDocument newDocument, XDocument oldDocument)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing merge on element '{0}'", mergeInstruction.ElementName));

                XElement oldDocumentRoot = GetElementToMergeFromDocument(mergeInstruction, oldDocument);
                if (oldDocumentRoot == null)
                {
                    Logger.Debug(x => x.Message("No element found in old document {0}", mergeInstruction.ElementName));
                    return;
                }

                XElement newDocumentRoot = GetElementToMergeFromDocument(mergeInstruction, newDocument);
                if (newDocumentRoot == null)
                {
                    Logger.Debug(x => x.Message("No element found in new document {0}", mergeInstruction.ElementName));
                    return;
                }

                // The backed-up element still belongs to the old document, so LINQ to XML inserts
                // a copy of it and leaves the old document untouched.
                newDocumentRoot.ReplaceWith(oldDocumentRoot);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Exception occured copying element content from old document to the new document:/r/n" + ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Exception occured copying element content from old document to the new document. Check the log file for details."));
            }
        }

        /// <summary>
        /// Without both attribute criteria, the first descendant in document order with a matching
        /// local name is returned, or null if none. Every instruction built in this class sets only
        /// ElementName, so the first branch is the one taken.
        /// </summary>
        private XElement GetElementToMergeFromDocument(MergeInstruction mergeInstruction, XDocument xDocument)
        {
            if (string.IsNullOrEmpty(mergeInstruction.MatchingAttributeName) || string.IsNullOrEmpty(mergeInstruction.MatchingAttributeValue))
            {
                return xDocument.Descendants().Where(x => x.Name.LocalName == mergeInstruction.ElementName).DefaultIfEmpty(null).FirstOrDefault();
            }

            // With criteria set, an element matches only if its local name matches and it has an
            // attribute with the given name whose value equals MatchingAttributeValue exactly,
            // case included.
            return xDocument.Descendants().Where(x =>
                                                     {
                                                         if (x.Name.LocalName == mergeInstruction.ElementName && x.HasAttributes)
                                                         {
                                                             if (x.Attributes().Any(y => y.Name.LocalName == mergeInstruction.MatchingAttributeName))
                                                             {
                                                                 return x.Attribute(mergeInstruction.MatchingAttributeName).Value == mergeInstruction.MatchingAttributeValue;
                                                             }
                                                         }
                                                         return false;
                                                     }).
                DefaultIfEmpty(null).FirstOrDefault();
        }

        private void SafeSaveXDocument(string configFilePath, XDocument newConfigFileDocument)
        {
            Logger.Debug(x => x.Message("Attempting to save {0}.", configFilePath));
            // Resetting attributes to Normal clears a read-only flag that would make Save fail.
            // Exceptions here are not caught locally and end the whole run in MergeAllFiles.
            File.SetAttributes(configFilePath, FileAttributes.Normal);
            newConfigFileDocument.Save(configFilePath);
            Logger.Debug(x => x.Message("Done saving {0}.", configFilePath));
        }

        /// <summary>
        /// Describes which element to carry over. The attribute name and value narrow the match
        /// only when both are non-empty.
        /// </summary>
        private class MergeInstruction
        {
            public string ElementName { get; set; }
            public string MatchingAttributeName { get; set; }
            public string MatchingAttributeValue { get; set; }
        }
    }
}
