/*
 * Public contract for the same three database settings (Sequoia, OLAP and caching), loaded from
 * configuration files through a connection strings file path and saved back. The connection string
 * setters return a bool, while the instance-and-name setters return nothing.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager {

    public interface IConnectionStringManager {
        string DatabasePath { get; set; }
        IDatabaseInfo SequoiaDatabaseInfo { get; }
        IDatabaseInfo OlapDatabaseInfo { get; }
        IDatabaseInfo CachingDatabaseInfo { get; }
        void LoadConfigurationFiles(string connectionStringsConfigFilePath);
        void SaveConfigurationFiles();
        void SetSequoiaDatabaseLocation(string instanceName, string databaseName);
        bool SetSequoiaDatabaseFromConnectionString(string connectionString);
        void SetOlapDatabaseLocation(string instanceName, string databaseName);
        bool SetOlapDatabaseFromConnectionString(string connectionString);
        void SetCachingDatabaseLocation(string instanceName, string databaseName);
        bool SetCachingDatabaseFromConnectionString(string connectionString);
    }
}
