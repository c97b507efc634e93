/*
 * Decides during an upgrade whether the OLAP data warehouse database must be rebuilt, and reports
 * a Database problem whenever it cannot decide. GatherData reads the state bag and finds
 * OlapTableVersions.xml under the server directory. It then loads connection settings from one of
 * two configuration layouts and opens a server-level OLE DB connection. If the database exists,
 * CompareTableList checks the expected tables from the XML against the versions stored in the
 * database and sets RebuildSequoiaDataWarehouseDb on the installation metadata. The XML file and
 * the metadata are kept in fields that GatherData must set before the private helpers read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataConfiguration;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.ConnectionStringManager;
using CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public class RebuildDataWarehouseGatherer : IDataGatherer
    {
        private const string OlapTableVersionsXml = "OlapTableVersions.xml";
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IConnectionStringManager m_ConnectionStringManager;
        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// These are assigned on each GatherData call and read by CompareTableList and
        /// GetExpectedTableRecords, so those helpers depend on GatherData having set them first.
        /// </summary>
        private string m_ServerDirectoryName;
        private IInstallationMetaData m_InstallationMetaData;
        private IFileWrapper m_OlapTableVersionsXmlFileWrapper;

        public int Priority => 35;

        public RebuildDataWarehouseGatherer(IConnectionStringManager connectionStringManager, IFileSystemFactory fileSystemFactory)
        {
            m_ConnectionStringManager = connectionStringManager;
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        /// An empty list means the tables could be checked, whatever the rebuild decision was; each
        /// failure path adds one Database entry. A fresh install returns Database at once, without
        /// touching the file system.
        /// </summary>
        public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
        {
            OleDbConnectionStringProvider connectionStringProvider;
            IDatabaseInfo databaseInfo;

            if (IsFreshInstall(stateBag))
            {
                return new List<DataGathererProblems> { DataGathererProblems.Database };
            }

            IList<DataGathererProblems> problemGatherer = new List<DataGathererProblems>();

            // Expects the path that SequoiaInstallDirectoryPopulator stores under this key.
            m_ServerDirectoryName = stateBag.SafeGetValue<string, object, string>("ServerDirectory");

            IDirectoryWrapper serverDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(m_ServerDirectoryName);
            // Matches paths whose first folder below the server directory starts with digits,
            // compared in upper case so casing does not matter. With server directory C:\S,
            // C:\S\12\OlapTableVersions.xml matches and is skipped, while
            // C:\S\Data\OlapTableVersions.xml does not.
            Regex regex = new Regex("^" + Regex.Escape(serverDirectoryWrapper.FullName.ToUpper()) + @"\\\d+");

            IList<IFileWrapper> olapTableVersionsXmlFileWrappers = serverDirectoryWrapper.GetFiles(OlapTableVersionsXml, SearchOption.AllDirectories);

            // A null or empty search result leaves the field null, and so does a result where
            // every file lies inside a digit-named folder.
            m_OlapTableVersionsXmlFileWrapper = olapTableVersionsXmlFileWrappers == null || !olapTableVersionsXmlFileWrappers.Any() ? null : olapTableVersionsXmlFileWrappers.FirstOrDefault(x => !regex.IsMatch(x.FullName.ToUpper()));

            if (m_OlapTableVersionsXmlFileWrapper == null || !m_OlapTableVersionsXmlFileWrapper.Exists)
            {
                Logger.Debug(x => x.Message("Unable to locate OlapTableVersions.xml file"));
                problemGatherer.Add(DataGathererProblems.Database);

                return problemGatherer;
            }

            // A value of any other type becomes null through the as cast and is reported in the
            // same way as a missing value.
            object installationMetaData = stateBag.SafeGetValue<string, object>("InstallationMetaDataKey");

            m_InstallationMetaData = installationMetaData as IInstallationMetaData;

            if (m_InstallationMetaData == null)
            {
                Logger.Debug(x => x.Message("Could not get meta data"));
                problemGatherer.Add(DataGathererProblems.Database);

                return problemGatherer;
            }


            IOldVersionCompatibleConnectionStringManager oldVersionCompatibleConnectionStringManager = new OldVersionCompatibleConnectionStringManager(m_FileSystemFactory);
            // Old-layout servers load configuration from the server directory itself, and newer
            // ones from its Common\Configuration subfolder.
            if (oldVersionCompatibleConnectionStringManager.IsOldVersion(m_ServerDirectoryName))
            {
                oldVersionCompatibleConnectionStringManager.LoadConfigurationFiles(m_ServerDirectoryName);
                databaseInfo = oldVersionCompatibleConnectionStringManager.OlapDatabaseInfo;
            }
            else
            {
                m_ConnectionStringManager.LoadConfigurationFiles(PathWrapper.Combine(m_ServerDirectoryName, @"Common\Configuration"));
                databaseInfo = m_ConnectionStringManager.OlapDatabaseInfo;
            }

            if (databaseInfo == null)
            {
                Logger.Debug(x => x.Message("Unable to determine OLAP database information"));
                problemGatherer.Add(DataGathererProblems.Database);

                return problemGatherer;
            }

            connectionStringProvider = new OleDbConnectionStringProvider { DatabaseName = databaseInfo.DatabaseName, Server = databaseInfo.Instance, IntegratedSecurity = true };


            using (DbConnection connection = connectionStringProvider.ProviderFactory.CreateConnection())
            {
                try
                {
                    // The database name is left out so the connection can open even when the
                    // database is missing; whether it exists is then checked through master.
                    connection.ConnectionString = connectionStringProvider.GetConnectionStringWithoutDatabaseName();
                    connection.Open();


                    if (DoesDatabaseExist(connection, connectionStringProvider))
                    {
                        // Only the rebuild flag changes here; a table mismatch adds nothing to the
                        // problem list.
                        CompareTableList(connection, connectionStringProvider.DatabaseName);
                    }
                    else
                    {
                        Logger.Debug(x => x.Message("Database {0} does not exist", connectionStringProvider.DatabaseName));
                        problemGatherer.Add(DataGathererProblems.Database);
                    }
                }
                catch (DbException ex)
                {
                    Logger.Error(x => x.Message("Exception occured connecting to database.").Exception(ex));
                    problemGatherer.Add(DataGathererProblems.Database);
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("Unexpected exception occured").Exception(ex));
                    problemGatherer.Add(DataGathererProblems.Database);
                }
            }
            return problemGatherer;
        }

        /// <summary>
        /// Stops at the first expected table that is absent or has a different version, and sets
        /// the flag to true. Each matching table sets it to false, so with no expected tables the
        /// flag keeps its old value. Example: expected A v2 and B v3 against stored A v2 and B v1
        /// gives false after A, then true at B.
        /// </summary>
        private void CompareTableList(DbConnection connection, string databaseName)
        {
            List<TableRecord> existingTables = new OlapDatabaseCommands().GetTableVersionInformation(connection, databaseName).ToList();

            foreach (ExpectedTableRecord expectedTableRecord in GetExpectedTableRecords().ToList())
            {
                // DefaultIfEmpty yields a single null when no row has the name, so record is null
                // for a missing table; if names are duplicated, the first row is used.
                TableRecord record = existingTables.Where(x => x.TableName == expectedTableRecord.TableName).DefaultIfEmpty().FirstOrDefault();

                if (record == null)
                {
                    Logger.Debug(x => x.Message("Expected table record '{0}' does not exist in the target db", expectedTableRecord.TableName));
                    m_InstallationMetaData.RebuildSequoiaDataWarehouseDb = true;
                    return;
                }

                if (record.Version != expectedTableRecord.Version)
                {
                    Logger.Debug(x => x.Message("Expected table record '{0}' is incorrect version in the target db", expectedTableRecord.TableName));
                    m_InstallationMetaData.RebuildSequoiaDataWarehouseDb = true;
                    return;
                }
                Logger.Debug(x => x.Message("Expected table record '{0}' exists in the target db", expectedTableRecord.TableName));
                m_InstallationMetaData.RebuildSequoiaDataWarehouseDb = false;
            }
        }

        /// <summary>
        /// Reloads the file on every call and reads every table element at any depth; a missing
        /// attribute throws NullReferenceException and a non-integer version throws
        /// FormatException.
        /// </summary>
        private IEnumerable<ExpectedTableRecord> GetExpectedTableRecords()
        {
            return XDocument.Load(m_OlapTableVersionsXmlFileWrapper.FullName).Descendants("table").Select(tableElement => new ExpectedTableRecord
            {
                DisplayName = tableElement.Attribute("displayName").Value,
                TableName = tableElement.Attribute("tableName").Value,
                Version = Convert.ToInt32(tableElement.Attribute("version").Value),
                ServiceIdentifier = tableElement.Attribute("serviceIdentifier").Value
            }).ToList();
        }

        private bool DoesDatabaseExist(DbConnection connection, OleDbConnectionStringProvider connectionStringProvider)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                // The ? is a positional OLE DB parameter, filled by the single unnamed parameter
                // added below.
                command.CommandText = "SELECT Count(*) FROM [master].[dbo].[sysdatabases] WHERE [master].[dbo].[sysdatabases].[name] = ?";
                DbParameter databaseNameParameter = command.CreateParameter();
                // A null name is sent as DBNull; comparing with NULL matches no row, so the method
                // returns false.
                databaseNameParameter.Value = (object)connectionStringProvider.DatabaseName ?? DBNull.Value;
                command.Parameters.Add(databaseNameParameter);
                int result = (int)command.ExecuteScalar();
                return result > 0;
            }
        }

        /// <summary>
        /// Returns true only for InstallType.Fresh. A null value or a value of another type throws
        /// on the cast and is logged as not fresh, and enum values other than Fresh and Upgrade
        /// also give false.
        /// </summary>
        private bool IsFreshInstall(IDictionary<string, object> stateBag)
        {
            object installType = stateBag.SafeGetValue<string, object>("InstallType");

            try
            {
                switch ((InstallType)installType)
                {
                    case InstallType.Fresh:
                        return true;
                    case InstallType.Upgrade:
                        return false;
                }
            }
            catch (Exception)
            {
                Logger.Debug(x => x.Message("Unable to determine installation type"));
                return false;
            }
            return false;
        }
    }
}
