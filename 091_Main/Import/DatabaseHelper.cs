/*
 * Opens connections to the destination database, builds the plain select that reads a table in its
 * stored form, and commits transactions. A failed commit is rolled back and then rethrown.
 */
using System;
using System.Data.Common;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    internal class DatabaseHelper
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>An open connection to the destination database</summary>
        public DbConnection GetDbConnection(ImportInfo importInfo)
        {
            // The ImportInfo's provider factory makes the connection, so this code works with
            // whichever ADO.NET provider it supplies. The connection is returned open, and the
            // caller must dispose it.
            var connection = importInfo.DbProviderFactory.CreateConnection();
            connection.ConnectionString = importInfo.ConnectionString;
            connection.Open();
            return connection;
        }

        /// <summary>The query reading the table as it is stored, for writing it back</summary>
        public TableQuery GetUpdatableTableQuery(ImportInfo importInfo)
        {
            // Schema and table names are wrapped in square brackets, SQL Server's identifier
            // quoting, so names with spaces or reserved words still parse. Selecting all columns
            // returns the rows as stored, with mapped ids rather than the natural keys used for
            // comparing.
            return new TableQuery { Query = string.Format("select * from [{0}].[{1}]", importInfo.Table.SchemaName, importInfo.Table.TableName) };
        }

        public void CommitTransaction(DbTransaction transaction, string qualifiedTableName)
        {
            try
            {
                transaction.Commit();
                m_Logger.DebugFormat("Changes committed for table:[{0}]", qualifiedTableName);
            }
            catch (Exception ex)
            {
                m_Logger.ErrorFormat("Error while committing the changes for table:[{0}]", ex, qualifiedTableName);
                // Rollback runs before the exception leaves. The bare throw then rethrows the
                // original commit error with its stack trace intact.
                transaction.Rollback();
                throw;
            }
        }
    }
}
