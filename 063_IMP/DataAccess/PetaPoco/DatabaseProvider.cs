// CYRETIX's own PetaPoco access layer (namespace CYRETIX.Common.DataAccess.PetaPoco), which no file of the first commit
// holds, written from its callers: the database provider handed to every PetaPoco data provider, and Enlist.
using System;
using PetaPoco;

namespace CYRETIX.Common.DataAccess.PetaPoco
{
    public interface IDatabaseProvider
    {
        IDatabase GetDatabase();

        IDatabase GetDatabase(string connectionString, string providerName);
    }

    public class DatabaseProvider : IDatabaseProvider
    {
        /// <summary>The connection string (of the program's config file) that GetDatabase() opens.</summary>
        public const string DefaultConnectionStringName = "PetaPocoSequoiaDatabase";

        public IDatabase GetDatabase()
        {
            return new Database(DefaultConnectionStringName);
        }

        public IDatabase GetDatabase(string connectionString, string providerName)
        {
            return new Database(connectionString, providerName);
        }
    }

    public static class DatabaseExtensions
    {
        /// <summary>Opens the database of another named connection string of the program's config file (e.g. the data warehouse's).</summary>
        public static IDatabase GetDatabase(this IDatabaseProvider databaseProvider, string connectionStringName)
        {
            return new Database(connectionStringName);
        }

        /// <summary>
        /// Opens the database's connection (so that it enlists in the ambient transaction scope, if any) and keeps it for
        /// every command until the returned object is disposed.
        /// </summary>
        public static IDisposable Enlist(this IDatabase database)
        {
            database.OpenSharedConnection();
            return new SharedConnection(database);
        }

        private sealed class SharedConnection : IDisposable
        {
            private IDatabase m_Database;

            public SharedConnection(IDatabase database)
            {
                m_Database = database;
            }

            public void Dispose()
            {
                m_Database?.CloseSharedConnection();
                m_Database = null;
            }
        }
    }
}
