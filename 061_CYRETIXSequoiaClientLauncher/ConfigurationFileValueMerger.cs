/*
 * Restores chosen XML elements from ".bak" copies of .config and .xml files into the current
 * files, following instructions in ClientConfigurationMerge.xml beside the executing assembly.
 * MergeConfigurationFiles scans a directory and pairs each file with its backup. MergeValues then
 * loads both, looks up the mergeType entries for that file name, and replaces each matched element
 * in the current document with its counterpart from the backup. It saves the file and deletes the
 * backup. MergeConfigurationFile separately folds mergeType entries from an older instructions
 * file into a newer one. Failures to load, merge or delete are logged and swallowed, so one bad
 * file or instruction does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Launcher
{
    internal class ConfigurationFileValueMerger
    {
        /// <summary>
        /// Static logger shared by every method here; errors are logged through it rather than
        /// rethrown, except those from saving in MergeValues.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Because this name also matches "*.xml", the scan skips it by name so the instructions
        /// file is never merged with itself.
        /// </summary>
        internal const string ConfigurationFile = "ClientConfigurationMerge.xml";

        public void MergeConfigurationFiles(string path)
        {
            // Loaded once per call. If it fails to load, this is null, each MergeValues call
            // returns early, and every backup stays in place.
            var configurationFileMergeData = GetXDocument(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ConfigurationFile));
            var filesToMerge = new[] { "*.config", "*.xml" };
            foreach (var fileSearch in filesToMerge)
            {
                // Only the top level of path is searched, not subdirectories.
                var files = Directory.GetFiles(path, fileSearch);
                foreach (var configFile in files)
                {
                    Logger.Debug(x => x.Message("Processing file: {0}", configFile));

                    if (Path.GetFileName(configFile).Equals(ConfigurationFile, StringComparison.CurrentCultureIgnoreCase))
                        continue;

                    // Only files with a sibling backup are merged; for example, "App.exe.config"
                    // pairs with "App.exe.config.bak".
                    var backupFile = configFile + ".bak";
                    if (File.Exists(backupFile))
                    {
                        Logger.Debug("Merging backup file: " + configFile);
                        MergeValues(configFile, backupFile, configurationFileMergeData);
                    }
                }
            }
        }

        private void MergeValues(string fileToMerge, string oldFile, XDocument configuration)
        {
            var newFileDocument = GetXDocument(fileToMerge);
            var oldFileDocument = GetXDocument(oldFile);

            // If any document failed to load, nothing is written and the backup is kept.
            if (configuration == null || newFileDocument == null || oldFileDocument == null)
                return;

            var mergeInstructions = GetMergeInstructions(Path.GetFileName(fileToMerge), configuration).ToArray();
            // With no instructions for this file name, the backup has nothing to contribute, so it
            // is simply removed.
            if (!mergeInstructions.Any())
            {
                SafeDeleteFile(oldFile);
                return;
            }

            foreach (var mergeInstruction in mergeInstructions)
            {
                ProcessMergeInstruction(mergeInstruction, newFileDocument, oldFileDocument);
            }
            // Clears read-only and other attributes so Save can overwrite the file.
            File.SetAttributes(fileToMerge, FileAttributes.Normal);
            newFileDocument.Save(fileToMerge);
            // The backup is deleted only after a successful save; if Save throws, the exception
            // leaves this method and the backup stays.
            SafeDeleteFile(oldFile);
        }

        /// <summary>
        /// Instructions are independent: a missing element on either side skips this one, and
        /// exceptions are logged, so the remaining instructions still run.
        /// </summary>
        private static void ProcessMergeInstruction(MergeInstruction mergeInstruction, XDocument newDocument, XDocument oldDocument)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing merge on element '{0}'", mergeInstruction.ElementName));
                var oldElementToMerge = GetElementToMergeFromDocument(mergeInstruction, oldDocument);
                if (oldElementToMerge == null)
                {
                    Logger.Debug(x => x.Message("No element found in old document {0}", mergeInstruction.ElementName));
                    return;
                }
                var existingNewElement = GetElementToMergeFromDocument(mergeInstruction, newDocument);

                if (existingNewElement == null)
                {
                    Logger.Debug(x => x.Message("No element found in new document {0}", mergeInstruction.ElementName));
                    return;
                }

                // The backup's element already has a parent, so LINQ to XML inserts a copy and
                // leaves the old document unchanged. Only the first match in the new document is
                // replaced, along with its attributes and children.
                existingNewElement.ReplaceWith(oldElementToMerge);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occured copying element content from old document to the new document:\r\n")
                                  .Exception(ex));
            }
        }

        /// <summary>
        /// Returns the first descendant in document order whose local name equals ElementName,
        /// ignoring namespaces, or null if there is none.
        /// </summary>
        private static XElement GetElementToMergeFromDocument(MergeInstruction mergeInstruction, XDocument xDocument)
        {
            // Unless both the matching attribute name and value are set, the first element with
            // that name is taken, for example the first <appSettings>.
            if (string.IsNullOrEmpty(mergeInstruction.MatchingAttributeName) || string.IsNullOrEmpty(mergeInstruction.MatchingAttributeValue))
                return xDocument.Descendants().Where(x => x.Name.LocalName == mergeInstruction.ElementName).DefaultIfEmpty(null).FirstOrDefault();

            // Otherwise the element must also carry the attribute with exactly that value,
            // compared case-sensitively: name "add", attribute "key", value "Server" matches <add
            // key="Server"/> but not <add key="server"/>.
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
            }).DefaultIfEmpty(null).FirstOrDefault();
        }


        /// <summary>
        /// One parsed mergeType entry; the matching attribute fields stay null when the entry lacks
        /// them.
        /// </summary>
        private class MergeInstruction
        {
            public string FileName { get; set; }
            public string ElementName { get; set; }
            public string MatchingAttributeName { get; set; }
            public string MatchingAttributeValue { get; set; }
        }

        private static XDocument GetXDocument(string documentFileName)
        {
            try
            {
                XDocument document;
                // DTDs are parsed, but with no resolver, external DTDs and entities are not
                // fetched.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
                using (var reader = XmlReader.Create(documentFileName, settings))
                    document = XDocument.Load(reader);
                Logger.Debug(x => x.Message("Loaded document '{0}' as an XDocument", documentFileName));

                return document;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("document not loaded - an exception occured")
                                   .Exception(ex));
            }
            // Null on any load failure; callers test for null instead of catching.
            return null;
        }

        /// <summary>
        /// Reads mergeType children of the root mergeConfiguration element whose file attribute
        /// equals the bare file name exactly, including case.
        /// </summary>
        private static IEnumerable<MergeInstruction> GetMergeInstructions(string fileName, XDocument configuration)
        {
            var mergeInstructions =
                configuration.Elements("mergeConfiguration")
                    .Elements("mergeType")
                    .Where(mergeType => mergeType.Attribute("file").Value == fileName);

            var mergeInstructionObjects = new List<MergeInstruction>();
            foreach (var element in mergeInstructions)
            {
                var mergeInstruction = new MergeInstruction
                {
                    FileName = element.Attribute("file").Value,
                    ElementName = element.Attribute("elementName").Value
                };
                // Matching attributes are optional. If the name is present but the value is
                // missing, the name is kept, the value stays null, and the lookup falls back to
                // element name only.
                try
                {
                    mergeInstruction.MatchingAttributeName = element.Attribute("matchingAttributeName").Value;
                    mergeInstruction.MatchingAttributeValue = element.Attribute("matchingAttributeValue").Value;
                }
                catch (Exception)
                {
                    Logger.Debug(x => x.Message("Unable to find attribute information for merge instruction pertaining to file '{0}'", mergeInstruction.FileName));
                }
                mergeInstructionObjects.Add(mergeInstruction);
            }
            Logger.Debug(x => x.Message("Found {0} matching entries for file '{1}' in configuration"
                                                                , mergeInstructionObjects.Count()
                                                                , fileName));
            return mergeInstructionObjects.ToArray();
        }

        /// <summary>
        /// Adds to the new instructions file each mergeType from the old file that has no
        /// deep-equal twin in the new one, then saves over the new file. DeepEquals compares names,
        /// attributes in order, and content, so the same attributes in a different order count as a
        /// new entry.
        /// </summary>
        public static void MergeConfigurationFile(string newConfigurationFileName, string oldConfigurationFileName)
        {
            Logger.Debug(x => x.Message("Updating merge configuration file..."));

            var newDocument = GetXDocument(newConfigurationFileName);
            var oldDocument = GetXDocument(oldConfigurationFileName);

            if (newDocument == null || oldDocument == null)
            {
                if (newDocument == null)
                    Logger.Debug(x => x.Message("Unable to load '{0}' as an XDocument", newConfigurationFileName));
                if (oldDocument == null)
                    Logger.Debug(x => x.Message("Unable to load '{0}' as an XDocument", oldConfigurationFileName));
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("Documents loaded..."));
                var mergeTypes = oldDocument.Descendants("mergeType").Select(oldMergeInstruction => oldMergeInstruction);
                // Taken as a snapshot before any additions, so comparisons use only the new file's
                // original entries.
                var newMergeInstructions = newDocument.Descendants("mergeType").Select(newMergeInstruction => newMergeInstruction).ToArray();
                foreach (var mergeInstruction in mergeTypes)
                {
                    if (!newMergeInstructions.Any(newMergeInstruction => XNode.DeepEquals(newMergeInstruction, mergeInstruction)))
                    {
                        // The old element has a parent, so a copy is appended under the root. If
                        // the root is not mergeConfiguration, this throws, the error is logged
                        // below, and nothing is saved.
                        newDocument.Element("mergeConfiguration").Add(mergeInstruction);
                    }
                }

                newDocument.Save(newConfigurationFileName);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occured merging the configuration files: ")
                                  .Exception(ex));
            }
        }

        /// <summary>
        /// Clears attributes so read-only files can be deleted, and logs a failure instead of
        /// throwing.
        /// </summary>
        private static void SafeDeleteFile(string fileToDelete)
        {
            if (!File.Exists(fileToDelete))
                return;
            try
            {
                File.SetAttributes(fileToDelete, FileAttributes.Normal);
                File.Delete(fileToDelete);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Cannot delete '{0}': {1}", fileToDelete, ex.Message));
            }
        }
    }
}
