using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

using CYRETIX.Common.DataConfiguration;

namespace CYRETIX.Common.Winforms.DataConfiguration
{
    /// <summary>
    /// Class that enumerates all database present in a SQL Server
    /// </summary>
    public static class DatabaseEnumerator
    {
        private const string EnumDatabaseSqlSelect = @"SELECT [name] FROM master.dbo.sysdatabases WHERE dbid > 4";

        /// <summary>
        /// Enumerates the databases present on a given SQL server
        /// </summary>
        /// <param name="connectionStringProvider">Connection string to connect to the SQl server.
        /// The initial catalog part of the connection string must at least be <value>master</value></param>
        /// <returns>List of database present on the SQL server that aren't part of the Standard databases</returns>
        /// <example>This sample shows how to list all databases on a SQL server
        /// <code>
        /// var instanceName = "(local)";
        ///
        /// var connectionStringProvider = new SqlConnectionStringProvider(instanceName);
        /// var databases = DatabaseEnumerator.EnumerateDatabases(connectionStringProvider);
        /// </code>
        /// </example>
        public static IEnumerable<string> EnumerateDatabases(IConnectionStringProvider connectionStringProvider)
        {
            using (var connection = connectionStringProvider.ProviderFactory.CreateConnection())
            {
                if (connection == null)
                {
                    throw new NullReferenceException("Unable to create DbConnection");
                }

                connection.ConnectionString = connectionStringProvider.ConnectionString;
                connection.Open();

                return ExecuteDatabaseLookupCommand(connection).ToArray();
            }
        }

        private static IEnumerable<string> ExecuteDatabaseLookupCommand(DbConnection connection)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = EnumDatabaseSqlSelect;

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        yield return reader.GetString(0);
                    }               
                }
            }
        }
    }
}
