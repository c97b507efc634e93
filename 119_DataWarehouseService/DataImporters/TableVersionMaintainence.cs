/*
 * Brings one row of the OLAP database's TableVersion table in line with the version that
 * OlapTableVersions.xml lists for a service. UpdateTableVersionFromXml loads connection settings
 * from the current directory and opens an OLE DB connection with integrated security. It then
 * checks that the database exists. MaintainTable finds the XML entry by service identifier and the
 * database row by that entry's table name. GetDatabaseAction picks insert, update or nothing, and
 * PostToDatabase carries out that choice through OlapDatabaseCommands. Exceptions raised inside
 * the connection's try block are logged, not rethrown.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataConfiguration;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.ConnectionStringManager;
using System;
using System.Xml.Linq;


namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters
{
    public class TableVersionMaintainence
    {
        private readonly IFileSystemFactory m_FileSystemFactory;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        
        public TableVersionMaintainence(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_FileSystemFactory = fileSystemFactory;
        }

        public void UpdateTableVersionFromXml(string tableIdentifier)
        {
            // Configuration is loaded from Environment.CurrentDirectory, while the XML file is
            // found beside the executing assembly. These two folders can differ.
            var manager = new ConnectionStringManager(m_FileSystemFactory);
            manager.LoadConfigurationFiles(Environment.CurrentDirectory);
            var provider = new OleDbConnectionStringProvider();
            provider.DatabaseName = manager.OlapDatabaseInfo.DatabaseName;
            provider.Server = manager.OlapDatabaseInfo.Instance;
            provider.IntegratedSecurity = true;
            using (DbConnection connection = provider.ProviderFactory.CreateConnection())
            {
                try
                {
                    // Connects without naming the database, so opening succeeds even when the
                    // database is missing. Every later query uses three-part names.
                    connection.ConnectionString = provider.GetConnectionStringWithoutDatabaseName();
                    connection.Open();

                    if (!DoesDatabaseExist(connection, provider))
                    {
                        Logger.ErrorFormat("Database {0} does not exist", provider.DatabaseName);
                        return;
                    }

                    Logger.Info("Starting to maintain table.");
                    MaintainTable(connection, provider.DatabaseName, tableIdentifier);
                }
                catch (DbException ex)
                {
                    Logger.Error("Exception occured connecting to database", ex);
                }
                catch (Exception ex)
                {
                    Logger.Error("unexpected exception occured", ex);
                }
            }
        }

        /// <summary>
        /// A missing XML entry stops the work before any table query runs. Otherwise one
        /// OlapDatabaseCommands instance serves both the read and the write.
        /// </summary>
        private void MaintainTable(DbConnection connection, string databaseName, string tableIdentifier)
        {
            var xmlTableRecord = GetTableRecordFromXmlFile(tableIdentifier);
            if (xmlTableRecord == null)
            {
                Logger.Warn("Aborting.");
                return;
            }

            OlapDatabaseCommands olapDatabaseCommands = new OlapDatabaseCommands();
            TableRecord databaseTableRecord = GetTableVersionInformationFormDatabase(connection, databaseName, xmlTableRecord.TableName, olapDatabaseCommands);

            DatabaseAction action = GetDatabaseAction(xmlTableRecord, databaseTableRecord);
            PostToDatabase(connection, xmlTableRecord, databaseTableRecord, databaseName, olapDatabaseCommands, action);
        }

        /// <summary>
        /// Update only runs when GetDatabaseAction found a row, so databaseTableRecord is non-null
        /// on that branch. Insert stores the XML TableName as the new row's name.
        /// </summary>
        private void PostToDatabase(DbConnection connection, ExpectedTableRecord xmlTableRecord, TableRecord databaseTableRecord, string databaseName, OlapDatabaseCommands databaseCommands, DatabaseAction action)
        {
            if (action == DatabaseAction.Insert)
            {
                Logger.Info("Inserting");
                databaseCommands.InsertTableRecord(connection, databaseName, xmlTableRecord.TableName, xmlTableRecord.Version);
                Logger.Info("Done inserting");
            }
            else if (action == DatabaseAction.Update)
            {
                Logger.Info("Updating");
                databaseCommands.UpdateTableVersion(connection, databaseTableRecord.TableVersionID,
                                                    databaseName, xmlTableRecord.Version);
                Logger.Info("Done updating");
            }
            else
            {
                Logger.Info("Nothing to insert / update");
            }
        }

        /// <summary>
        /// Any version difference triggers an update, not only a higher XML version. For example,
        /// XML 4 with database 3 gives Update; XML 2 with database 3 also gives Update, down to 2;
        /// equal versions give None.
        /// </summary>
        private DatabaseAction GetDatabaseAction(ExpectedTableRecord xmlTableRecord, TableRecord databaseTableRecord)
        {
            if (databaseTableRecord == null)
            {
                Logger.Info("A new record should be inserted into the database");
                return DatabaseAction.Insert;
            }
            else if (databaseTableRecord.Version != xmlTableRecord.Version)
            {
                Logger.Info("A record exists and should be updated");
                return DatabaseAction.Update;
            }

            Logger.Info("A record exists but should not need upddating");
            return DatabaseAction.None;
        }

        /// <summary>
        /// The outcome chosen by GetDatabaseAction and carried out by PostToDatabase.
        /// </summary>
        public enum DatabaseAction
        {
            None,
            Insert,
            Update
        }

        /// <summary>
        /// Returns the first entry whose serviceIdentifier equals the argument exactly, or null
        /// after logging when the file or the entry is missing.
        /// </summary>
        private ExpectedTableRecord GetTableRecordFromXmlFile(string identifier)
        {
            string expectedTableVersionConfigLocation = PathWrapper.Combine(PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"OlapTableVersions.xml");
            if (!new FileWrapper(expectedTableVersionConfigLocation).Exists)
            {
                Logger.ErrorFormat("Unable to find OlapTableVersions.xml in path {0}", expectedTableVersionConfigLocation);
                return null;
            }

            var xml = XDocument.Load(expectedTableVersionConfigLocation);
            // Every table element at any depth must carry all four attributes. A missing one
            // throws NullReferenceException on .Value, and a non-numeric version throws
            // FormatException. Both exceptions are caught by UpdateTableVersionFromXml.
            var tableRecords = from tableElement in xml.Descendants("table")
                               select new ExpectedTableRecord
                               {
                                   DisplayName = tableElement.Attribute("displayName").Value,
                                   TableName = tableElement.Attribute("tableName").Value,
                                   Version = Convert.ToInt32(tableElement.Attribute("version").Value),
                                   ServiceIdentifier = tableElement.Attribute("serviceIdentifier").Value
                               };
            var tableRecord = tableRecords.ToList().DefaultIfEmpty(null).FirstOrDefault(x => x.ServiceIdentifier == identifier);
            if (tableRecord == null)
            {
                Logger.ErrorFormat("Table identifier for {0} was not found.", identifier);
            }
            return tableRecord;
        }

        /// <summary>
        /// Reads the whole table and searches it in memory. The name comparison is exact and
        /// case-sensitive, and the first of any duplicate rows wins.
        /// </summary>
        private TableRecord GetTableVersionInformationFormDatabase(DbConnection connection, string databaseName, string tableName, OlapDatabaseCommands databaseCommands)
        {
            IList<TableRecord> databaseTableRecords = databaseCommands.GetTableVersionInformation(connection, databaseName).ToList();
            TableRecord databaseTableRecord = null;

            // The empty result is handled before the search, so the predicate only runs over real
            // rows.
            if (databaseTableRecords.Count == 0)
            {
                Logger.Info("No data returned");
            }
            else
            {
                databaseTableRecord =
                                    databaseTableRecords.DefaultIfEmpty(null).FirstOrDefault(x => x.TableName == tableName);
            }

            if (databaseTableRecord == null)
            {
                Logger.Info(x => x.Message("Table information for {0} was not found.", tableName));
            }

            return databaseTableRecord;
        }

        /// <summary>
        /// Counts master.dbo.sysdatabases rows with the configured name. A null name becomes empty
        /// text and gives a count of 0, so it reports false. Quotes are doubled so the name stays
        /// one literal.
        /// </summary>
        private static bool DoesDatabaseExist(DbConnection connection, IConnectionStringProvider connectionStringProvider)
        {
            using (DbCommand masterCmd = connection.CreateCommand())
            {
                masterCmd.CommandText = string.Format("SELECT Count(*) FROM [master].[dbo].[sysdatabases] WHERE [master].[dbo].[sysdatabases].[name] = '{0}'", (connectionStringProvider.DatabaseName ?? string.Empty).Replace("'", "''"));
                return ((int)masterCmd.ExecuteScalar()) > 0;
            }
        }
    }
}
