/*
 * Works out where the server keeps its tariff repository, its document store and its log files,
 * and writes those paths onto the installation metadata held in the state bag. A fresh install
 * gets fixed default paths. Otherwise, paths are copied from existing installation metadata when
 * there is any. Failing that, they are read from the installed services' configuration files under
 * the server directory, or delegated to FileRepositoryDataGathererOld when an older service config
 * is present. Each step that cannot find what it needs adds a Database entry to the returned
 * problem list and leaves that path unchanged.
 */
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public class FileRepositoryDataGatherer : IDataGatherer
    {
        #region Constants

        /// <summary>
        /// Directory, config file, settings section and setting name that together locate the
        /// tariff repository path inside the tariff service's config.
        /// </summary>
        private const string TariffServiceDirectoryName = "TariffService";
        private const string TariffServiceConfigName = "CYRETIX.Sequoia.CustomsTariffService.exe.config";
        private const string TariffRepositorySettingName = "TariffZipFilePath";
        private const string TariffSettingElementName = "CYRETIX.Sequoia.Tariff.Common.Properties.Settings";

        /// <summary>
        /// Same four-part lookup for the document store root folder.
        /// </summary>
        private const string DocumentStoreServiceDirectoryName = "DocumentStoreService";
        private const string DocumentStoreServiceConfigName = "CYRETIX.Sequoia.DocumentStoreService.exe.config";
        private const string DocumentRepositorySettingName = "RootFolderLocation";
        private const string DocumentsSettingElementName = "CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Properties.Settings";
        /// <summary>
        /// The {0} placeholder takes the repository folder name and is combined with the common
        /// application data folder.
        /// </summary>
        private const string ProgramDataDefaultPath = @"CYRETIX\Sequoia\{0}";
        #endregion

        #region Members
        
        /// <summary>
        /// The logger is keyed to the declaring type, resolved once for all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string m_DefaultDocumentRepository;
        private readonly string m_DefaultTariffRepository;
        private readonly string m_DefaultLogFileRepository;
        private readonly IFileSystemFactory m_FileSystemFactory;

        #endregion

        public int Priority => 50;

        /// <summary>
        /// Defaults are computed once per instance. On a machine whose common application data
        /// folder is C:\ProgramData, the tariff default becomes
        /// C:\ProgramData\CYRETIX\Sequoia\TariffRepository.
        /// </summary>
        public FileRepositoryDataGatherer(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;

            m_DefaultDocumentRepository = @"C:\SequoiaDocuments";
            m_DefaultTariffRepository = PathWrapper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), string.Format(ProgramDataDefaultPath, "TariffRepository"));
            m_DefaultLogFileRepository = PathWrapper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), string.Format(ProgramDataDefaultPath, "Logfiles"));
        }

        public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
        {
            IList<DataGathererProblems> returnObject = new List<DataGathererProblems>();

            // The install type comes out of the state bag as an object and must be cast. Any value
            // that fails the cast ends gathering with a single Database entry, before the metadata
            // is touched.
            var installTypeValue = stateBag.SafeGetValue("InstallType");
            InstallType installType;
            try
            {
                installType = (InstallType) installTypeValue;
            }
            catch (Exception)
            {
                Logger.Error(x=>x.Message("Could not determine Install Type"));
                returnObject.Add(DataGathererProblems.Database);
                return returnObject;
            }
            
            var installationMetaData = stateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            
            // A fresh install never reads files from disk. All three paths are overwritten with
            // the defaults, and the list is returned with one Database entry.
            if (installType == InstallType.Fresh)
            {
                Logger.Debug(x=>x.Message("Setting default repositories for Documents, Tariff and Log files on InstallationMetaData for Fresh install"));
                installationMetaData.TariffRepository = m_DefaultTariffRepository;
                installationMetaData.DocumentStoreLocation = m_DefaultDocumentRepository;
                installationMetaData.LogFileRepository = m_DefaultLogFileRepository;
                returnObject.Add(DataGathererProblems.Database);
                return returnObject;
            }

            // Existing metadata wins over anything on disk, and this branch returns an empty
            // problem list.
            if (HasMappedFileRepositioriesFromExistingInstallationMetaData(stateBag, installationMetaData))
            {
                return returnObject;
            }

            Logger.Debug(x=>x.Message("Locating configuration files to determine repositories for Documents, Log Files and Tariff"));
            var serverDirectoryWrapper = GetServerDirectoryWrapper(stateBag.SafeGetValue<string, object, string>("ServerDirectory"));
            if (serverDirectoryWrapper == null)
            {
                returnObject.Add(DataGathererProblems.Database);
                return returnObject;
            }

            // When the older service config is found, only that gatherer's problems are returned,
            // and none of the lookups below run.
            if (CheckUpgradingFromVersion120(serverDirectoryWrapper, returnObject, stateBag)) return returnObject;

            // The log-file lookup and the service-config lookup both run even if the other fails,
            // so one call can add up to three Database entries: one for log files and one each for
            // documents and tariff.
            SetLogFileRepositoryFromLog4NetConfig(serverDirectoryWrapper, returnObject, installationMetaData);

            SetRepositoriesFromServiceConfig(serverDirectoryWrapper, returnObject, installationMetaData);

            return returnObject;
        }

        /// <summary>
        /// Copies all three paths together, so any null path on the existing metadata is copied as
        /// well.
        /// </summary>
        private bool HasMappedFileRepositioriesFromExistingInstallationMetaData(IDictionary<string, object> stateBag, IInstallationMetaData installationMetaData)
        {
            var existingInstallationMetaData = stateBag.SafeGetValue<string, object, IInstallationMetaData>(Constants.ExistingInstallationMetaData);
            if (existingInstallationMetaData != null)
            {
                installationMetaData.LogFileRepository = existingInstallationMetaData.LogFileRepository;
                installationMetaData.DocumentStoreLocation = existingInstallationMetaData.DocumentStoreLocation;
                installationMetaData.TariffRepository = existingInstallationMetaData.TariffRepository;
                return true;
            }
            return false;
        }

        private bool CheckUpgradingFromVersion120(IDirectoryWrapper serverDirectoryWrapper, IList<DataGathererProblems> returnObject, IDictionary<string, object> stateBag)
        {
            // The file is looked for directly in the server directory, not in a service
            // subdirectory.
            var oldToNewConfigFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(serverDirectoryWrapper.FullName, "CYRETIX.Sequoia.DataRepositoryService.exe.config"));
            if (oldToNewConfigFile.Exists)
            {
                var dataGathererOld = new FileRepositoryDataGathererOld(m_FileSystemFactory);
                foreach (var dataGathererProblem in dataGathererOld.GatherData(stateBag)) returnObject.Add(dataGathererProblem);
                return true;
            }
            return false;
        }

        private void SetLogFileRepositoryFromLog4NetConfig(IDirectoryWrapper serverDirectoryWrapper, IList<DataGathererProblems> returnObject, IInstallationMetaData installationMetaData)
        {
            // Only the top-level AgentInventoryService folder is searched, and the first match is
            // used. The null-conditional call turns a missing folder into a null file, which the
            // next check treats like a missing file.
            var log4NetConfigFile = serverDirectoryWrapper.GetDirectories("AgentInventoryService", SearchOption.TopDirectoryOnly).FirstOrDefault()?.GetFiles("CYRETIX.Sequoia.AgentInventoryService.log4net.cfg").FirstOrDefault();
            if (log4NetConfigFile == null || log4NetConfigFile.Exists == false)
            {
                Logger.Debug(x=>x.Message("Unable to find a log4net file to determine Log File Repository"));
                returnObject.Add(DataGathererProblems.Database);
                return;
            }

            // Unlike the service configs below, this load is not wrapped in a try block, so a
            // malformed log4net file throws out of GatherData.
            var log4NetConfiguration = XDocument.Load(log4NetConfigFile.FullName);
            installationMetaData.LogFileRepository = GetLogFileRepositoryFromLog4NetConfiguration(log4NetConfiguration);
        }

        private void SetRepositoriesFromServiceConfig(IDirectoryWrapper serverDirectoryWrapper, IList<DataGathererProblems> returnObject, IInstallationMetaData installationMetaData)
        {
            // A null document means the file was missing or failed to load, and the existing
            // document store path is left as it was.
            var documentConfig = RetrieveConfigurationFile(serverDirectoryWrapper, returnObject, DocumentStoreServiceDirectoryName, DocumentStoreServiceConfigName, "Document Store");
            if (documentConfig != null)
            {
                installationMetaData.DocumentStoreLocation = RetrieveRepositoryFromConfig(documentConfig, DocumentsSettingElementName, DocumentRepositorySettingName);
            }

            var tariffConfig = RetrieveConfigurationFile(serverDirectoryWrapper, returnObject, TariffServiceDirectoryName, TariffServiceConfigName, "Tariff");
            if (tariffConfig != null)
            {
                installationMetaData.TariffRepository = RetrieveRepositoryFromConfig(tariffConfig, TariffSettingElementName, TariffRepositorySettingName);
            }
        }

        /// <summary>
        /// A missing directory or missing file adds a Database entry, but a load failure is only
        /// logged. Either way the caller receives null.
        /// </summary>
        private XDocument RetrieveConfigurationFile(IDirectoryWrapper serverDirectoryWrapper, IList<DataGathererProblems> returnObject, string serviceDirectoryName, string configFileName, string repositoryDescription)
        {
            var serviceDirectory = serverDirectoryWrapper.GetDirectories(serviceDirectoryName, SearchOption.TopDirectoryOnly).FirstOrDefault();
            if (serviceDirectory == null || serviceDirectory.Exists == false)
            {
                Logger.Warn(x=>x.Message($"Unable to locate {serviceDirectoryName} directory to determine {repositoryDescription} Repository"));
                returnObject.Add(DataGathererProblems.Database);
                return null;
            }
            var configFile = serviceDirectory.GetFiles(configFileName).FirstOrDefault();
            if (configFile == null || configFile.Exists == false)
            {
                Logger.Warn(x=>x.Message($"Unable to locate file: [{configFileName}] to determine {repositoryDescription} Repository"));
                returnObject.Add(DataGathererProblems.Database);
                return null;
            }
            Logger.Debug(x=>x.Message($"Successfully obtained {configFileName} File"));
            try
            {
                return XDocument.Load(configFile.FullName);
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message($"An unexpected exception occured whilst trying to load configurtation file: [{configFile.FullName}]").Exception(ex));
                return null;
            }
        }

        /// <summary>
        /// Returns null for a null, empty or nonexistent directory. GatherData then adds the
        /// Database entry.
        /// </summary>
        private IDirectoryWrapper GetServerDirectoryWrapper(string serverDirectory)
        {
            if (string.IsNullOrEmpty(serverDirectory))
            {
                Logger.Error(x=>x.Message("Could not determine Sequoia Server Directory location"));
                return null;
            }
            var serverDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(serverDirectory);
            if (serverDirectoryWrapper.Exists == false)
            {
                Logger.Error(x=>x.Message("Server Directory does not exist"));
                return null;
            }
            return serverDirectoryWrapper;
        }

        /// <summary>
        /// The document's root element must be named log4net. The first file element under any
        /// appender that carries a value attribute decides the result, so later appenders are
        /// ignored. With value C:\Logs\agent.log the result is the directory part, C:\Logs. With no
        /// such element the result is an empty string, which still overwrites LogFileRepository.
        /// </summary>
        private string GetLogFileRepositoryFromLog4NetConfiguration(XDocument log4NetConfig)
        {
            var logNetConfigurationWrapper = log4NetConfig.Element("log4net");
            if (logNetConfigurationWrapper != null)
            {
                var configs = logNetConfigurationWrapper.Elements("appender");
                foreach (var config in configs.Elements("file").Where(config => config.Attribute("value") != null))
                {
                    return SafeGetDirectoryName(config.Attribute("value")?.Value);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Turns any exception from the path call into an empty string, so a malformed path yields
        /// an empty repository instead of stopping the gatherer.
        /// </summary>
        private string SafeGetDirectoryName(string fileName)
        {
            try
            {
                return PathWrapper.GetDirectoryName(fileName);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Searches every descendant section with the given name, then its setting elements, and
        /// takes the first whose name attribute matches. The string cast on a missing attribute
        /// gives null rather than throwing. Value joins all text beneath the setting, which is
        /// normally its single value child. Anything not found gives an empty string, and that
        /// empty string is still assigned to the metadata.
        /// </summary>
        private string RetrieveRepositoryFromConfig(XDocument config, string settingsElementName, string settingName)
        {
            return config
                .Descendants(settingsElementName)
                .Descendants("setting")
                .FirstOrDefault(x => (string)x.Attribute("name") == settingName)
                ?.Value ?? string.Empty;
        }
    }
}
