/*
 * Read-only view of one database: instance, name and connection string.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager {

    public interface IDatabaseInfo {
        string Instance { get; }
        string DatabaseName { get; }
        string ConnectionString { get; }
    }
}
