/*
 * Internal contract for a configuration file holding three database settings (Sequoia, OLAP and
 * caching), each readable as database info and settable either from an instance and database name
 * or from a connection string. The file can be loaded and saved, and a flag tells whether it can
 * be loaded.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager {

    internal interface IConfigurationFile {
        bool CanLoadConfiguration { get; }
        void SetSequoiaDatabase(string databaseInstance, string databaseName);
        void LoadConfiguration();
        void SaveConfiguration();
        IDatabaseInfo GetSequoiaDatabaseInfo();
        void SetSequoiaDatabaseFromConnectionString(string connectionString);
        IDatabaseInfo GetOlapDatabaseInfo();
        void SetOlapDatabase(string databaseInstance, string databaseName);
        void SetOlapDatabaseFromConnectionString(string connectionString);
        IDatabaseInfo GetCachingDatabaseInfo();
        void SetCachingDatabase(string databaseInstance, string databaseName);
        void SetCachingDatabaseFromConnectionString(string connectionString);
    }
}
