using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    /// <summary>
    /// Gives the ADO.NET provider of a connection string and the data adapters that write a table back through it
    /// </summary>
    public class AdapterFactory
    {
        /// <summary>
        /// An OLE DB connection string (one naming a Provider, as in the FensaFen rdbKeys) goes through OLE DB, any other through SqlClient
        /// </summary>
        public static DbProviderFactory GetProviderFactoryFromConnectionString(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return builder.ContainsKey("Provider") ? (DbProviderFactory)OleDbFactory.Instance : SqlClientFactory.Instance;
        }

        /// <summary>
        /// Creates a data adapter that reads with the query and writes inserts, updates and deletes back within the transaction
        /// </summary>
        public DbDataAdapter CreateAdapter(DbConnection connection, DbTransaction transaction, string query)
        {
            var providerFactory = DbProviderFactories.GetFactory(connection);

            var selectCommand = connection.CreateCommand();
            selectCommand.CommandText = query;
            selectCommand.Transaction = transaction;

            var adapter = providerFactory.CreateDataAdapter();
            adapter.SelectCommand = selectCommand;

            var commandBuilder = providerFactory.CreateCommandBuilder();
            commandBuilder.DataAdapter = adapter;

            adapter.InsertCommand = WithTransaction(commandBuilder.GetInsertCommand(), transaction);
            adapter.UpdateCommand = WithTransaction(commandBuilder.GetUpdateCommand(), transaction);
            adapter.DeleteCommand = WithTransaction(commandBuilder.GetDeleteCommand(), transaction);
            return adapter;
        }

        private static DbCommand WithTransaction(DbCommand command, DbTransaction transaction)
        {
            command.Transaction = transaction;
            return command;
        }
    }
}
