namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;

    using CYRETIX.Common;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;

    /// <summary>
    ///   Implementation of the <see cref="IConnectionStringManager" /> interface.
    /// </summary>
    public class ConnectionStringManager : IConnectionStringManager
    {
        /// <summary>
        ///   The filename for the connection strings config file
        /// </summary>
        private const string ConnectionstringsFilename = "ConnectionStrings.config";

        /// <summary>
        ///   The FensaFen configuration file name.
        /// </summary>
        private const string FensaFenConfigFileName = "FensaFen.config";

        /// <summary>
        ///   The MMC FensaFen configuration filename.
        /// </summary>
        private const string MmcFensaFenConfigFileName = "FensaFen.ibconfig";

        /// <summary>
        ///   The logging service used by this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///   The connection strings file wrapper.
        /// </summary>
        private IFileWrapper m_ConnectionStringsFileWrapper;

        /// <summary>
        ///   The FensaFenFileWrapper.
        /// </summary>
        private IFileWrapper m_FensaFenFileWrapper;

        /// <summary>
        ///   The MmcFensaFenFileWrapper.
        /// </summary>
        private IFileWrapper m_MmcFensaFenFileWrapper;

        /// <summary>
        ///   The connection string config.
        /// </summary>
        private XDocument m_ConnectionStringConfig;

        /// <summary>
        ///   The FensaFen config.
        /// </summary>
        private XDocument m_FensaFenConfig;

        /// <summary>
        ///   The MMC FensaFen config.
        /// </summary>
        private XDocument m_MmcFensaFenConfig;

        private readonly IFileSystemFactory m_FileSystemFactory;

        /// <summary>
        ///   Gets or sets the database path.
        /// </summary>
        /// <value>
        ///   The database path.
        /// </value>
        public string DatabasePath { get; set; }

        /// <summary>
        ///   Gets the Sequoia database info.
        /// </summary>
        /// <value>
        ///   The Sequoia database info.
        /// </value>
        public IDatabaseInfo SequoiaDatabaseInfo
        {
            get
            {
                return GetSequoiaDatabaseInfo();
            }
        }

        /// <summary>
        ///   Gets the OLAP database info.
        /// </summary>
        /// <value>
        ///   The OLAP database info.
        /// </value>
        public IDatabaseInfo OlapDatabaseInfo
        {
            get
            {
                return GetOlapDatabaseInfo();
            }
        }

        /// <summary>
        ///   Gets the caching database info.
        /// </summary>
        /// <value>
        ///   The caching database info.
        /// </value>
        // ReSharper disable InconsistentNaming
        public IDatabaseInfo CachingDatabaseInfo
        {
            get
            {
                return GetCachingDatabaseInfo();
            }
        }

        // ReSharper restore InconsistentNaming

        /// <summary>
        ///   Gets or sets the Sequoia database RDB key element.
        /// </summary>
        /// <value>
        ///   The Sequoia database RDB key element.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        private RdbKeyElementManager SequoiaDatabaseRdbKeyElement { get; set; }

        /// <summary>
        ///   Gets or sets the Sequoia MMC RDB key element.
        /// </summary>
        /// <value>
        ///   The Sequoia MMC RDB key element.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        private IbconfigRdbKeyElementManager SequoiaDatabaseMmcRdbKeyElement { get; set; }

        /// <summary>
        ///   Gets or sets the Sequoia OLAP database RDB key element.
        /// </summary>
        /// <value>
        ///   The Sequoia OLAP database RDB key element.
        /// </value>
        private RdbKeyElementManager SequoiaOlapDatabaseRdbKeyElement { get; set; }

        /// <summary>
        ///   Gets or sets the Sequoia caching connection string element.
        /// </summary>
        /// <value>
        ///   The Sequoia caching connection string element.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        private ConnectionStringElementManager SequoiaCachingConnectionStringElement { get; set; }

        /// <summary>
        ///   Gets or sets the Sequoia database connection string element.
        /// </summary>
        /// <value>
        ///   The Sequoia database connection string element.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        private ConnectionStringElementManager SequoiaDatabaseConnectionStringElement { get; set; }

        /// <summary>
        ///   Gets or sets the PetaPoco Sequoia database connection string element.
        /// </summary>
        /// <value>
        ///   The Sequoia database connection string element.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        private PetaPocoDbConnectionStringElementManager PetaPocoSequoiaDatabaseConnectionStringElement { get; set; }

        /// <summary>
        ///   Gets or sets the PetaPoco Sequoia data warehouse database connection string element.
        /// </summary>
        /// <value>
        ///   The Sequoia database connection string element.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        private PetaPocoDataWarehouseDbConnectionStringElementManager PetaPocoSequoiaDataWarehouseDatabaseConnectionStringElement { get; set; }

        public ConnectionStringManager(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        ///   Loads the configuration files.
        /// </summary>
        /// <param name="connectionStringsConfigFilePath">
        ///   The connection strings configuration file path.
        /// </param>
        public void LoadConfigurationFiles(string connectionStringsConfigFilePath)
        {
            // Once a database path is selected get all the files required.
            GetConnectionStringsConfig(connectionStringsConfigFilePath);
            GetRdbKeysConfig(connectionStringsConfigFilePath);
            GetMmcRdbKeysConfig(connectionStringsConfigFilePath);

            // Bind the key managers to the newly loaded documents.
            SequoiaDatabaseRdbKeyElement = null;
            SequoiaDatabaseMmcRdbKeyElement = null;
            SequoiaOlapDatabaseRdbKeyElement = null;
            SequoiaCachingConnectionStringElement = null;
            SequoiaDatabaseConnectionStringElement = null;
            PetaPocoSequoiaDatabaseConnectionStringElement = null;
            PetaPocoSequoiaDataWarehouseDatabaseConnectionStringElement = null;
        }

        /// <summary>
        ///   Saves changes made to the configuration files.
        /// </summary>
        public void SaveConfigurationFiles()
        {
            // Save all changes
            SaveConnectionStringsConfig();
            SaveFensaFenConfig();
            SaveMmcFensaFenConfig();
        }

        /// <summary>
        ///   Sets host and database name for Sequoia database.
        /// </summary>
        /// <param name="instanceName">
        ///   Name of the instance.
        /// </param>
        /// <param name="databaseName">
        ///   Name of the database.
        /// </param>
        public void SetSequoiaDatabaseLocation(string instanceName, string databaseName)
        {
            Logger.Debug(x => x.Message("Setting sequoia instance to '{0}' and the database to '{1}", instanceName, databaseName));
            GetElementKeyManagers();
            SequoiaDatabaseRdbKeyElement.SetDatabaseName(databaseName);
            SequoiaDatabaseRdbKeyElement.SetDatabaseInstance(instanceName);
            SequoiaDatabaseMmcRdbKeyElement.SetDatabaseName(databaseName);
            SequoiaDatabaseMmcRdbKeyElement.SetDatabaseInstance(instanceName);
            SequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
            SequoiaDatabaseConnectionStringElement.SetDatabaseInstance(instanceName);
            PetaPocoSequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
            PetaPocoSequoiaDatabaseConnectionStringElement.SetDatabaseInstance(instanceName);
            PetaPocoSequoiaDataWarehouseDatabaseConnectionStringElement.SetDatabaseName(databaseName);
            PetaPocoSequoiaDataWarehouseDatabaseConnectionStringElement.SetDatabaseInstance(instanceName);
        }

        /// <summary>
        ///   Sets host and database name for Sequoia Database from the connection string.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <returns>True if the connection string is a valid OLE DB connection string; False if it is not.</returns>
        public bool SetSequoiaDatabaseFromConnectionString(string connectionString)
        {
            if (GetDatabaseInfoFromConnectionString(connectionString) == null)
            {
                return false;
            }

            GetElementKeyManagers();
            Logger.Debug(x => x.Message("Setting sequoia db connection string to '{0}'", RemovePassword(connectionString)));
            SequoiaDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
            SequoiaDatabaseMmcRdbKeyElement.UpdateConnectionString(connectionString);
            SequoiaDatabaseConnectionStringElement.UpdateConnectionString(connectionString);
            PetaPocoSequoiaDatabaseConnectionStringElement.UpdateConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
            return true;
        }

        /// <summary>
        ///   Sets host and database name for Sequoia OLAP database.
        /// </summary>
        /// <param name="instanceName">
        ///   Name of the instance.
        /// </param>
        /// <param name="databaseName">
        ///   Name of the database.
        /// </param>
        public void SetOlapDatabaseLocation(string instanceName, string databaseName)
        {
            Logger.Debug(x => x.Message("Setting olap instance to '{0}' and the database to '{1}", instanceName, databaseName));
            GetRdbKeyElements();
            SequoiaOlapDatabaseRdbKeyElement.SetDatabaseName(databaseName);
            SequoiaOlapDatabaseRdbKeyElement.SetDatabaseInstance(instanceName);
        }

        /// <summary>
        ///   Sets host and database name for Sequoia OLAP database from the connection string.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <returns>True if the connection string is a valid OLE DB connection string; False if it is not.</returns>
        public bool SetOlapDatabaseFromConnectionString(string connectionString)
        {
            if (GetDatabaseInfoFromConnectionString(connectionString) == null)
            {
                return false;
            }

            Logger.Debug(x => x.Message("Setting olap db connection string to '{0}'", RemovePassword(connectionString)));
            GetRdbKeyElements();
            SequoiaOlapDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
            GetConnectionStringElements();

            PetaPocoSequoiaDataWarehouseDatabaseConnectionStringElement.UpdateConnectionString(connectionString);
            return true;
        }

        /// <summary>
        ///   Sets the caching database location.
        /// </summary>
        /// <param name="instanceName">
        ///   Name of the instance.
        /// </param>
        /// <param name="databaseName">
        ///   Name of the database.
        /// </param>
        public void SetCachingDatabaseLocation(string instanceName, string databaseName)
        {
            GetConnectionStringElements();
            SequoiaCachingConnectionStringElement.SetDatabaseName(databaseName);
            SequoiaCachingConnectionStringElement.SetDatabaseInstance(instanceName);
        }

        /// <summary>
        ///   Sets host and database name for the caching database from the connection string.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <returns>True if the connection string is a valid OLE DB connection string; False if it is not.</returns>
        public bool SetCachingDatabaseFromConnectionString(string connectionString)
        {
            if (GetDatabaseInfoFromConnectionString(connectionString) == null)
            {
                return false;
            }

            GetConnectionStringElements();
            Logger.Debug(x => x.Message("Setting caching connection string to '{0}'", RemovePassword(connectionString)));
            SequoiaCachingConnectionStringElement.UpdateConnectionString(connectionString);
            return true;
        }

        /// <summary>
        ///   Gets the caching database info.
        /// </summary>
        /// <returns>The caching database info.</returns>
        private IDatabaseInfo GetCachingDatabaseInfo()
        {
            GetElementKeyManagers();
            return SequoiaCachingConnectionStringElement.GetDatabaseInfo();
        }

        /// <summary>
        ///   Gets the OLAP database info.
        /// </summary>
        /// <returns>The OLAP database info.</returns>
        private IDatabaseInfo GetOlapDatabaseInfo()
        {
            GetElementKeyManagers();
            return SequoiaOlapDatabaseRdbKeyElement.GetDatabaseInfo();
        }

        /// <summary>
        ///   Gets the Sequoia database info.
        /// </summary>
        /// <returns>The Sequoia database info.</returns>
        private IDatabaseInfo GetSequoiaDatabaseInfo()
        {
            GetElementKeyManagers();
            return SequoiaDatabaseConnectionStringElement.GetDatabaseInfo();
        }

        /// <summary>
        ///   Gets the connection strings configuration.
        /// </summary>
        /// <param name="connectionStringsRdbKeysConfigFilePath">
        ///   The connection strings RDB keys configuration file path.
        /// </param>
        private void GetConnectionStringsConfig(string connectionStringsRdbKeysConfigFilePath)
        {
            m_ConnectionStringsFileWrapper =
                m_FileSystemFactory.GetFileWrapper(
                    PathWrapper.Combine(connectionStringsRdbKeysConfigFilePath, ConnectionstringsFilename));

            if (!m_ConnectionStringsFileWrapper.Exists)
            {
                Logger.Error(x => x.Message("Configuration file {0} does not exist", m_ConnectionStringsFileWrapper.FullName));
                return;
            }

            try
            {
                m_ConnectionStringConfig = XDocument.Load(m_ConnectionStringsFileWrapper.FullName);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An exception occured when loading configuration file {0}",
                        m_ConnectionStringsFileWrapper.FullName).Exception(ex));
            }
        }

        /// <summary>
        ///   Gets the RDB keys configuration.
        /// </summary>
        /// <param name="connectionStringsRdbKeysConfigFilePath">
        ///   The connection strings RDB keys configuration file path.
        /// </param>
        private void GetRdbKeysConfig(string connectionStringsRdbKeysConfigFilePath)
        {
            m_FensaFenFileWrapper =
                m_FileSystemFactory.GetFileWrapper(
                    PathWrapper.Combine(connectionStringsRdbKeysConfigFilePath, FensaFenConfigFileName));

            if (!m_FensaFenFileWrapper.Exists)
            {
                Logger.Error(x => x.Message("RdbKeysConfig file {0} does not exist", m_FensaFenFileWrapper.FullName));
                return;
            }

            try
            {
                m_FensaFenConfig = XDocument.Load(m_FensaFenFileWrapper.FullName);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An exception occured when loading rdbkeys config file {0}",
                        m_FensaFenFileWrapper.FullName).Exception(ex));
            }
        }

        /// <summary>
        ///   Gets the MMC RDB keys configuration.
        /// </summary>
        /// <param name="connectionStringsRdbKeysConfigFilePath">
        ///   The connection strings RDB keys configuration file path.
        /// </param>
        private void GetMmcRdbKeysConfig(string connectionStringsRdbKeysConfigFilePath)
        {
            m_MmcFensaFenFileWrapper =
                m_FileSystemFactory.GetFileWrapper(
                    PathWrapper.Combine(connectionStringsRdbKeysConfigFilePath, MmcFensaFenConfigFileName));

            if (!m_MmcFensaFenFileWrapper.Exists)
            {
                Logger.Error(x => x.Message("MMC FensaFen config file {0} does not exist", m_MmcFensaFenFileWrapper.FullName));
                return;
            }

            try
            {
                m_MmcFensaFenConfig = XDocument.Load(m_MmcFensaFenFileWrapper.FullName);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An exception occured when loading mmc fensafen config file {0}",
                        m_MmcFensaFenFileWrapper.FullName).Exception(ex));
            }
        }

        /// <summary>
        ///   Saves the connection strings configuration.
        /// </summary>
        private void SaveConnectionStringsConfig()
        {
            if (m_ConnectionStringConfig == null || m_ConnectionStringsFileWrapper == null)
            {
                return;
            }

            Logger.Debug(
                x => x.Message("Attempting to save to {0}", m_ConnectionStringsFileWrapper.FullName));
            m_ConnectionStringConfig.Save(m_ConnectionStringsFileWrapper.FullName);
            Logger.Debug(
                x => x.Message("Done saving to {0}", m_ConnectionStringsFileWrapper.FullName));
        }

        /// <summary>
        ///   Saves the FensaFen configuration.
        /// </summary>
        private void SaveFensaFenConfig()
        {
            if (m_FensaFenConfig == null || m_FensaFenFileWrapper == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Attempting to save to {0}", m_FensaFenFileWrapper.FullName));
            m_FensaFenConfig.Save(m_FensaFenFileWrapper.FullName);
            Logger.Debug(x => x.Message("Done saving to {0}", m_FensaFenFileWrapper.FullName));
        }

        /// <summary>
        ///   Saves the MMC FensaFen configuration.
        /// </summary>
        private void SaveMmcFensaFenConfig()
        {
            if (m_MmcFensaFenConfig == null || m_MmcFensaFenFileWrapper == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Attempting to save to {0}", m_MmcFensaFenFileWrapper.FullName));
            m_MmcFensaFenConfig.Save(m_MmcFensaFenFileWrapper.FullName);
            Logger.Debug(x => x.Message("Done saving to {0}", m_MmcFensaFenFileWrapper.FullName));
        }

        /// <summary>
        ///   Gets the element key managers.
        /// </summary>
        private void GetElementKeyManagers()
        {
            GetRdbKeyElements();
            GetConnectionStringElements();
        }

        /// <summary>
        ///   Gets the RDB key elements.
        /// </summary>
        private void GetRdbKeyElements()
        {
            // If null then create the key managers. 
            if (SequoiaDatabaseRdbKeyElement == null)
            {
                SequoiaDatabaseRdbKeyElement = new RdbKeyElementManager(
                    m_FensaFenConfig,
                    "default",
                    "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.");
            }

            if (SequoiaOlapDatabaseRdbKeyElement == null)
            {
                SequoiaOlapDatabaseRdbKeyElement = new RdbKeyElementManager(
                    m_FensaFenConfig,
                    "SequoiaDataWarehouse",
                    "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDataWarehouseDB;Data Source=.");
            }

            if (SequoiaDatabaseMmcRdbKeyElement == null)
            {
                SequoiaDatabaseMmcRdbKeyElement = new IbconfigRdbKeyElementManager(
                        m_MmcFensaFenConfig,
                        "default",
                        "Database=SequoiaDB;Server=(local);Integrated Security=SSPI",
                        "CYRETIX.Sequoia.SecurityObjectModel");
            }
        }

        /// <summary>
        ///   Gets the connection string elements.
        /// </summary>
        private void GetConnectionStringElements()
        {
            // If null then create the key managers. 
            if (SequoiaCachingConnectionStringElement == null)
            {
                SequoiaCachingConnectionStringElement =
                    new ConnectionStringElementManager(
                        m_ConnectionStringConfig,
                        "SequoiaCaching",
                        "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaCaching;Data Source=.",
                        "System.Data.SqlClient");
            }

            if (SequoiaDatabaseConnectionStringElement == null)
            {
                SequoiaDatabaseConnectionStringElement =
                    new ConnectionStringElementManager(
                        m_ConnectionStringConfig,
                        "SequoiaDatabase",
                        "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.",
                        null);
            }

            if (PetaPocoSequoiaDatabaseConnectionStringElement == null)
            {
                PetaPocoSequoiaDatabaseConnectionStringElement =
                    new PetaPocoDbConnectionStringElementManager(
                        m_ConnectionStringConfig,
                        "PetaPocoSequoiaDatabase",
                        "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.",
                        "System.Data.SqlClient");
            }

            if (PetaPocoSequoiaDataWarehouseDatabaseConnectionStringElement == null)
            {
                PetaPocoSequoiaDataWarehouseDatabaseConnectionStringElement =
                    new PetaPocoDataWarehouseDbConnectionStringElementManager(
                        m_ConnectionStringConfig,
                        "PetaPocoSequoiaDataWarehouseDatabase",
                        "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDataWarehouseDB;Data Source=.",
                        "System.Data.SqlClient");
            }
        }

        private IDatabaseInfo GetDatabaseInfoFromConnectionString(string connectionString)
        {
            System.Data.OleDb.OleDbConnectionStringBuilder builder;
            try
            {
                builder = new System.Data.OleDb.OleDbConnectionStringBuilder(connectionString);
            }
            catch (ArgumentException)
            {
                return null;
            }

            string databaseName = GetDatabaseNameFromConnectionStringBuilder(builder);
            return new DatabaseInfo(GetDataSourceFromConnectionStringBuilder(builder), databaseName, connectionString);
        }

        private static string RemovePassword(string connectionString)
        {
            var builder = new System.Data.OleDb.OleDbConnectionStringBuilder(connectionString);
            builder.Remove("Password");
            builder.Remove("Pwd");
            return builder.ConnectionString;
        }

        private string GetDataSourceFromConnectionStringBuilder(System.Data.OleDb.OleDbConnectionStringBuilder builder)
        {
            object value;
            builder.TryGetValue("Data Source", out value);
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return value.ToString();
            }

            builder.TryGetValue("Server", out value);
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return value.ToString();
            }

            builder.TryGetValue("Address", out value);
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return value.ToString();
            }

            builder.TryGetValue("Addr", out value);
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return value.ToString();
            }

            builder.TryGetValue("Network Address", out value);
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return value.ToString();
            }

            return string.Empty;
        }

        private string GetDatabaseNameFromConnectionStringBuilder(System.Data.OleDb.OleDbConnectionStringBuilder builder)
        {
            object value;
            builder.TryGetValue("Initial Catalog", out value);
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return value.ToString();
            }

            builder.TryGetValue("Database", out value);
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return value.ToString();
            }

            return string.Empty;
        }
    }
}
