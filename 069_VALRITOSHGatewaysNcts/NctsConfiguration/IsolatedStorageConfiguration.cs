using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Security.Permissions;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration
{
    /// <summary>
    /// Configuration class that reads and writes to <see cref="NctsGatewaySettings"/> isolated storage file.
    /// This class also loads last transaction id by badge in the same configuration file.
    /// </summary>
    public class IsolatedStorageConfiguration
    {
        #region Constants
        /// <summary>
        /// Configuration file name of the gateway.
        /// </summary>
        private const string GatewayConfigurationFileName = "NctsGatewayConfiguration.xml";
        #endregion

        #region Fields
        /// <summary>
        /// Logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(IsolatedStorageConfiguration));

        /// <summary>
        /// The file name full of the configuration file.
        /// </summary>
        private string m_ConfigFileFullName;

        /// <summary>
        /// Sync root for configuration file.
        /// </summary>
        private static readonly object SyncRoot = new object();
        #endregion

        #region Properties

        /// <summary>
        /// Gateway configuration object.
        /// </summary>
        protected NctsGatewaySettings GatewayConfiguration { get; private set; }

        /// <summary>
        /// Gets or sets the transaction id configuration.
        /// </summary>
        public Dictionary<string, int> TransactionIdConfiguration { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="IsolatedStorageConfiguration"/> class.
        /// </summary>
        /// <param name="gatewayConfiguration">The gateway configuration.</param>
        public IsolatedStorageConfiguration(NctsGatewaySettings gatewayConfiguration)
        {
            GatewayConfiguration = gatewayConfiguration;
        }

        /// <summary>
        /// Loads the configuration.
        /// </summary>
        public void Load()
        {
            var badgeCodes = GatewayConfiguration.BadgeConfigurationCollection.Select(badgeConfiguration => badgeConfiguration.BadgeCode);
            TransactionIdConfiguration = GetLastTransactionIdByBadge(badgeCodes);
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        public void Save()
        {
            SetLastTransactionIdByBadge(TransactionIdConfiguration);
        }

        /// <summary>
        /// Removes the specified badge code from transaction id configuration.
        /// </summary>
        /// <param name="badgeCode">The badge code.</param>
        public void Remove(string badgeCode)
        {
            TransactionIdConfiguration.Remove(badgeCode);
        }

        /// <summary>
        /// Initialises the specified bage code in the transaction id configuration.
        /// </summary>
        /// <param name="badgeCode">The badge code.</param>
        public void Add(string badgeCode)
        {
            TransactionIdConfiguration.Add(badgeCode, 0);
        }

        /// <summary>
        /// Sets the last transaction identifier for badges in configuration file.
        /// </summary>
        /// <param name="transactionValues">The transaction dictionary where key is the badge code and value is the transaction id.</param>
        private void SetLastTransactionIdByBadge(Dictionary<string, int> transactionValues)
        {
            XDocument configurationXml = MakeNewConfigurationDocument(transactionValues.Select(x => x.Key));
            foreach (var badge in configurationXml.Descendants("badge"))
            {
                badge.Attribute("lastTransactionId").Value = transactionValues[badge.Attribute("code").Value].ToString();
            }

            configurationXml.Save(m_ConfigFileFullName);
        }

        /// <summary>
        /// Gets the last transaction identifier by badge.
        /// </summary>
        /// <param name="badgeCodes">The badge codes.</param>
        /// <returns>Last transaction id for each badge.</returns>
        /// <remarks> If configuration file does not exist or invalid configuration xml, 
        /// this method generates new default configuration file and populates the values with default configuration.
        /// </remarks>
        private Dictionary<string, int> GetLastTransactionIdByBadge(IEnumerable<string> badgeCodes)
        {
            var lastTransactionIdsByBadge = new Dictionary<string, int>();

            using (Stream stream = CreateConfigurationFileStream(GatewayConfigurationFileName))
            {
                XDocument configurationXml = GetOrCreateConfigurationDocument(badgeCodes, stream);
                foreach (string badgeCode in badgeCodes)
                {
                    var elem = configurationXml.Descendants("badge").Where(x => x.Attribute("code").Value == badgeCode);
                    var transactionIdString = elem.Select(x => x.Attribute("lastTransactionId").Value).FirstOrDefault();
                    var transactionId = Convert.ToInt32(transactionIdString);
                    lastTransactionIdsByBadge.Add(badgeCode, transactionId);
                }
            }

            return lastTransactionIdsByBadge;
        }

        /// <summary>
        /// Gets the configuration document. if there is error retrieving configuration document, new configuration document will be created.
        /// </summary>
        /// <param name="badgeCodes">The badge codes.</param>
        /// <param name="stream">The configuration file.</param>
        /// <returns>XDocument that represents configuration xml document.</returns>
        private XDocument GetOrCreateConfigurationDocument(IEnumerable<string> badgeCodes, Stream stream)
        {
            try
            {
                return XDocument.Load(new StreamReader(stream));
            }
            catch (IOException)
            {
                throw;
            }
            catch (Exception)
            {
                if (stream != null)
                {
                    stream.Dispose();
                }

                var xml = this.MakeNewConfigurationDocument(badgeCodes);
                Logger.Debug(x => x.Message("Saving configuration to file {0}", this.m_ConfigFileFullName));
                xml.Save(this.m_ConfigFileFullName);
                return xml;
            }
        }

        /// <summary>
        /// Makes new configuration document with last transaction id set to 0 for each badge.
        /// This method also reads configuration from legacy isolated storage file if it exists and return that document instead
        /// </summary>
        /// <param name="badgeCodes">The badge codes.</param>
        /// <returns>XDocument that represents configuration xml document.</returns>
        private XDocument MakeNewConfigurationDocument(IEnumerable<string> badgeCodes)
        {
            var legacyIsolatedStorageConfiguration = GetLegacyIsolatedStorageFile();
            if (legacyIsolatedStorageConfiguration != null)
            {
                Logger.Debug(x => x.Message("Retrieved configuration from Isolated Storage: {0}", legacyIsolatedStorageConfiguration.ToString()));
                return legacyIsolatedStorageConfiguration;
            }

            var elements = badgeCodes.Select(badgeCode => new XElement("badge", new XAttribute("code", badgeCode), new XAttribute("lastTransactionId", 0))).ToArray();
            var configurationXml = new XDocument(new XElement("badgeConfiguration", elements));
            Logger.Debug(x => x.Message("Generated configuration {0}", configurationXml.ToString()));
            return configurationXml;
        }

        /// <summary>
        /// Gets the legacy isolated storage file(deprecated).
        /// </summary>
        /// <returns>The file stored in isolated storage if it exists, null otherwise</returns>
        /// <remarks>This method is deprecated. It is created to support legacy isolated storage file. All isolated storage file
        /// will be created in the common application data folder from version 5.54.0 onwards.
        /// </remarks>
        [IsolatedStorageFilePermission(SecurityAction.Demand)]
        private XDocument GetLegacyIsolatedStorageFile()
        {
            using (var store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming, null, null))
            {
                Logger.Debug(x => x.Message("Looking for file {0} in user's roaming isolated storage folder", GatewayConfigurationFileName));
                string[] filenames = store.GetFileNames(GatewayConfigurationFileName);

                if (filenames.Length != 1)
                {
                    return null;
                }

                XDocument document;
                using (var filestream = new IsolatedStorageFileStream(GatewayConfigurationFileName, FileMode.Open, store))
                {
                    document = XDocument.Load(filestream);
                }

                Logger.Debug(x => x.Message("Retrieved file {0} from user's roaming isolated storage file. This file will be store in program data from now on so deleting this file.", GatewayConfigurationFileName));
                store.DeleteFile(filenames[0]);
                return document;
            }
        }

        /// <summary>
        /// Opens the configuration file stream. If the configuration folder does not exist then it is created.
        /// Note: Always use lock construct when accessing the file stream.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>The file stream, or null if the file does not exist or cannot be opened.</returns>
        private Stream CreateConfigurationFileStream(string fileName)
        {
            Stream stream;

            lock (SyncRoot)
            {
                fileName = PathWrapper.GetFileName(fileName);

                try
                {
                    IFileSystemFactory fileSystemFactory = new FileSystemFactory();
                    IDirectoryWrapper directoryWrapper = fileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"CYRETIX\Sequoia\NCTS Gateway Config\"));

                    if (!directoryWrapper.Exists)
                    {
                        directoryWrapper.Create();
                    }

                    this.m_ConfigFileFullName = PathWrapper.Combine(directoryWrapper.FullName, fileName);
                    Logger.Debug(x => x.Message("Looking for file {0}...", this.m_ConfigFileFullName));
                    IFileWrapper fileWrapper = fileSystemFactory.GetFileWrapper(this.m_ConfigFileFullName);

                    if (!fileWrapper.Exists)
                    {
                        Logger.Debug(x => x.Message("File {0} does not currently exist.", this.m_ConfigFileFullName));
                        return null;
                    }

                    stream = new FileStream(fileWrapper.FullName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                catch (IOException ex)
                {
                    Logger.Error(x => x.Message("Error opening file {0}{1}", PathWrapper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"CYRETIX\Sequoia\NCTS Gateway Config\"), fileName).Exception(ex));
                    return null;
                }
            }

            return stream;
        }

        #endregion
    }
}
