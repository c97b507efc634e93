/*
 * Merges an upgrade's new XML configuration file with values kept from the previously installed
 * file, driven by a separate merge-instruction document. MergeConfigFileValues loads all three
 * files, reads the mergeType entries whose file attribute matches the new file's name, and for
 * each one replaces the matching element in the new document with the corresponding element from
 * the old document. It then applies hard-coded fix-ups chosen by file name, clears the file's
 * attributes and saves the new document back to its own path. Load failures and per-instruction
 * failures are collected in an instance error list that is returned instead of thrown.
 */
using CYRETIX.Common.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl
{
    internal class ConfigurationFileMerger
    {
        #region Private Data Members

        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
        new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(
        MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Shared by every method that records a failure; it is never cleared, so a second call on
        /// the same instance also returns the errors of earlier calls.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        #endregion Private Data Members

        #region Public Methods

        /// <summary>
        /// Returns the accumulated error list; an empty list means no failure was recorded,
        /// including the case where no instruction matched and nothing was written.
        /// </summary>
        public List<IErrorDetail> MergeConfigFileValues(IFileWrapper configurationMergeFile,
                                                        IFileWrapper newConfigFile,
                                                        IFileWrapper oldConfigFile)
        {
            // All three loads run before the null check, so each unreadable file adds its own
            // "Failed to parse" entry.
            XDocument configurationMerge = GetXDocument(configurationMergeFile.FullName);
            XDocument newConfig = GetXDocument(newConfigFile.FullName);
            XDocument oldConfig = GetXDocument(oldConfigFile.FullName);

            // If any document failed to load, no merge happens and the new file is left as it was
            // on disk.
            if (configurationMerge == null || newConfig == null || oldConfig == null)
            {
                return m_ErrorDetails;
            }

            // Instructions are matched on the bare file name, not the full path.
            MergeInstruction[] instructions = GetMergeInstructions(newConfigFile.FileName,configurationMerge).ToArray();
            // With no instruction for this file, the custom fix-ups are skipped and the file is
            // not re-saved.
            if (!instructions.Any())
            {
                return m_ErrorDetails;
            }

            foreach (MergeInstruction instruction in instructions)
            {
                // Instructions run in document order against the same in-memory new document, so a
                // later instruction sees elements already replaced by an earlier one.
                ProcessMergeInstruction(instruction, newConfig, oldConfig);
            }

            // Runs after the generic merge so the fix-ups act on values copied from the old file,
            // e.g. a 9099 port carried over from the old config is rewritten afterwards.
            ProcessCustomFileMerging(newConfig, newConfigFile);

            Logger.Debug(x => x.Message("Setting File attributes on file: [{0}]", newConfigFile.FullName));
            // Attributes are reset to Normal, which clears read-only, so the following Save can
            // overwrite the file.
            File.SetAttributes(newConfigFile.FullName, FileAttributes.Normal);

            Logger.Debug(x => x.Message("Saving file: [{0}]", newConfigFile.FullName));
            newConfig.Save(newConfigFile.FullName);

            Logger.Debug(x => x.Message("Finished saving file: [{0}]", newConfigFile.FullName));


            return m_ErrorDetails;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The two checks are independent, case-insensitive, whole-name comparisons; any other file
        /// name gets no custom processing.
        /// </summary>
        private void ProcessCustomFileMerging(XDocument newDocument, IFileWrapper configFile)
        {
            if (configFile.FileName.Equals("CYRETIX.Sequoia.Gateways.Cns.exe.config",
                                          StringComparison.InvariantCultureIgnoreCase))
            {
                MergeCnsGatewayConfig(newDocument);
            }
            if (configFile.FileName.Equals("CYRETIX.Sequoia.ClientUpdateService.exe.config",
                                          StringComparison.InvariantCultureIgnoreCase))
            {
                UpdateClientUpdateServiceConfig(newDocument);
            }
        }

        private void UpdateClientUpdateServiceConfig(XDocument newDocument)
        {
            Logger.Debug(
                x => x.Message("Checking file CYRETIX.Sequoia.ClientUpdateService.exe.config to ensure correct port is used"));

            ReplaceEndpointPortValue(newDocument,
                                        "CYRETIX.Sequoia.UpdateLauncherService.UpdateLauncherService",
                                        "9099","9129");

            ReplaceEndpointPortValue(newDocument,
                                        "CYRETIX.Sequoia.ClientDownloadService.ClientDownloadService",
                                        "9099", "9130");
        }

        /// <summary>
        /// Finds the first "address" attribute on an "endpoint" child of a "service" element that
        /// has any attribute (not necessarily one called name) whose value equals
        /// serviceNameAttributeValue, comparing ordinally and case-sensitively. Only that first
        /// address is changed; String.Replace rewrites every occurrence of oldPortSetting within
        /// it.
        /// </summary>
        private void ReplaceEndpointPortValue(XDocument newDocument, string serviceNameAttributeValue, string oldPortSetting, string newPortSetting)
        {
            //Finds elements with an attribute name that has a value of serviceNameAttributeValue

            XAttribute addressAttrib = newDocument.Descendants().SelectMany(serviceElement => serviceElement.Attributes(),
                                              (serviceElement, nameAttrib) => new
                                              {
                                                  serviceElement = serviceElement,
                                                  nameAttrib = nameAttrib
                                              })
                                        .SelectMany(a => a.serviceElement.Elements(),
                                            (a, endpointElement) => new
                                            {
                                                tc = a,
                                                endpointElement = endpointElement
                                            })
                                        .SelectMany(a => a.endpointElement.Attributes(),
                                            (a, addressAttrib) => new
                                            {
                                                tf = a,
                                                addressAttrib = addressAttrib
                                            }
                                        ).Where(a => a.tf.tc.serviceElement.Name.LocalName.Equals("service") &&
                                                     a.tf.tc.nameAttrib.Value.Equals(serviceNameAttributeValue) &&
                                                     a.tf.endpointElement.Name.LocalName.Equals("endpoint") &&
                                                     a.addressAttrib.Name.LocalName.Equals("address"))
                                        .Select(a => a.addressAttrib)
                                        .FirstOrDefault();

            // Contains is a plain substring test, so the old port string is found anywhere in the
            // address text.
            if (addressAttrib != null && addressAttrib.Value.Contains(oldPortSetting))
            {
                Logger.Debug(x =>
                    x.Message("Replacing port {0} with {1} for service endpoint {2}",
                                oldPortSetting, newPortSetting, serviceNameAttributeValue));
                string value = addressAttrib.Value.Replace(oldPortSetting, newPortSetting);
                addressAttrib.Value = value;
            }
        }

        /// <summary>
        /// Ensures the gateway's settings section holds a useTlsProtocol setting; an existing one
        /// is never altered, and a missing one is added with the value False.
        /// </summary>
        private void MergeCnsGatewayConfig(XDocument newDocument)
        {
            Logger.Debug(x => x.Message("Processing CustomFileMerge for file [CYRETIX.Sequoia.Gateways.Cns.exe.config]"));

            Logger.Debug(x => x.Message("Retrieving settings element from CYRETIX.Sequoia.Gateways.Cns.exe.config file"));
            // Matches on local name only, so a namespaced element still counts; the first such
            // element in document order is used.
            XElement settingsElement = newDocument.Descendants()
                .Where(settingElement => settingElement.Name.LocalName.Equals("CYRETIX.Sequoia.Gateways.Cns.Properties.Settings")).FirstOrDefault();

            if (settingsElement == null)
            {
                Logger.Debug(x => x.Message("No CYRETIX.Sequoia.Gateways.Cns.Properties.Settings element was found in config file: [CYRETIX.Sequoia.Gateways.Cns.exe.config]"));
                return;
            }

            Logger.Debug(
                x =>
                x.Message("Retrieved settings element from CYRETIX.Sequoia.Gateways.Cns.exe.config file. Element as follows: [{0}]", settingsElement.ToString()));

            Logger.Debug(x =>
                x.Message("Retrieving Tls element from settings element in CYRETIX.Sequoia.Gateways.Cns.exe.config file"));

            // Only direct children of the settings element are searched for a setting whose name
            // attribute is useTlsProtocol.
            XElement tlsElement = settingsElement.Elements().SelectMany(element => element.Attributes(),
                                              (element, attrib) => new
                                              {
                                                  element = element,
                                                  attrib = attrib
                                              })
                                                     .Where(a =>
                                                            a.element.Name.LocalName.Equals("setting") &&
                                                            a.attrib.Name.LocalName.Equals("name") &&
                                                            a.attrib.Value.Equals("useTlsProtocol"))
                                                        .Select(a => a.element)
                                                     .FirstOrDefault();

            if (tlsElement != null)
            {
                Logger.Debug(x => x.Message("A Tls Element already exists. Returning"));
                return;
            }

            // The new element and its attributes are created with no namespace and are appended
            // after the existing settings.
            tlsElement = new XElement("setting",
                                      new XAttribute("name", "useTlsProtocol"),
                                      new XAttribute("serializeAs", "String"),
                                      new XElement("value", "False"));

            Logger.Debug(
                x =>
                x.Message("No Tls Element was found, therefore a Tls element has been constructed as follows: [{0}]",
                          tlsElement.ToString()));

            settingsElement.Add(tlsElement);

            Logger.Debug(
                x =>
                x.Message("The Tls Element has been added to the settings element. The settings element is now as follows: [{0}]",
                          settingsElement.ToString()));
        }

        /// <summary>
        /// Any exception from loading (missing file, bad XML, access denied) is logged, recorded
        /// with the file path, and turned into a null return that MergeConfigFileValues checks for.
        /// </summary>
        private XDocument GetXDocument(string documentFileName)
        {
            try
            {
                return XDocument.Load(documentFileName);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("document not loaded - an exception occured").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, String.Format("Failed to parse {0}", documentFileName)));
            }
            return null;
        }

        private IEnumerable<MergeInstruction> GetMergeInstructions(string fileName, XDocument configuration)
        {
            // Only mergeType children of a root element named mergeConfiguration are read; the
            // file name comparison is case-insensitive through ToUpper on both sides.
            IEnumerable<XElement> mergeTypes = configuration.Elements("mergeConfiguration").Elements("mergeType").Where(mergeType =>
                                                            mergeType.Attribute("file").Value.ToUpper() == fileName.ToUpper());
            var mergeInstructions = new List<MergeInstruction>();
            foreach (var mergeType in mergeTypes)
            {
                var mergeInstruction = new MergeInstruction
                {
                    FileName = mergeType.Attribute("file").Value,
                    ElementName = mergeType.Attribute("elementName").Value
                };

                // Matching attributes are optional: if either one is absent the exception is
                // swallowed and the instruction falls back to matching by element name alone,
                // because GetElementToMergeFromDocument treats a null or empty name or value that
                // way.
                try
                {
                    mergeInstruction.MatchingAttributeName = mergeType.Attribute("matchingAttributeName").Value;
                    mergeInstruction.MatchingAttributeValue = mergeType.Attribute("matchingAttributeValue").Value;
                }
                catch (Exception)
                {
                    Logger.Debug(x => x.Message("Unable to find attribute information for merge instruction pertaining to file '{0}'", mergeInstruction.FileName));
                }

                mergeInstructions.Add(mergeInstruction);
            }
            Logger.Debug(x=> x.Message("Found {0} matching entries for file '{1}' in configuration",mergeInstructions.Count(), fileName));
            // Returns a copy of the list as an array.
            return mergeInstructions.ToArray();
        }

        /// <summary>
        /// The old element is looked up first, so an element absent from the old file leaves the
        /// new one untouched; any exception is recorded and the loop in MergeConfigFileValues
        /// continues with the next instruction.
        /// </summary>
        private void ProcessMergeInstruction(MergeInstruction mergeInstruction, XDocument newDocument, XDocument oldDocument)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing merge on element '{0}'", mergeInstruction.ElementName));
                XElement oldElement = GetElementToMergeFromDocument(mergeInstruction, oldDocument);

                if (oldElement == null)
                {
                    Logger.Debug(x => x.Message("No element found in old document {0}", mergeInstruction.ElementName));
                    return;
                }

                XElement newElement = GetElementToMergeFromDocument(mergeInstruction, newDocument);

                if (newElement == null)
                {
                    Logger.Debug(x => x.Message("No element found in new document {0}", mergeInstruction.ElementName));
                    return;
                }

                Logger.Debug(x => x.Message("Processing merge on element '{0}' complete", mergeInstruction.ElementName));
                // The whole new element, children and attributes included, is replaced by the old
                // one, so anything the new version added inside that element is not kept.
                newElement.ReplaceWith(oldElement);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Exception occured copying element content from old document to the new document:\r\n" + ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error,
                                                   "Exception occured copying element content from old document to the new document. Check log files for details."));
            }
        }

        /// <summary>
        /// Returns the first descendant in document order whose local name equals ElementName and,
        /// when both matching fields are set, whose attribute of that name has exactly the given
        /// value; returns null when nothing matches.
        /// </summary>
        private XElement GetElementToMergeFromDocument(MergeInstruction mergeInstruction, XDocument xDocument)
        {
            if (string.IsNullOrEmpty(mergeInstruction.MatchingAttributeName) ||
                string.IsNullOrEmpty(mergeInstruction.MatchingAttributeValue))
            {
                return xDocument.Descendants().Where(x => x.Name.LocalName == mergeInstruction.ElementName)
                                .DefaultIfEmpty(null)
                                .FirstOrDefault();
            }

            return xDocument.Descendants()
                            .Where(x =>
                                   x.Name.LocalName == mergeInstruction.ElementName &&
                                   x.HasAttributes &&
                                   x.Attributes().Any(y => y.Name.LocalName == mergeInstruction.MatchingAttributeName) &&
                                   x.Attribute(mergeInstruction.MatchingAttributeName).Value == mergeInstruction.MatchingAttributeValue)
                            .DefaultIfEmpty(null)
                            .FirstOrDefault();
        }

        #endregion Private Methods

        #region Private Types

        /// <summary>
        /// One mergeType entry from the instruction file; when MatchingAttributeName or
        /// MatchingAttributeValue is null or empty, the target element is identified by its local
        /// name alone.
        /// </summary>
        private class MergeInstruction
        {
            #region Public Properties

            public string ElementName { get; set; }

            public string FileName { get; set; }

            public string MatchingAttributeName { get; set; }

            public string MatchingAttributeValue { get; set; }

            #endregion Public Properties
        }

        #endregion Private Types
    }
}
