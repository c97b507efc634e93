using System.Data.Common;
using System.IO;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;

namespace Backend.Tests.Archiving
{
    // Hands the data providers a SQLite database (Mono's provider) in a temporary folder, with each SQL Server schema the
    // queries name ([Ncts], [CRM], ...) attached as a database of its own, so that their bracketed queries run unchanged.
    internal sealed class SqliteDatabaseProvider : IDatabaseProvider
    {
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string[] m_Schemas;

        public SqliteDatabaseProvider(params string[] schemas)
        {
            m_Schemas = schemas;
            Directory.CreateDirectory(m_Folder);
        }

        public IDatabase GetDatabase()
        {
            var database = new Database("Data Source=" + Path.Combine(m_Folder, "main.db"), DbProviderFactories.GetFactory("Mono.Data.Sqlite"));
            database.OpenSharedConnection();
            foreach (var schema in m_Schemas)
            {
                database.Execute($"ATTACH DATABASE '{Path.Combine(m_Folder, schema + ".db")}' AS [{schema}]");
            }

            return database;
        }

        public IDatabase GetDatabase(string connectionString, string providerName)
        {
            return GetDatabase();
        }
    }
}
