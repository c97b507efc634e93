/*
 * Keeps the worksheet Unity configuration file in step with the translator provider assembly that
 * sits in the same folder. ConfigureWorksheetTranslators parses the file into one XDocument, then
 * runs MaintainContainer once for each of five translator providers. Each run checks whether the
 * provider's assembly exists, and either inserts or updates its typeAlias and container
 * registration, or strips them. All five runs edit the same in-memory document, which is written
 * back to disk only after the last run returns. Any exception along the way is logged and reported
 * as a single Warn entry instead of being thrown.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Xml.Linq;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;

    public class WorksheetProvidersPopulator : IWorksheetProvidersPopulator
    {
        /// <summary>
        /// Static, so one logger is shared by every instance; the declaring type of the running
        /// method is this class, so log entries are keyed to it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used only to ask whether a translator assembly exists on disk, which decides between
        /// registering and removing that provider.
        /// </summary>
        private readonly IFileSystemFactory m_FileSystemFactory;

        public WorksheetProvidersPopulator(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        /// Each provider is described by seven constants that fill one ContainerInstruction. All
        /// five Assembly constants name the same file, so in practice one existence check decides
        /// for all five: they are either all registered or all removed.
        /// </summary>
        private const string XmlTranslatorAssembly = "CYRETIX.Sequoia.Worksheet.Translators.dll";
        private const string XmlTranslatorAlias = "WorksheetXml$Translator";
        private const string XmlTranslatorType = "CYRETIX.Sequoia.Worksheet.Translators.Providers.XmlWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string XmlTranslatorTypeName = "WorksheetXml";
        private const string XmlTranslatorTypeContract = "CYRETIX.Sequoia.Worksheet.Translators.Interface.IWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string XmlTranslatorTypeMapping = "WorksheetXml$Translator";
        /// <summary>
        /// An empty lifetime manager means no lifetime child is written. Every provider here uses
        /// an empty value, so their registrations end up with no lifetime element.
        /// </summary>
        private const string XmlTranslatorLifeTimeManager = "";

        private const string ImportExcelBiffTranslatorAssembly = "CYRETIX.Sequoia.Worksheet.Translators.dll";
        private const string ImportExcelBiffTranslatorAlias = "importExcelBiff$Translator";
        private const string ImportExcelBiffTranslatorType = "CYRETIX.Sequoia.Worksheet.Translators.Providers.ExcelBiffImportWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string ImportExcelBiffTranslatorTypeName = "importExcelBiff";
        private const string ImportExcelBiffTranslatorTypeContract = "CYRETIX.Sequoia.Worksheet.Translators.Interface.IWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string ImportExcelBiffTranslatorTypeMapping = "importExcelBiff$Translator";
        private const string ImportExcelBiffTranslatorLifeTimeManager = "";

        private const string ExportExcelBiffTranslatorAssembly = "CYRETIX.Sequoia.Worksheet.Translators.dll";
        private const string ExportExcelBiffTranslatorAlias = "exportExcelBiff$Translator";
        private const string ExportExcelBiffTranslatorType = "CYRETIX.Sequoia.Worksheet.Translators.Providers.ExcelBiffExportWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string ExportExcelBiffTranslatorTypeName = "exportExcelBiff";
        private const string ExportExcelBiffTranslatorTypeContract = "CYRETIX.Sequoia.Worksheet.Translators.Interface.IWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string ExportExcelBiffTranslatorTypeMapping = "exportExcelBiff$Translator";
        private const string ExportExcelBiffTranslatorLifeTimeManager = "";

        private const string ImportExcelXlsxTranslatorAssembly = "CYRETIX.Sequoia.Worksheet.Translators.dll";
        private const string ImportExcelXlsxTranslatorAlias = "importExcelXlsx$Translator";
        private const string ImportExcelXlsxTranslatorType = "CYRETIX.Sequoia.Worksheet.Translators.Providers.ExcelXlsxImportWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string ImportExcelXlsxTranslatorTypeName = "importExcelXlsx";
        private const string ImportExcelXlsxTranslatorTypeContract = "CYRETIX.Sequoia.Worksheet.Translators.Interface.IWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string ImportExcelXlsxTranslatorTypeMapping = "importExcelXlsx$Translator";
        private const string ImportExcelXlsxTranslatorLifeTimeManager = "";

        private const string ExportExcelXlsxTranslatorAssembly = "CYRETIX.Sequoia.Worksheet.Translators.dll";
        private const string ExportExcelXlsxTranslatorAlias = "exportExcelXlsx$Translator";
        private const string ExportExcelXlsxTranslatorType = "CYRETIX.Sequoia.Worksheet.Translators.Providers.ExcelXlsxExportWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string ExportExcelXlsxTranslatorTypeName = "exportExcelXlsx";
        private const string ExportExcelXlsxTranslatorTypeContract = "CYRETIX.Sequoia.Worksheet.Translators.Interface.IWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators";
        private const string ExportExcelXlsxTranslatorTypeMapping = "exportExcelXlsx$Translator";
        private const string ExportExcelXlsxTranslatorLifeTimeManager = "";

        /// <summary>
        /// Returns the problems met while updating the file. In the shown code only the catch block
        /// adds to the list, so it is either empty on success or holds one Warn entry.
        /// </summary>
        public IList<ErrorDetail> ConfigureWorksheetTranslators(IFileWrapper worksheetUnityFile)
        {
            IList<ErrorDetail> errors = new List<ErrorDetail>();

            try
            {
                Logger.Debug(() => "Starting ConfigureTranslatorProviders()");
                string unityFilePath = worksheetUnityFile.FullName;
                // Translator assemblies are looked for beside the Unity file. For example, a Unity
                // file at bin\worksheet.config makes the providers resolve to
                // bin\CYRETIX.Sequoia.Worksheet.Translators.dll.
                string worksheetBinFolderPath = PathWrapper.GetDirectoryName(unityFilePath);
                // The whole file is read as text and parsed once; malformed XML throws here and
                // goes straight to the catch, so nothing is saved.
                XDocument configurationFile = XDocument.Parse(worksheetUnityFile.ReadAllText());

                // The five calls share configurationFile and the errors list. Their order only
                // affects where newly created elements are appended among existing siblings.
                MaintainContainer(new ContainerInstruction
                {
                    FilePath = PathWrapper.Combine(worksheetBinFolderPath, XmlTranslatorAssembly),
                    ConfigurationFile = configurationFile,
                    TypeAlias = XmlTranslatorAlias,
                    Type = XmlTranslatorType,
                    ContainerType = XmlTranslatorTypeName,
                    ContainerTypeInterface = XmlTranslatorTypeContract,
                    ContainerTypeMapping = XmlTranslatorTypeMapping,
                    ContainerLifetimeManager = XmlTranslatorLifeTimeManager,
                    Errors = errors,
                });

                MaintainContainer(new ContainerInstruction
                {
                    FilePath = PathWrapper.Combine(worksheetBinFolderPath, ImportExcelBiffTranslatorAssembly),
                    ConfigurationFile = configurationFile,
                    TypeAlias = ImportExcelBiffTranslatorAlias,
                    Type = ImportExcelBiffTranslatorType,
                    ContainerType = ImportExcelBiffTranslatorTypeName,
                    ContainerTypeInterface = ImportExcelBiffTranslatorTypeContract,
                    ContainerTypeMapping = ImportExcelBiffTranslatorTypeMapping,
                    ContainerLifetimeManager = ImportExcelBiffTranslatorLifeTimeManager,
                    Errors = errors,
                });

                MaintainContainer(new ContainerInstruction
                {
                    FilePath = PathWrapper.Combine(worksheetBinFolderPath, ExportExcelBiffTranslatorAssembly),
                    ConfigurationFile = configurationFile,
                    TypeAlias = ExportExcelBiffTranslatorAlias,
                    Type = ExportExcelBiffTranslatorType,
                    ContainerType = ExportExcelBiffTranslatorTypeName,
                    ContainerTypeInterface = ExportExcelBiffTranslatorTypeContract,
                    ContainerTypeMapping = ExportExcelBiffTranslatorTypeMapping,
                    ContainerLifetimeManager = ExportExcelBiffTranslatorLifeTimeManager,
                    Errors = errors,
                });

                MaintainContainer(new ContainerInstruction
                {
                    FilePath = PathWrapper.Combine(worksheetBinFolderPath, ImportExcelXlsxTranslatorAssembly),
                    ConfigurationFile = configurationFile,
                    TypeAlias = ImportExcelXlsxTranslatorAlias,
                    Type = ImportExcelXlsxTranslatorType,
                    ContainerType = ImportExcelXlsxTranslatorTypeName,
                    ContainerTypeInterface = ImportExcelXlsxTranslatorTypeContract,
                    ContainerTypeMapping = ImportExcelXlsxTranslatorTypeMapping,
                    ContainerLifetimeManager = ImportExcelXlsxTranslatorLifeTimeManager,
                    Errors = errors,
                });

                MaintainContainer(new ContainerInstruction
                {
                    FilePath = PathWrapper.Combine(worksheetBinFolderPath, ExportExcelXlsxTranslatorAssembly),
                    ConfigurationFile = configurationFile,
                    TypeAlias = ExportExcelXlsxTranslatorAlias,
                    Type = ExportExcelXlsxTranslatorType,
                    ContainerType = ExportExcelXlsxTranslatorTypeName,
                    ContainerTypeInterface = ExportExcelXlsxTranslatorTypeContract,
                    ContainerTypeMapping = ExportExcelXlsxTranslatorTypeMapping,
                    ContainerLifetimeManager = ExportExcelXlsxTranslatorLifeTimeManager,
                    Errors = errors,
                });

                // Reached only when all five updates completed. An exception in any of them skips
                // this save, so the file on disk keeps its previous content.
                configurationFile.Save(unityFilePath);
            }
            catch (Exception ex)
            {
                // Logged at Debug level with the full exception, while the caller only receives a
                // generic message pointing to the log.
                Logger.Debug(x => x.Message("An Unexpected error occured whilst trying to Update worksheet translators.").Exception(ex));
                errors.Add(new ErrorDetail(InstallStateEnum.Warn, "An unexpected error occured, see error log for details"));
            }

            return errors;
        }

        /// <summary>
        /// Bundles one provider's values so MaintainContainer can take a single argument. The
        /// typeAlias values go to the typeAliases section, and the Container values go to the
        /// registration under the first container element.
        /// </summary>
        private class ContainerInstruction
        {
            public string FilePath { get; set; }
            public XDocument ConfigurationFile { get; set; }
            public string TypeAlias { get; set; }
            public string Type { get; set; }
            public string ContainerType { get; set; }
            public string ContainerTypeInterface { get; set; }
            public string ContainerTypeMapping { get; set; }
            public string ContainerLifetimeManager { get; set; }
            public IList<ErrorDetail> Errors { get; set; }
        }
    
        /// <summary>
        /// Chooses between upserting and removing one provider's entries, based only on whether
        /// FilePath exists. Both branches edit the shared document in place and save nothing
        /// themselves.
        /// </summary>
        private void MaintainContainer(ContainerInstruction containerInstruction)
        {
            Logger.Debug(x => x.Message("Starting to maintain DI container for {0}", containerInstruction.FilePath));

            // The root is treated as the unity element; the helpers search its descendants for
            // typeAliases and containers.
            XElement unityElement = containerInstruction.ConfigurationFile.Root;

            if (m_FileSystemFactory.GetFileWrapper(containerInstruction.FilePath).Exists)
            {
                Logger.Debug(() => "File found - inserting/updating");
                UpdateTypeAlias(
                    typeAlias: containerInstruction.TypeAlias,
                    type: containerInstruction.Type,
                    unityElement: unityElement);

                UpdateContainer(
                    containerType: containerInstruction.ContainerType,
                    containerTypeInterface: containerInstruction.ContainerTypeInterface,
                    containerTypeMapping: containerInstruction.ContainerTypeMapping,
                    containerLifetimeManager: containerInstruction.ContainerLifetimeManager,
                    unityElement: unityElement);
            }
            else
            {
                // When the assembly is absent, both the alias and the registration are removed.
                // The configuration then never names a provider whose assembly is missing from the
                // folder.
                Logger.Debug(() => "File not found - removing any configuration for this file");
                RemoveTypeAlias(
                    typeAlias: containerInstruction.TypeAlias,
                    unityElement: unityElement);

                RemoveContainer(
                    containerType: containerInstruction.ContainerType,
                    unityElement: unityElement);
            }

            Logger.Debug(x => x.Message("Finished maintaining DI container for {0}", containerInstruction.FilePath));
        }

        private static void UpdateContainer(string containerType, string containerTypeInterface, string containerTypeMapping, string containerLifetimeManager, XElement unityElement)
        {
            // First() throws InvalidOperationException if the document has no containers element
            // or no container inside it. Only the first container of the first containers element
            // is ever edited.
            var unityContainer = unityElement.Descendants("containers").First().Descendants("container").First();
            // Looks for a direct child of the container whose name equals containerType, or null
            // when none matches. Any child without a name attribute makes .Value throw, which ends
            // in the caller's catch.
            var unityContainersContainer = unityContainer.Elements().Where(entry => entry.Attribute("name").Value == containerType).DefaultIfEmpty(null).FirstOrDefault();

            if (unityContainersContainer == null)
            {
                // For example, the import BIFF provider yields a register element with name
                // importExcelBiff, type set to the IWorksheetTranslatorProvider contract, and
                // mapTo importExcelBiff$Translator.
                var register = new XElement("register",
                        new XAttribute("name", containerType),
                        new XAttribute("type", containerTypeInterface),
                        new XAttribute("mapTo", containerTypeMapping)
                        );

                if (!string.IsNullOrEmpty(containerLifetimeManager))
                {
                    register.Add(new XElement("lifetime", new XAttribute("type", containerLifetimeManager)));
                }

                unityContainer.Add(register);
            }
            else
            {
                // ReplaceAttributes drops every attribute already on the element, including any
                // extra ones, and leaves exactly name, type and mapTo.
                unityContainersContainer.ReplaceAttributes(
                        new XAttribute("name", containerType),
                        new XAttribute("type", containerTypeInterface),
                        new XAttribute("mapTo", containerTypeMapping)
                    );

                // Remove any children so only the latest configuration exists
                while (unityContainersContainer.Elements().Any())
                {
                    // Each pass removes the first child and then queries Elements() again, so the
                    // sequence is never changed while it is being enumerated.
                    unityContainersContainer.Elements().First().Remove();
                }

                // Same rule as for a new registration: a lifetime child is added back only when a
                // lifetime manager is given.
                if (!string.IsNullOrEmpty(containerLifetimeManager))
                {
                    unityContainersContainer.Add(new XElement("lifetime", new XAttribute("type", containerLifetimeManager)));
                }
            }
        }

        /// <summary>
        /// Removes every typeAlias entry whose alias matches exactly, so duplicates are all
        /// cleared. The loop re-queries after each removal instead of deleting during enumeration.
        /// </summary>
        private static void RemoveTypeAlias(string typeAlias, XElement unityElement)
        {
            var unityTypeAliasses = unityElement.Descendants("typeAliases").First();

            // First() above throws if there is no typeAliases element. Any child lacking an alias
            // attribute makes .Value throw here.
            while (unityTypeAliasses.Elements().Any(x => x.Attribute("alias").Value == typeAlias))
            {
                unityTypeAliasses.Elements().First(x => x.Attribute("alias").Value == typeAlias).Remove();
            }
        }

        private static void RemoveContainer(string containerType, XElement unityElement)
        {
            // Holds the first container element under the first containers element; registrations
            // are its direct children and are matched on their name attribute.
            var unityTypeAliasses = unityElement.Descendants("containers").First().Descendants("container").First();

            while (unityTypeAliasses.Elements().Any(x => x.Attribute("name").Value == containerType))
            {
                unityTypeAliasses.Elements().First(x => x.Attribute("name").Value == containerType).Remove();
            }
        }

        /// <summary>
        /// Inserts or overwrites the typeAlias entry for one provider. Matching compares the alias
        /// attribute exactly with typeAlias.
        /// </summary>
        private static void UpdateTypeAlias(string typeAlias, string type, XElement unityElement)
        {
            var unityTypeAliasses = unityElement.Descendants("typeAliases").First();
            var unityTypeAlias = unityTypeAliasses.Elements().Where(alias => alias.Attribute("alias").Value == typeAlias).DefaultIfEmpty(null).FirstOrDefault();

            if (unityTypeAlias == null)
            {
                // A newly created entry gets #CyretixDefault# appended to its alias. For example,
                // WorksheetXml$Translator is stored as WorksheetXml$Translator#CyretixDefault#.
                unityTypeAliasses.Add(new XElement("typeAlias",
                        new XAttribute("alias", $"{typeAlias}#CyretixDefault#"),
                        new XAttribute("type", type)));
            }
            else
            {
                // An existing entry keeps the plain alias, and every other attribute on it is
                // discarded in favour of alias and type.
                unityTypeAlias.ReplaceAttributes(
                        new XAttribute("alias", typeAlias),
                        new XAttribute("type", type)
                    );
            }
        }
    }
}
