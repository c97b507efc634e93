/*
 * Carries configuration values from previously installed config files into new ones during
 * installation. Two service-specific entry points take a source config and push its
 * connectionStrings section, rdbKey elements or selected settings sections into matching files
 * under the installation directory, skipping files beneath the installer's own path.
 * MergeConfigFileValues instead reads mergeType instructions from a merge file, replaces each
 * matched element of the new file with the one from the old file, applies one file-specific
 * addition, and saves. Each write clears the file's attributes, saves the XDocument, then strips
 * empty xmlns="" declarations from the saved text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl;
using System.Xml.Linq;


namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl
{


    internal class LegacyConfigurationFileMerger
    {
        /// <summary>
        /// Error list used only by the MergeConfigFileValues path. It is cleared at the start of
        /// each call and returned itself rather than copied, so a list held from an earlier call is
        /// emptied by the next call.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails =new List<IErrorDetail>();
        /// <summary>
        /// GetCurrentMethod inside a static field initializer yields the type's static constructor,
        /// so DeclaringType resolves to this class for the logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);


        #region [Public Functions]

        /// <summary>
        /// Returns an empty list on success, or when the file is null or absent. Any exception from
        /// loading, merging or saving becomes a single generic error entry, with the details
        /// written to the debug log.
        /// </summary>
        public List<IErrorDetail> MergeDataRepositoryServiceConfiguration(IDirectoryWrapper installationDirectory, IFileWrapper dataRepositoryServiceConfiguration, string installerPath)
        {
            var errorList = new List<IErrorDetail>();

            try
            {
                if (dataRepositoryServiceConfiguration == null || dataRepositoryServiceConfiguration.Exists == false)
                {
                    return errorList;
                }

                XDocument drsDocument = GetXDocument(dataRepositoryServiceConfiguration.FullName);

               
                // Connection strings and the rdbKey entries merged inside that method are written
                // before the service settings. Each step loads, edits and saves its own target
                // files, so a failure in a later step leaves the earlier files already saved.
                MergeConnectionStrings(installationDirectory, drsDocument, installerPath);
                MergeApplicationSettings(installationDirectory, drsDocument, installerPath);

                return errorList;
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Exception occured copying element content from old document to the new document").Exception(ex));
                errorList.Add(new ErrorDetail(InstallStateEnum.Error, "Exception occured copying element content from old document to the new document. Check log files for details."));
                return errorList;
            }
        }

        /// <summary>
        /// Same contract as the data repository merge, but only the rdbKey element named
        /// SequoiaDataWarehouse is pushed, and only into FensaFen.config files.
        /// </summary>
        public List<IErrorDetail> MergeDataWarehouseServiceConfiguration(IDirectoryWrapper installationDirectory, IFileWrapper dataWarehouseServiceConfiguration, string installerPath)
        {
            var errorList = new List<IErrorDetail>();

            try
            {
                if (dataWarehouseServiceConfiguration == null || dataWarehouseServiceConfiguration.Exists == false)
                {
                    return errorList;
                }

                XDocument dwsDocument = GetXDocument(dataWarehouseServiceConfiguration.FullName);

                MergeFensafenElements(installationDirectory, dwsDocument, "SequoiaDataWarehouse", "FensaFen.config", installerPath);

                return errorList;
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Exception occured copying element content from old document to the new document").Exception(ex));
                errorList.Add(new ErrorDetail(InstallStateEnum.Error, "Exception occured copying element content from old document to the new document. Check log files for details."));
                return errorList;
            }
        }


        

        /// <summary>
        /// Returns without writing anything when any of the three files fails to load, or when the
        /// merge file has no mergeType for this file name. Otherwise the new file is rewritten even
        /// if no instruction matched an element.
        /// </summary>
        public List<IErrorDetail> MergeConfigFileValues(IFileWrapper configurationMergeFile, IFileWrapper newConfigFile, IFileWrapper oldConfigFile)
        {
            m_ErrorDetails.Clear();

            XDocument mergeDocument = GetXDocument(configurationMergeFile.FullName);
            XDocument xdocNew = GetXDocument(newConfigFile.FullName);
            XDocument xdocOld = GetXDocument(oldConfigFile.FullName);

            if (mergeDocument == null || xdocNew == null || xdocOld == null) return m_ErrorDetails;
           

            // Matching is exact, case-sensitive equality between the mergeType file attribute and
            // the new file's name, so "app.exe.config" does not match "App.exe.config".
            MergeInstruction[] mergeDirective = GetMergeInstructions(newConfigFile.FileName, mergeDocument).ToArray();
            if (!mergeDirective.Any()) return m_ErrorDetails;

            // Each instruction is applied in turn to the same in-memory new document. A failing
            // instruction records an error in m_ErrorDetails and the loop continues with the next
            // one.
            foreach (MergeInstruction mergeInstruction in mergeDirective) ProcessMergeInstruction(mergeInstruction, xdocNew, xdocOld);

            ProcessCustomFileMerging(xdocNew, newConfigFile);

            // Clearing the attributes first lets Save overwrite a file marked read-only. The
            // namespace cleanup then rewrites the saved text, so it has to run after Save.
            File.SetAttributes(newConfigFile.FullName, FileAttributes.Normal);
            xdocNew.Save(newConfigFile.FullName);

            CleanupNamespace(newConfigFile);

            return m_ErrorDetails;
        }

        /// <summary>
        /// Applies additions tied to a specific file name, compared case-insensitively. Any other
        /// file passes through unchanged.
        /// </summary>
        private void ProcessCustomFileMerging(XDocument newDocument, IFileWrapper configFile)
        {

            if (configFile.FileName.Equals("CYRETIX.Sequoia.Gateways.Cns.exe.config", StringComparison.InvariantCultureIgnoreCase))
            {
                MergeCnsGatewayConfig(newDocument);
            }
        }

        /// <summary>
        /// Ensures the Cns gateway settings section contains a useTlsProtocol setting. If a setting
        /// child with name="useTlsProtocol" already exists it is left as it is; otherwise one with
        /// serializeAs="String" and value False is appended, so repeated runs add it only once. A
        /// document without the settings section is left untouched.
        /// </summary>
        private void MergeCnsGatewayConfig(XDocument newDocument)
        {
            Logger.Debug(x => x.Message("Processing CustomFileMerge for file [CYRETIX.Sequoia.Gateways.Cns.exe.config]"));
            Logger.Debug(x => x.Message("Retrieving settings element from CYRETIX.Sequoia.Gateways.Cns.exe.config file"));
            var settingsElement = (from settingElement in newDocument.Descendants()
                                   where settingElement.Name.LocalName.Equals(
                                       "CYRETIX.Sequoia.Gateways.Cns.Properties.Settings")
                                   select settingElement).FirstOrDefault();
            if(settingsElement == null)
            { 
                Logger.Debug(x => x.Message("No CYRETIX.Sequoia.Gateways.Cns.Properties.Settings element was found in config file: [CYRETIX.Sequoia.Gateways.Cns.exe.config]"));
                return;
            }
            Logger.Debug(x => x.Message($"Retrieved settings element from CYRETIX.Sequoia.Gateways.Cns.exe.config file. Element as follows: [{settingsElement}]"));
            Logger.Debug(x => x.Message("Retrieving Tls element from settings element in CYRETIX.Sequoia.Gateways.Cns.exe.config file"));
            var tlsElement = (from element in settingsElement.Elements()
                              from a in element.Attributes().Select(attrib => new { element, attrib })
                              where a.element.Name.LocalName.Equals("setting")
                                    && a.attrib.Name.LocalName.Equals("name")
                                    && a.attrib.Value.Equals("useTlsProtocol")
                              select a.element).FirstOrDefault();

            if (tlsElement != null)
            {
                Logger.Debug(x => x.Message("A Tls Element already exists. Returning"));
                return;
            }
            // The new elements have no namespace. If the settings element sits in a default
            // namespace, they serialize with xmlns="", which CleanupNamespace later removes.
            tlsElement = new XElement("setting", new XAttribute("name", "useTlsProtocol"),
                new XAttribute("serializeAs", "String"), new XElement("value", "False"));
            Logger.Debug(x => x.Message($"No Tls Element was found, therefore a Tls element has been constructed as follows: [{tlsElement}]"));
            settingsElement.Add(tlsElement);
            Logger.Debug(x => x.Message($"The Tls Element has been added to the settings element. The settings element is now as follows: [{settingsElement}]"));
        }

        #endregion [Public Functions]

        #region [Functions]

        /// <summary>
        /// Works on the saved text, not the XML tree: every literal xmlns="" is removed, so
        /// &lt;value xmlns=""&gt;x&lt;/value&gt; becomes &lt;value&gt;x&lt;/value&gt;. A file that
        /// does not exist is ignored.
        /// </summary>
        private void CleanupNamespace(IFileWrapper filename)
        {
            if (filename.Exists)
            {
                string content = filename.ReadAllText();
                content = Regex.Replace(content, @"xmlns=""""", "");
                filename.WriteAllText(content);
            }
        }


        /// <summary>
        /// Replaces the first connectionStrings element of each ConnectionStrings.config under the
        /// installation directory with the one from the source document. The rdbKey merges at the
        /// end run whether or not the source has connectionStrings.
        /// </summary>
        private void MergeConnectionStrings(IDirectoryWrapper installationDirectory, XDocument drsDocument, string installerPath)
        {
            XElement drsConnectionStringElement = (from x in drsDocument.Descendants("connectionStrings")
                                                   select x).FirstOrDefault();

            if (drsConnectionStringElement != null)
            {

            foreach (var fileWrapper in installationDirectory.GetFiles("ConnectionStrings.config", SearchOption.AllDirectories))
            {
                // Case-insensitive prefix test on the full path. With installerPath C:\App\Setup,
                // the file c:\app\setup\x\ConnectionStrings.config is skipped, so the installer's
                // own copies are not rewritten.
                if (fileWrapper.FullName.ToUpper().StartsWith(installerPath.ToUpper())) continue;

                XDocument targetDocument = GetXDocument(fileWrapper.FullName);

                XElement targetCsElement = (from x in targetDocument.Descendants("connectionStrings")
                    select x).FirstOrDefault();

                if (targetCsElement == null) continue;

                // The source element already has a parent, so LINQ to XML inserts a copy. The
                // source document stays intact, and the same element can be reused for every
                // target file in the loop.
                targetCsElement.ReplaceWith(drsConnectionStringElement);


                File.SetAttributes(fileWrapper.FullName, FileAttributes.Normal);
                targetDocument.Save(fileWrapper.FullName);

                CleanupNamespace(fileWrapper);
            }

            }


                // The rdbKey named default goes into both FensaFen.config and FensaFen.ibconfig
                // files.
                MergeFensafenElements(installationDirectory, drsDocument, "default", "FensaFen.config", installerPath);
            MergeFensafenElements(installationDirectory, drsDocument, "default", "FensaFen.ibconfig", installerPath);
        }


        
        /// <summary>
        /// For each destinationFileName file outside the installer path, replaces the first rdbKey
        /// whose name attribute equals rdbKeyName with a copy of the source's element. Nothing
        /// happens when the source lacks that key, and target files without it are not saved.
        /// </summary>
        private void MergeFensafenElements(IDirectoryWrapper installationDirectory, XDocument sourceConfigDocument,string rdbKeyName, string destinationFileName, string installerPath)
        {

            var sourceElement = GetMatchingElement(sourceConfigDocument,"rdbKey","name",rdbKeyName);
            if (sourceElement == null) return;


            foreach (var fileWrapper in installationDirectory.GetFiles(destinationFileName, SearchOption.AllDirectories))
            {
                 if (fileWrapper.FullName.ToUpper().StartsWith(installerPath.ToUpper())) continue;

                XDocument targetDocument = GetXDocument(fileWrapper.FullName);

                XElement targetElement = GetMatchingElement(targetDocument,"rdbKey","name",rdbKeyName);
                if (targetElement == null) continue;

                targetElement.ReplaceWith(sourceElement);

                File.SetAttributes(fileWrapper.FullName, FileAttributes.Normal);
                targetDocument.Save(fileWrapper.FullName);

                CleanupNamespace(fileWrapper);
            }
        }

        /// <summary>
        /// Returns the first element in document order whose local name is elementName and which
        /// has an attribute with local name attributeName and exactly (case-sensitively) the given
        /// value, or null. Namespaces on both the element and the attribute are ignored.
        /// </summary>
        private XElement GetMatchingElement(XDocument parent, string elementName, string attributeName, string attributeValue)
        {

                XElement matchingElement = (from element in parent.Descendants()
                                   from a in element.Attributes().Select(attrib => new { element, attrib })
                                   where a.element.Name.LocalName.Equals(elementName)
                                   && a.attrib.Name.LocalName.Equals(attributeName)
                                   && (a.attrib.Value == attributeValue)
                                   select a.element).FirstOrDefault();

                return matchingElement;

        }

        /// <summary>
        /// Pushes specific settings sections from the source document into the customs tariff and
        /// document store service config files.
        /// </summary>
        private void MergeApplicationSettings(IDirectoryWrapper installationDirectory, XDocument drsDocument, string installerPath)
        {
            MergeCustomsTariffServiceSettings(installationDirectory, drsDocument, installerPath);
            MergeDocumentStoreServiceSettings(installationDirectory, drsDocument, installerPath);

        }

        /// <summary>
        /// Only the first DocumentStoreService config found outside the installer path is updated.
        /// It is saved even when ReplaceElement found nothing to replace.
        /// </summary>
        private void MergeDocumentStoreServiceSettings(IDirectoryWrapper installationDirectory, XDocument drsDocument, string installerPath)
        {

            
            IFileWrapper docStoreConfigFile = installationDirectory.GetFiles("CYRETIX.Sequoia.DocumentStoreService.exe.config", SearchOption.AllDirectories).FirstOrDefault(x => x.FullName.ToUpper().StartsWith(installerPath.ToUpper()) == false);
            if (docStoreConfigFile == null) return;

            XDocument dsDocument = GetXDocument(docStoreConfigFile.FullName);

            ReplaceElement(drsDocument, dsDocument, "CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Properties.Settings");
            

            File.SetAttributes(docStoreConfigFile.FullName, FileAttributes.Normal);
            dsDocument.Save(docStoreConfigFile.FullName);

            CleanupNamespace(docStoreConfigFile);
        }


        /// <summary>
        /// Copies two settings sections into the first CustomsTariffService config found outside
        /// the installer path. Each ReplaceElement call is independent, so one section can be
        /// copied while the other is missing.
        /// </summary>
        private void MergeCustomsTariffServiceSettings(IDirectoryWrapper installationDirectory, XDocument drsDocument, string installerPath)
        {

            IFileWrapper ctsConfigFile = installationDirectory.GetFiles("CYRETIX.Sequoia.CustomsTariffService.exe.config", SearchOption.AllDirectories).FirstOrDefault(x => x.FullName.ToUpper().StartsWith(installerPath.ToUpper())==false);
            if (ctsConfigFile == null) return;

            XDocument ctsDocument = GetXDocument(ctsConfigFile.FullName);

            ReplaceElement(drsDocument, ctsDocument, "CYRETIX.Sequoia.DataProviders.CustomsTariff.Properties.Settings");
            ReplaceElement(drsDocument, ctsDocument, "CYRETIX.Sequoia.Tariff.Common.Properties.Settings");

            File.SetAttributes(ctsConfigFile.FullName, FileAttributes.Normal);
            ctsDocument.Save(ctsConfigFile.FullName);

            CleanupNamespace(ctsConfigFile);
        }

        /// <summary>
        /// Replaces the target's first element with the given name by a copy of the source's first
        /// one; if either side lacks it, the target is untouched. Descendants(string) matches the
        /// full name with no namespace, unlike the local-name searches elsewhere.
        /// </summary>
        private void ReplaceElement(XDocument sourceDocument, XDocument targetDocument, string elementName)
        {
            XElement sourceElement = (from x in sourceDocument.Descendants(elementName)
                                                   select x).FirstOrDefault();

            if (sourceElement == null) return;

            XElement targetElement = (from x in targetDocument.Descendants(elementName)
                select x).FirstOrDefault();

            if (targetElement == null) return;
            targetElement.ReplaceWith(sourceElement);
        }

        /// <summary>
        /// Load XmlDocument
        /// </summary>
        private XDocument GetXDocument(string documentFileName)
        {
            // Any load or parse failure is logged at debug level and turned into a null return, so
            // failures reach callers only as a null document.
            try
            {
                var document = XDocument.Load(documentFileName);
                Logger.Debug(x=>x.Message($"Loaded document '{documentFileName}' as an XDocument"));
                return document;

            }
            catch (Exception ex)
            {
                Logger.Debug(x=>x.Message("document not loaded - an exception occured: " + ex));
            }
            return null;
        }

        /// <summary>
        /// Loads instructions from the mergeTypes declared in the XDocument for a given filename
        /// </summary>
        /// <param name="fileName">The file name to apply a merge for</param>
        /// <param name="configuration">The configuration doc to load instructions from</param>
        /// <returns></returns>
        private IEnumerable<MergeInstruction> GetMergeInstructions(string fileName, XDocument configuration)
        {

            // The merge document's root must be mergeConfiguration, with each mergeType child
            // naming the file it applies to in its file attribute.
            IEnumerable<XElement> fileInstructions = configuration.Elements("mergeConfiguration").Elements("mergeType").Where(mergeType => mergeType.Attribute("file").Value == fileName);
            
            List<MergeInstruction> mergeInstructions = new List<MergeInstruction>();
            foreach (var mergeType in fileInstructions)
            {
                MergeInstruction mergeInstruction = new MergeInstruction
                {
                    FileName = mergeType.Attribute("file").Value,
                    ElementName = mergeType.Attribute("elementName").Value
                };
                // A missing matchingAttributeName or matchingAttributeValue makes .Value throw on
                // a null attribute. The exception is logged and the instruction is kept, falling
                // back to a match by element name only. If only the value is missing, the name
                // stays set but the value is null, which still selects the name-only match.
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

            Logger.Debug(x => x.Message($"Found {mergeInstructions.Count()} matching entries for file '{fileName}' in configuration"));
            return mergeInstructions.ToArray();
        }


        /// <summary>
        /// Processes a merge instruction against two files - the new document, and the old document.
        /// </summary>
        /// <param name="mergeInstruction">The instruction that defines how to perform the merge</param>
        /// <param name="newDocument">Document with the new file</param>
        /// <param name="oldDocument">Document with the old (existing) file</param>
        private void ProcessMergeInstruction(MergeInstruction mergeInstruction, XDocument newDocument, XDocument oldDocument)
        {
            // The old document is searched first. When the element is missing from the old file,
            // the new file keeps its shipped default; when it is missing from the new file,
            // nothing is added.
            try
            {
                Logger.Debug(x => x.Message($"Processing merge on element '{mergeInstruction.ElementName}'"));


                XElement sectionToInsert = GetElementToMergeFromDocument(mergeInstruction, oldDocument);
                if (sectionToInsert== null)
                {
                    Logger.Debug(x=>x.Message("No element found in old document {0}",mergeInstruction.ElementName));
                    return;
                }
                
                XElement replacementSection = GetElementToMergeFromDocument(mergeInstruction, newDocument);
                if (replacementSection == null)
                {
                    Logger.Debug(x => x.Message("No element found in new document {0}", mergeInstruction.ElementName));
                    return;
                }

                // Because sectionToInsert belongs to the old document, ReplaceWith inserts a copy
                // and leaves the old document unchanged.
                replacementSection.ReplaceWith(sectionToInsert);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Exception occured copying element content from old document to the new document:/r/n" + ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Exception occured copying element content from old document to the new document. Check log files for details."));
            }
        }

        /// <summary>
        /// Retrieves the element you are wishing to merge from the supplied Xml document
        /// </summary>
        /// <param name="mergeInstruction">Object containing the parameters on how to locate the element</param>
        /// <param name="xDocument">Xml document to retrieve the element from</param>
        /// <returns>Mathcing XElement from document </returns>
        private XElement GetElementToMergeFromDocument(MergeInstruction mergeInstruction, XDocument xDocument)
        {
            // With no matching attribute, the search picks the first element in document order
            // with that local name. For example, ElementName "appSettings" takes the first
            // appSettings wherever it is nested.
            if (string.IsNullOrEmpty(mergeInstruction.MatchingAttributeName) || string.IsNullOrEmpty(mergeInstruction.MatchingAttributeValue))
            {
                return
                    xDocument.Descendants()
                        .Where(x => x.Name.LocalName == mergeInstruction.ElementName).DefaultIfEmpty(null)
                        .FirstOrDefault();
            }
            // The element name is compared by local name, but the attribute value is read through
            // Attribute(name), which looks for the attribute without a namespace.
            return
                    xDocument.Descendants()
                        .Where(
                            x =>
                                x.Name.LocalName == mergeInstruction.ElementName
                                && x.HasAttributes
                                && x.Attributes().Any(y => y.Name.LocalName == mergeInstruction.MatchingAttributeName)
                                && x.Attribute(mergeInstruction.MatchingAttributeName).Value ==
                                mergeInstruction.MatchingAttributeValue)
                        .DefaultIfEmpty(null)
                        .FirstOrDefault();
        }

        #endregion [Functions]

        #region [Embedded Classes]

        /// <summary>
        /// Merge Instruction class used to hold information about how to perform the merge on a specific node
        /// </summary>
        private class MergeInstruction
        {
            /// <summary>
            /// File containig the element to merge
            /// </summary>
            public string FileName { get; set; }

            /// <summary>
            /// Element containing the element to merge
            /// </summary>
            public string ElementName { get; set; }

            /// <summary>
            /// Name of an attribute on the element to merge to identify
            /// </summary>
            public string MatchingAttributeName { get; set; }

            /// <summary>
            /// Value of the attribute on the element to merge to identify.  MatchingAttributeName must also be set for this value to be checked.  If both are set,
            /// then both must be true for the merge to occur.
            /// </summary>
            public string MatchingAttributeValue { get; set; }

        }

        #endregion [Embedded Classes]
    }
}
