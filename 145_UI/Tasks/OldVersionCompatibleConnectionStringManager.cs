/*
 * Reads database connection details from an older server's installed service configuration files.
 * LoadConfigurationFiles parses the data repository service and data warehouse service config
 * files under a server directory into XML documents held in fields. Each info property then
 * queries those documents again on every read, returning null where the matching entry is absent.
 * The Sequoia, PetaPoco and caching infos come from connectionStrings add elements of the first
 * file, and the OLAP info from a custom rdbKey element of the second. Each info keeps a connection
 * string and adds the data source and catalog parsed from it by the SQL or OLE DB builder.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;

    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.ConnectionStringManager;

    /// <summary>
    /// The <see cref="IConnectionStringManager"/> implementation for old version Sequoia
    /// </summary>
    public class OldVersionCompatibleConnectionStringManager : IOldVersionCompatibleConnectionStringManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Both file names are combined with the server directory passed to IsOldVersion and
        /// LoadConfigurationFiles.
        /// </summary>
        private const string DrsConfigFileName = "CYRETIX.Sequoia.DataRepositoryService.exe.config";
        private const string DataWarehouseConfigFileName = "CYRETIX.Sequoia.DataWarehouseService.exe.config";
        private IFileWrapper m_DrsFileWrapper;
        private IFileWrapper m_DataWarehouseFileWrapper;

        private XDocument m_DrsConfiguration;
        private XDocument m_DataWarehouseConfiguration;

        /// <summary>
        /// Gets the Sequoia database info
        /// </summary>
        public IDatabaseInfo SequoiaDatabaseInfo
        {
            // Nothing is cached: each read searches the loaded document again and builds a new
            // DatabaseInfo.
            get { return GetSequoiaDatabaseInfo(); }
        }

        /// <summary>
        /// Gets the caching database info
        /// </summary>
        public IDatabaseInfo CachingDatabaseInfo
        {
            get { return GetCachingDatabaseInfo(); }
        }

        /// <summary>
        /// Gets the OLAP (data warehouse) database info
        /// </summary>
        public IDatabaseInfo OlapDatabaseInfo
        {
            get { return GetOlapDatabaseInfo(); }
        }

        /// <summary>
        /// Gets the PetaPoco Sequoia database info.
        /// </summary>
        public IDatabaseInfo PetaPocoSequoiaDatabaseInfo
        {
            get { return GetPetaPocoSequoiaDatabaseInfo(); }
        }

        public OldVersionCompatibleConnectionStringManager(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        /// Only the data repository service config is tested; its existence alone marks the server
        /// as an old version, and the file is not read.
        /// </summary>
        public bool IsOldVersion(string serverPath)
        {
            return m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(serverPath, DrsConfigFileName)).Exists;
        }

        /// <summary>
        /// Must run before any info property is read. A file that is absent leaves its document
        /// field untouched, and any exception is logged and swallowed, so a failure may leave one
        /// document loaded and the other not.
        /// </summary>
        public void LoadConfigurationFiles(string serverPath)
        {
            try
            {
                m_DrsFileWrapper = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(serverPath, DrsConfigFileName));
                m_DataWarehouseFileWrapper = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(serverPath, DataWarehouseConfigFileName));

                if (m_DrsFileWrapper.Exists)
                {
                    m_DrsConfiguration = XDocument.Load(m_DrsFileWrapper.FullName);
                }

                if (m_DataWarehouseFileWrapper.Exists)
                {
                    m_DataWarehouseConfiguration = XDocument.Load(m_DataWarehouseFileWrapper.FullName);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(l => l.Message("An exception occured when loading configuration files in {0}", serverPath).Exception(ex));
            }
        }

        private IDatabaseInfo GetSequoiaDatabaseInfo()
        {
            return GetSequoiaDatabaseInfo("SequoiaDatabase");
        }

        private IDatabaseInfo GetPetaPocoSequoiaDatabaseInfo()
        {
            return GetSequoiaDatabaseInfo("PetaPocoSequoiaDatabase");
        }

        /// <summary>
        /// Shared by the Sequoia and PetaPoco lookups, which differ only in the name attribute they
        /// match.
        /// </summary>
        private IDatabaseInfo GetSequoiaDatabaseInfo(string nameAttributeValue)
        {
            XElement configElement = null;

            configElement = m_DrsConfiguration.Descendants("connectionStrings").Descendants("add")
                .Where(x => x.Attribute("name").Value == nameAttributeValue).FirstOrDefault();

            if (configElement == null)
            {
                return null;
            }

            var connectionString = configElement.Attribute("connectionString").Value;
            Logger.Debug(x => x.Message("Connection string found for {0}", nameAttributeValue));

            // A provider= keyword, matched without regard to case, marks an OLE DB string, which
            // SqlConnectionStringBuilder would reject. For example, Provider=SQLOLEDB.1;Data
            // Source=srv;Initial Catalog=db gives data source srv and catalog db, and the original
            // string is kept as given.
            if (connectionString.ToLower().Contains("provider="))
            {
                var sqlConnectionStringBuilder = new OleDbConnectionStringBuilder(connectionString);
                object cat;
                sqlConnectionStringBuilder.TryGetValue("Initial Catalog", out cat);

                return new DatabaseInfo(sqlConnectionStringBuilder.DataSource, cat.ToString(), connectionString);
            }
            else
            {
                // create the info
                var sqlConnectionStringBuilder = new SqlConnectionStringBuilder(connectionString);

                return new DatabaseInfo(sqlConnectionStringBuilder.DataSource, sqlConnectionStringBuilder.InitialCatalog, connectionString);
            }
        }

        private IDatabaseInfo GetCachingDatabaseInfo()
        {
            XElement configElement = null;

            configElement = m_DrsConfiguration.Descendants("connectionStrings").Descendants("add")
            .Where(x => x.Attribute("name").Value == "SequoiaCaching").FirstOrDefault();

            if (configElement == null)
            {
                return null;
            }

            // needed for SQLOLEDB connections
            var connectionString = configElement.Attribute("connectionString").Value;
            // Only the exact text Provider=SQLOLEDB.1; is removed, and case must match, so
            // SqlConnectionStringBuilder can parse the rest; the info keeps this stripped string,
            // not the file's original.
            if (!string.IsNullOrEmpty(connectionString))
                connectionString = connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty);

            Logger.Debug(x => x.Message("Connection string found for {0}", "SequoiaCaching"));
            var sqlConnectionStringBuilder = new SqlConnectionStringBuilder(connectionString);

            return new DatabaseInfo(sqlConnectionStringBuilder.DataSource, sqlConnectionStringBuilder.InitialCatalog, connectionString);
        }

        private IDatabaseInfo GetOlapDatabaseInfo()
        {
            XElement configElement = null;

            // Returns null when no data warehouse config was loaded.
            if (m_DataWarehouseConfiguration == null)
            {
                return null;
            }

            // The entry sits in a custom fensaFen section rather than in connectionStrings, and
            // its string is held in a connection attribute; it is always parsed as OLE DB.
            configElement = m_DataWarehouseConfiguration.Descendants("fensaFen")
            .Descendants("rdbKeys")
            .Descendants("rdbKey")
            .Where(x => x.Attribute("name").Value == "SequoiaDataWarehouse").FirstOrDefault();

            if (configElement == null)
            {
                return null;
            }

            var connectionString = configElement.Attribute("connection").Value;
            var sqlConnectionStringBuilder = new OleDbConnectionStringBuilder(connectionString);
            object catalog;
            sqlConnectionStringBuilder.TryGetValue("Initial Catalog", out catalog);

            return new DatabaseInfo(sqlConnectionStringBuilder.DataSource, catalog.ToString(), connectionString);
        }
    }
}
