/*
 * Builds a PetaPoco database for SQL Server from the connection string given by the injected
 * provider, and returns null when no usable string is available.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts;
using PetaPoco;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Impl
{
    public class DatabaseFactory : IDatabaseFactory
    {
        #region Logging

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        readonly IConnectionStringProvider m_ConnectionStringProvider;

        public DatabaseFactory(IConnectionStringProvider connectionStringProvider)
        {
            m_ConnectionStringProvider = connectionStringProvider;
        }

        public IDatabase GetDatabase()
        {
            // The provider signals failure with null or empty, so both are checked and turned into
            // a null database, which callers must handle.
            var databaseConnectionString = m_ConnectionStringProvider.GetConnectionString();
            if (string.IsNullOrEmpty(databaseConnectionString))
            {
                Logger.Error(x => x.Message("Unable to create Sequoia database connection, connection string is empty"));
                return null;
            }

            IDatabase database = new Database(databaseConnectionString, "System.Data.SqlClient");
            return database;
        }
    }
}
