/*
 * Keeps the archive settings in one XML file in an ArchivedData folder under the machine's common
 * application data directory. Reading builds the path, creates the folder and a default file if
 * either is missing, then deserializes the file into ConfigurationData. Writing loads the existing
 * XML and updates four elements in place. It keeps any hash element already there and adds a
 * default one only when none exists. Read failures are logged and returned as null, while write
 * failures are logged and rethrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Archiving.Common.Security;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;

namespace CYRETIX.Archiving.ConfigurationDataProvider
{
    public class ConfigurationDataProvider : IConfigurationDataProvider
    {
        /// <summary>
        /// Static, so all instances share one logger named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IFileSystemFactory m_FileSystemFactory;

        /// <summary>
        /// The arguments are stored without checks, so a null dependency only fails when a public
        /// method first uses it.
        /// </summary>
        public ConfigurationDataProvider(IXmlSerialization xmlSerialization, IEnvironmentWrapper environmentWrapper,IFileSystemFactory fileSystemFactory)
        {
            this.m_XmlSerialization = xmlSerialization;
            this.m_EnvironmentWrapper = environmentWrapper;
            this.m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        /// Any exception from building the path, creating the folder or file, or parsing the XML
        /// ends here, so callers must handle a null result.
        /// </summary>
        public IConfigurationData GetConfigurationData()
        {
            try
            {
                return this.GetConfigData();
            }
            catch (Exception ex)
            {

                Logger.Error(x => x.Message("An error occurred when trying to retrieve archival configuration xml file").Exception(ex));
                return null; 
            }
        }

        /// <summary>
        /// On the first call this also creates the folder and a default file. As a result, a
        /// successful call always reads an existing file.
        /// </summary>
        private IConfigurationData GetConfigData()
        {
            //needs a directory called %ProgramData%\ASM\Sequoia
            string relativeArchiveDataPath3 = Path.Combine(this.m_EnvironmentWrapper.GetCommonApplicationDataDirectoryName(), Path.Combine("CYRETIX", "Sequoia"));

            var archiveDataDirectory = Path.Combine(relativeArchiveDataPath3, "ArchivedData");
            Logger.Debug(x => x.Message("Getting Configuration Data from: [{0}]", archiveDataDirectory));

            var archaivalDataDirectory = this.m_FileSystemFactory.GetDirectoryWrapper(archiveDataDirectory);
            // The folder must exist before the default file is written into it.
            if (!archaivalDataDirectory.Exists)
            {
                archaivalDataDirectory.Create();
            }

            var archaivalDataConfigurationFile =
                this.m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(archaivalDataDirectory.FullName,
                    "ArchiveDataConfiguration.xml"));

            // A newly written default is read back from disk, so it goes through the same
            // deserialization as an existing file.
            if (!archaivalDataConfigurationFile.Exists)
            {
                //lets create one!
                this.CreateDefaultConfigfile(archaivalDataConfigurationFile);
            }

            Logger.Debug(x => x.Message("Configuration found. Deserializing Configuration"));

            // Element names must match the XmlRoot and XmlElement names on ConfigurationData, or
            // those properties stay null.
            return this.m_XmlSerialization.DeserializeFromXml<ConfigurationData>(archaivalDataConfigurationFile.ReadAllText());
        }

        private void CreateDefaultConfigfile(IFileWrapper archiveDataConfigurationFile)
        {
            // The connection strings use integrated security against the local server, the data
            // folder is empty, and the hash comes from a fixed default name.
            ConfigurationData cfgData = new ConfigurationData()
                                            {
                                                SequoiaDbConnectionString = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.",
                                                SequoiaDataWarehoustorleLixionString = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDataWarehouseDB;Data Source=.",
                                                GemsDataLocationFolder = string.Empty,
                                                DocumentRepository = @"C:\ArchiveDocuments",
                                                HashedUserName = new HashGeneration().GenerateHash("admin")
                                            };

            string serializedOutPut = this.m_XmlSerialization.SerializeObjectToXml(cfgData);
            
            // The using block disposes the stream after the write. MakeStream has already rewound
            // it to position 0, so the whole document is written.
            using (var memoryStream = MakeStream(serializedOutPut))
            {
                archiveDataConfigurationFile.WriteStreamExclusive(memoryStream);
            }
        }

        /// <summary>
        /// The XML is edited rather than re-serialized, so the hash and any other elements the
        /// interface does not carry are kept.
        /// </summary>
        public void SetConfigurationData(IConfigurationData data)
        {
            try
            {
                // This path must match the one built in GetConfigData, or reads and writes would
                // use different files.
                string relativeArchiveDataPath3 = Path.Combine(this.m_EnvironmentWrapper.GetCommonApplicationDataDirectoryName(), Path.Combine("CYRETIX", "Sequoia"));
                var archiveDataDirectory = Path.Combine(relativeArchiveDataPath3, "ArchivedData");
                Logger.Debug(x=>x.Message("Setting Configuration Data at: [{0}]", archiveDataDirectory));

                var archaivalDataDirectory = this.m_FileSystemFactory.GetDirectoryWrapper(archiveDataDirectory);
                if (!archaivalDataDirectory.Exists)
                {
                    archaivalDataDirectory.Create();
                }

                var archaivalDataConfigurationFile =
                    this.m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(archaivalDataDirectory.FullName,
                        "ArchiveDataConfiguration.xml"));
                
                // A missing file starts as an empty configuration root, and the folder was created
                // above so it can be saved later.
                XDocument document = archaivalDataConfigurationFile.Exists
                                         ? XDocument.Load(archaivalDataConfigurationFile.FullName)
                                         : new XDocument(new XElement("configuration"));

                // Matches on local name only, so a namespaced root is also found.
                XElement configurationElement = document.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("configuration"));

                if (configurationElement == null)
                {
                    configurationElement = new XElement("configuration");
                    document.Add(configurationElement);
                }

                // The hash is never taken from data. An existing value stays, so this method
                // cannot change the administrator hash.
                if (configurationElement.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("hash")) == null)
                {
                    configurationElement.Add(new XElement("hash", new HashGeneration().GenerateHash("admin")));
                }

                // A null property makes the Value setter throw, and that exception is logged and
                // rethrown below.
                SetElementValue(configurationElement, "sequoiaDbConnectionString", data.SequoiaDbConnectionString);
                SetElementValue(configurationElement, "sequoiaDataWarehoustorleLixionString", data.SequoiaDataWarehoustorleLixionString);
                SetElementValue(configurationElement, "gemsDataLocationFolder", data.GemsDataLocationFolder);
                SetElementValue(configurationElement, "documentRepository", data.DocumentRepository);

                // Overwrites the whole file with the edited document.
                document.Save(PathWrapper.Combine(archaivalDataDirectory.FullName, "ArchiveDataConfiguration.xml"));

                Logger.Debug("Configuration data saved");
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("An error occurred when trying to save archival configuration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Updates the first child whose local name matches, creating it if absent. Setting Value
        /// replaces all of its content with the given text.
        /// </summary>
        private void SetElementValue(XElement parentElement, string elementName, string elementValue)
        {
            XElement element = parentElement.Elements().FirstOrDefault(x => x.Name.LocalName.Equals(elementName));

            if (element == null)
            {
                element = new XElement(elementName);
                parentElement.Add(element);
            }

            element.Value = elementValue;
        }

        /// <summary>
        /// Reading goes through GetConfigData, so on first use this creates the default file and
        /// returns its hash. A missing value returns an empty string, while an exception returns
        /// null.
        /// </summary>
        public string GetAdministratorHash()
        {
            try
            {
                IConfigurationData data = this.GetConfigData();

                return data?.HashedUserName ?? string.Empty;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occurred when trying to retrieve archival configuration xml file").Exception(ex));
                return null;
            }
        }
        
        /// <summary>
        /// The writer is not disposed, because disposing it would also close memoryStream. Flush
        /// pushes the buffered text in, and rewinding lets the reader start at the first byte.
        /// </summary>
        private Stream MakeStream(string serializedOutput)
        {
            var memoryStream = new MemoryStream();
            var writer = new StreamWriter(memoryStream);
            writer.Write(serializedOutput);
            writer.Flush();
            memoryStream.Position = 0;
            return memoryStream;
        }
    }
}
