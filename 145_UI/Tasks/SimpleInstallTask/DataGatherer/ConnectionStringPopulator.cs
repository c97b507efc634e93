/*
 * Fills the installer's metadata with three database connection strings (main, caching, warehouse)
 * and their certificate-trust flags, and reports a Database problem for anything it cannot fill.
 * GatherData returns a Database problem at once for a fresh install. Otherwise it copies values
 * from existing metadata in the state bag when present. If there is none, it reads the
 * configuration under the "ServerDirectory" state-bag entry, using the older-layout reader when
 * that layout is detected. It then copies the trust flags from the newest-found previous install's
 * InstallationMetaData.json.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.ConnectionStringManager;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public class ConnectionStringPopulator : IDataGatherer
    {
        private readonly IConnectionStringManager m_ConnectionStringManager;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public int Priority => 30;

        /// <summary>
        /// Stores the injected dependencies as given; the connection string manager is used only
        /// for installs not detected as the older layout.
        /// </summary>
        public ConnectionStringPopulator(IConnectionStringManager connectionStringManager, IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
        {
            m_ConnectionStringManager = connectionStringManager;
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;
        }

        /// <summary>
        /// Returns an empty list when every value was resolved; each unresolved step adds
        /// DataGathererProblems.Database, so the list can hold the same entry more than once.
        /// </summary>
        public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
        {
            // defaults for fresh difference
            if (FreshInstall(stateBag))
            {
                // A fresh install reads no configuration and sets no connection strings, so it
                // reports a single Database problem.
                return new List<DataGathererProblems> { DataGathererProblems.Database };
            }

            IList<DataGathererProblems> dataGathererProlems = new List<DataGathererProblems>();

            // defualt for other installation types

            var installationMetaData = stateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");

            // Existing metadata takes precedence: all six values are copied and the method returns
            // with no problems, skipping the configuration files and the previous-install trust
            // lookup.
            if (HasMappedConnectionStringFromExistingInstallationMetaData(stateBag, installationMetaData))
            {
                return dataGathererProlems;
            }

            string serverDirectory = stateBag.SafeGetValue<string, object, string>("ServerDirectory");

            // Without a server directory neither configuration source can be located, so no
            // connection string is set and one Database problem is reported.
            if (string.IsNullOrEmpty(serverDirectory))
            {
                Logger.Debug(x => x.Message("Unable to retreive the server directory from the state bag"));
                dataGathererProlems.Add(DataGathererProblems.Database);
                return dataGathererProlems;
            }

            Logger.Debug("Checking for a previous version...");

            // Built fresh on each call from the file system factory, unlike the injected manager;
            // it is given the server directory itself rather than the Common\Configuration
            // subpath.
            var oldConnectionStringManagerFactory = new OldVersionCompatibleConnectionStringManager(m_FileSystemFactory);
            IDatabaseInfo sequoiaDatabaseInfo, cachingDatabaseInfo, olapDatabaseInfo;

            if (oldConnectionStringManagerFactory.IsOldVersion(serverDirectory))
            {
                Logger.Debug("Detected an older installation (The DRS config was found)...");

                oldConnectionStringManagerFactory.LoadConfigurationFiles(serverDirectory);

                sequoiaDatabaseInfo = oldConnectionStringManagerFactory.SequoiaDatabaseInfo;
                cachingDatabaseInfo = oldConnectionStringManagerFactory.CachingDatabaseInfo;
                olapDatabaseInfo = oldConnectionStringManagerFactory.OlapDatabaseInfo;
            }
            else
            {
                Logger.Debug("This is not a fresh install, and the previous version appears to be sans DRS.");
                m_ConnectionStringManager.LoadConfigurationFiles(GetServerConfigurationPath(stateBag));

                sequoiaDatabaseInfo = m_ConnectionStringManager.SequoiaDatabaseInfo;
                cachingDatabaseInfo = m_ConnectionStringManager.CachingDatabaseInfo;
                olapDatabaseInfo = m_ConnectionStringManager.OlapDatabaseInfo;
            }

            Logger.Debug("About to get SequoiaDB connection string");
            // Each of the three lookups is independent: if only the caching info is null or has an
            // empty string, that property becomes empty and exactly one Database entry is added
            // while the other two are still set.
            installationMetaData.SequoiaDbConfigurationConnectionString = SetConnectionString(dataGathererProlems, PopulateConnectionString(sequoiaDatabaseInfo));
            Logger.Debug("About to get SequoiaCacheDB connection string");
            installationMetaData.SequoiaCachingConnectionString = SetConnectionString(dataGathererProlems, PopulateConnectionString(cachingDatabaseInfo));
            Logger.Debug("About to get SequoiaWhDB cache connection string");
            installationMetaData.SequoiaWarehouseDbConfigurationConnectionString = SetConnectionString(dataGathererProlems, PopulateConnectionString(olapDatabaseInfo));
            // Runs after the connection strings are set; a failure here is only logged and never
            // adds a problem to the returned list.
            SetServerCertificateTrustFromPreviousInstallation(serverDirectory, installationMetaData);

            return dataGathererProlems;
        }

        /// <summary>
        /// Copies only the three DoNotTrustServerCertificate flags from the previous install's
        /// JSON; any missing directory, missing file or unreadable content leaves the current flags
        /// unchanged.
        /// </summary>
        private void SetServerCertificateTrustFromPreviousInstallation(string serverLocation, IInstallationMetaData installationMetaData)
        {
            Logger.Debug(x => x.Message("About to check last successfull installation to obtain the value of TrustServerCertificate"));
            var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper(serverLocation);
            var lastInstallationDirectory = GetLastInstallationDirectory(serverDirectory);
            if (lastInstallationDirectory == null || !lastInstallationDirectory.Exists)
            {
                Logger.Debug(x => x.Message("Could not find last installation directory. Unable to set last known value for Trust Server Certificate"));
                return;
            }

            // Only a file directly inside the previous install directory is considered, and the
            // first match is used.
            var lastInstallationMetaData = lastInstallationDirectory.GetFiles("InstallationMetaData.json", System.IO.SearchOption.TopDirectoryOnly).FirstOrDefault();

            if (lastInstallationMetaData == null || !lastInstallationMetaData.Exists)
            {
                Logger.Debug(x => x.Message("Could not find installation meta data from last installation in location: [{0}]. Unable to set last known value for Trust Server Certificate", lastInstallationDirectory.FullName));
                return;
            }

            Logger.Debug(x => x.Message("About to deserialise previous installation meta data in location: [{0}]", lastInstallationMetaData.FullName));

            InstallationMetaData previousInstallationMetaData;
            try
            {
                // Any exception from reading or deserialising the file is caught below, so
                // malformed JSON leaves the flags as they were.
                previousInstallationMetaData = JsonConvert.DeserializeObject<InstallationMetaData>(lastInstallationMetaData.ReadAllText());
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to read previous installation metaData from the directory of the previous installer").Exception(e));
                return;
            }

            Logger.Debug(x => x.Message("Mapping values of TrustServerCertificate of all databases from previous installation meta data."));
            installationMetaData.SequoiaCachingDbDoNotTrustServerCertificate = previousInstallationMetaData.SequoiaCachingDbDoNotTrustServerCertificate;
            installationMetaData.SequoiaDbDoNotTrustServerCertificate = previousInstallationMetaData.SequoiaDbDoNotTrustServerCertificate;
            installationMetaData.WarehouseDbDoNotTrustServerCertificate = previousInstallationMetaData.WarehouseDbDoNotTrustServerCertificate;
        }

        /// <summary>
        /// Returns true only when the state bag holds existing metadata, after copying its three
        /// connection strings and three trust flags onto the current metadata.
        /// </summary>
        private bool HasMappedConnectionStringFromExistingInstallationMetaData(IDictionary<string, object> stateBag, IInstallationMetaData installationMetaData)
        {
            var existingInstallationMetaData = stateBag.SafeGetValue<string, object, IInstallationMetaData>(Constants.ExistingInstallationMetaData);

            if (existingInstallationMetaData != null)
            {
                installationMetaData.SequoiaDbConfigurationConnectionString = existingInstallationMetaData.SequoiaDbConfigurationConnectionString;
                installationMetaData.SequoiaCachingConnectionString = existingInstallationMetaData.SequoiaCachingConnectionString;
                installationMetaData.SequoiaWarehouseDbConfigurationConnectionString = existingInstallationMetaData.SequoiaWarehouseDbConfigurationConnectionString;
                installationMetaData.SequoiaCachingDbDoNotTrustServerCertificate = existingInstallationMetaData.SequoiaCachingDbDoNotTrustServerCertificate;
                installationMetaData.SequoiaDbDoNotTrustServerCertificate = existingInstallationMetaData.SequoiaDbDoNotTrustServerCertificate;
                installationMetaData.WarehouseDbDoNotTrustServerCertificate = existingInstallationMetaData.WarehouseDbDoNotTrustServerCertificate;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first subdirectory, in the order GetDirectories yields them, whose name
        /// parses as a version and which is not the process's current directory; it does not
        /// compare versions, and returns null when none matches.
        /// </summary>
        public IDirectoryWrapper GetLastInstallationDirectory(IDirectoryWrapper serverDirectory)
        {
            Logger.Debug(x => x.Message(string.Format("Getting all deployment directories from {0}", serverDirectory.FullName)));
            foreach (var serverSubDirectory in serverDirectory.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly))
            {
                // Comparing with the current directory excludes the folder the installer is
                // running from, so its own version-named directory is not picked as the previous
                // install.
                if (IsInstallDirectory(serverSubDirectory) && serverSubDirectory.FullName != m_EnvironmentWrapper.CurrentDirectory)
                {
                    Logger.Debug(x => x.Message(string.Format("Identified directory {0} as the last installation directory", serverSubDirectory.FullName)));
                    return serverSubDirectory;
                }
            }

            return null;
        }

        /// <summary>
        /// Underscores are turned into dots before parsing, so a folder named "5_2_1" becomes
        /// "5.2.1" and counts, while "Common" or a single number such as "5" fails Version.TryParse
        /// and does not.
        /// </summary>
        private bool IsInstallDirectory(IDirectoryWrapper directoryWrapper)
        {
            Version _;
            return Version.TryParse(directoryWrapper.Name.Replace("_", "."), out _);
        }

        /// <summary>
        /// Reads "ServerDirectory" from the state bag again and appends the Windows-style relative
        /// path Common\Configuration to it.
        /// </summary>
        private string GetServerConfigurationPath(IDictionary<string, object> setupStateBag)
        {
            return PathWrapper.Combine(setupStateBag.SafeGetValue<string, object, string>("ServerDirectory"), @"Common\Configuration");
        }

        /// <summary>
        /// Turns a null or empty string into string.Empty plus one Database problem; a non-empty
        /// string is returned unchanged with no problem recorded.
        /// </summary>
        private string SetConnectionString(IList<DataGathererProblems> dataGathererProlems, string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                Logger.Debug(x => x.Message("Unable to determine connection string"));
                dataGathererProlems.Add(DataGathererProblems.Database);
                return string.Empty;
            }

            return connectionString;
        }

        /// <summary>
        /// Any failure to read the install type counts as not fresh, so the caller goes on to look
        /// for existing configuration instead.
        /// </summary>
        private bool FreshInstall(IDictionary<string, object> stateBag)
        {
            var installTypeObject = stateBag.SafeGetValue<string, object>("InstallType");
            InstallType installType;
            //Unbox the value rather than casting it, because casting incorrect types fails silently when using == (since it doesn't match reference equality)
            try
            {
                // If the stored value is null or is not a boxed InstallType, the unbox throws and
                // the catch below returns false.
                installType = (InstallType)installTypeObject;
            }
            catch (Exception)
            {
                Logger.Debug(x => x.Message("Unable to determine installation type"));
                return false;
            }

            if (installType == InstallType.Fresh)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null database info yields an empty string, which SetConnectionString then reports as a
        /// Database problem.
        /// </summary>
        private string PopulateConnectionString(IDatabaseInfo databaseInfo)
        {
            if (databaseInfo == null)
            {
                Logger.Debug(x => x.Message("Unable to determine database info"));
                return string.Empty;
            }

            return databaseInfo.ConnectionString;
        }
    }
}
