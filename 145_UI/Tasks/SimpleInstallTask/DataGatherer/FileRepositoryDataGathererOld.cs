/*
 * Fills the installation metadata held in a state bag with the tariff, document store and log file
 * repository locations. A fresh install gets fixed defaults. Any other install type reads two
 * configuration files of the Data Repository Service from the server directory: its application
 * config supplies the tariff and document locations, and its log4net config supplies the log
 * folder. Each failed step appends a Database entry to a shared problem list, which GatherData
 * returns. The server directory must be checked before either config read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    /// <summary>
    /// This class uses the Data Repository Service config to retrieve Repositories. Use FileRepositoryDataGatherer instead
    /// </summary>
    [Obsolete("This class uses the Data Repository Service config to retrieve Repositories. Use FileRepositoryDataGatherer instead")]
    public class FileRepositoryDataGathererOld
    {
        /// <summary>
        /// Logger is keyed to the declaring type, resolved by reflection once per type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private const string TariffFileSettingName = @"TariffZipFilePath";
        /// <summary>
        /// Element name of the settings section in the service config that holds the tariff
        /// setting.
        /// </summary>
        private const string TariffUpdaterAssemblyName = @"CYRETIX.Sequoia.Tariff.Common.Properties.Settings";
        private const string DocumentFileSettingName = @"RootFolderLocation";
        private const string DocumentsLocationAssemblyName = @"CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Properties.Settings";
		private const string DataRepositoryServiceConfigFileName = @"CYRETIX.Sequoia.DataRepositoryService.exe.config";
        private const string DataRepositoryServiceLog4NetConfigFileName = @"CYRETIX.Sequoia.DataRepositoryService.log4net.cfg";
        /// <summary>
        /// Formatted with a folder name, e.g. "Logfiles" gives CYRETIX\Sequoia\Logfiles, then
        /// combined with the machine-wide application data folder.
        /// </summary>
        private const string ProgramDataDefaultPath = @"CYRETIX\Sequoia\{0}";

        private readonly string m_DefaultDocumentRepository;
        private readonly string m_DefaultTariffRepository;
        private readonly string m_DefaultLogFileRepository;
        private readonly IFileSystemFactory m_FileSystemFactory;

        public FileRepositoryDataGathererOld(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_DefaultDocumentRepository = @"C:\SequoiaDocuments";
            // With CommonApplicationData at C:\ProgramData this gives
            // C:\ProgramData\CYRETIX\Sequoia\TariffRepository.
            m_DefaultTariffRepository = PathWrapper.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData), string.Format(ProgramDataDefaultPath, @"TariffRepository"));
            m_DefaultLogFileRepository = PathWrapper.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData), string.Format(ProgramDataDefaultPath, @"Logfiles"));
        }

        /// <summary>
        /// Populates the document, tariff and log file repositories of the installation metadata
        /// </summary>
        public IList<DataGathererProblems> GatherData(IDictionary<String, Object> stateBag)
        {
            // Problems accumulate here, so one call can report the same Database value more than
            // once.
            IList<DataGathererProblems> returnObject = new List<DataGathererProblems>();

            Object installTypeAsObject = stateBag.SafeGetValue("InstallType");
            InstallType installType;
            try
            {
                // Unboxing throws when the bag has no InstallType or holds another type, so the
                // catch turns both cases into a Database problem.
                installType = (InstallType)installTypeAsObject;
            }
            catch (Exception)
            {
                Logger.Error(x => x.Message("Could not determine Install Type"));
                returnObject.Add(DataGathererProblems.Database);
                return returnObject;
            }
            var installationMetaData = stateBag.SafeGetValue<string, object, IInstallationMetaData>(@"InstallationMetaDataKey");
            
            // A fresh install has no existing service config to read, so defaults are written and
            // the list is returned holding one Database entry.
            if (installType == InstallType.Fresh)
            {
                Logger.Debug(x => x.Message(@"Setting default repositories for Documents, Tariff and Log files on InstallationMetaData for Fresh install"));
                installationMetaData.TariffRepository = m_DefaultTariffRepository;
                installationMetaData.DocumentStoreLocation = m_DefaultDocumentRepository;
                installationMetaData.LogFileRepository = m_DefaultLogFileRepository;
                returnObject.Add(DataGathererProblems.Database);
                return returnObject;
            }

            Logger.Debug(x => x.Message(@"Locating configuration files to determine repositories for Documents, Log Files and Tariff"));
            // A missing or empty ServerDirectory entry and a nonexistent folder both come back as
            // null.
            IDirectoryWrapper serverDirectoryWrapper = GetServerDirectoryWrapper(stateBag.SafeGetValue<string, object, string>(@"ServerDirectory"));

            if (serverDirectoryWrapper == null)
            {
                returnObject.Add(DataGathererProblems.Database);
                return returnObject;
            }

            // The two reads are independent: each adds its own problem on failure, so a run past
            // this point returns zero, one or two entries.
            SetRepositoriesFromDataRepositoryServiceConfig(serverDirectoryWrapper, returnObject, installationMetaData);
            SetRepositoriesFromDataRepositoryServiceLog4NetConfig(serverDirectoryWrapper, returnObject, installationMetaData);
            return returnObject;
        }

        private void SetRepositoriesFromDataRepositoryServiceLog4NetConfig(IDirectoryWrapper serverDirectoryWrapper, IList<DataGathererProblems> returnObject,IInstallationMetaData installationMetaData)
        {
            var drsLog4NetConfigXml = ObtainConfigFile(serverDirectoryWrapper, DataRepositoryServiceLog4NetConfigFileName);

            if (drsLog4NetConfigXml == null)
            {
                Logger.Debug(x => x.Message(@"Unable to find file: {0}", DataRepositoryServiceLog4NetConfigFileName));
                returnObject.Add(DataGathererProblems.Database);
                return;
            }

            // Gets an empty string when no appender file path is found.
            installationMetaData.LogFileRepository = GetLogFileRepositoryFromLog4NetConfiguration(drsLog4NetConfigXml);
        }

        private void SetRepositoriesFromDataRepositoryServiceConfig(IDirectoryWrapper serverDirectoryWrapper, IList<DataGathererProblems> returnObject, IInstallationMetaData installationMetaData)
        {
            // Only the top level of the server directory is searched.
            var drsConfigXml = ObtainConfigFile(serverDirectoryWrapper, DataRepositoryServiceConfigFileName);

            if (drsConfigXml == null)
            {
                Logger.Warn(x => x.Message("Unable to Locate Data Repository Service Config File"));
                returnObject.Add(DataGathererProblems.Database);
                return;
            }

            Logger.Debug(x => x.Message(@"Successfully obtained Data Repository Service Config File"));
            // Settings that cannot be found give empty strings instead of leaving the previous
            // values in place.
            installationMetaData.TariffRepository = RetrieveRepositoryFromDataRepositoryConfig(drsConfigXml, TariffUpdaterAssemblyName, TariffFileSettingName);
            installationMetaData.DocumentStoreLocation = RetrieveRepositoryFromDataRepositoryConfig(drsConfigXml, DocumentsLocationAssemblyName, DocumentFileSettingName);
        }

        private IDirectoryWrapper GetServerDirectoryWrapper(string serverDirectory)
        {
            if (string.IsNullOrEmpty(serverDirectory))
            {
                Logger.Error(x=>x.Message(@"Could not determine Sequoia Server Directory location"));
                return null;
            }

            // The wrapper comes from the injected factory, so tests can supply a fake file system.
            IDirectoryWrapper serverDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(serverDirectory);

            if (!serverDirectoryWrapper.Exists)
            {
                Logger.Error(x=>x.Message(@"Server Directory does not exist"));
                return null;
            }

            return serverDirectoryWrapper;
        }

        /// <summary>
        /// Takes the first file element, in document order across all appender elements under the
        /// log4net root, that has a value attribute, and returns its directory.
        /// </summary>
        private string GetLogFileRepositoryFromLog4NetConfiguration(XDocument log4NetConfig)
        {
            var configuration = log4NetConfig.Element(@"log4net");

            if (configuration != null)
            {
                foreach (var appender in configuration.Elements(@"appender").Elements(@"file"))
                {
                    if (appender.Attribute(@"value") != null)
                    {
                        // A value such as D:\Logs\drs.log yields D:\Logs.
                        return SafeGetDirectoryName(appender.Attribute(@"value").Value);
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Any exception from resolving the directory is swallowed and reported as an empty string.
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

        private string RetrieveRepositoryFromDataRepositoryConfig(XDocument drsConfig, string assemblyName, string settingName)
        {
            // Finds the section element named after the settings class, then the first setting
            // element whose name attribute equals settingName, and returns its combined text
            // content. A missing section or setting gives an empty string.
            return drsConfig.Descendants(assemblyName).Descendants(@"setting").FirstOrDefault(x => (string)x.Attribute(@"name") == settingName)?.Value ?? string.Empty;
        }

        /// <summary>
        /// Obtains an XDocument of the config file or null if it cannot be found
        /// </summary>
        private XDocument ObtainConfigFile(IDirectoryWrapper serverDirectory, string configFile)
        {
            // The exact file name is used as the search pattern. DefaultIfEmpty(null) followed by
            // FirstOrDefault yields the first match, or null when there is none.
            var configFileAsLynq = serverDirectory.GetFiles(configFile, System.IO.SearchOption.TopDirectoryOnly).DefaultIfEmpty(null).FirstOrDefault();
            if (configFileAsLynq == null)
            {
                Logger.Error(x => x.Message(@"Unable to locate file: [{0}] in directory: [{1}]", configFile, serverDirectory.FullName));
                return null;
            }

            // A file that is present but is not well-formed XML makes Load throw, and nothing here
            // catches that exception.
            return XDocument.Load(configFileAsLynq.FullName);
        }
    }
}
