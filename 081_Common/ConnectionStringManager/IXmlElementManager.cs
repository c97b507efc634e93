/*
 * Internal contract for editing one database's instance, name and connection string in an XML
 * element.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager {

    internal interface IXmlElementManager {
        void SetDatabaseInstance(string instanceName);
        void SetDatabaseName(string databaseName);
        IDatabaseInfo GetDatabaseInfo();
        void UpdateConnectionString(string connectionString);
    }
}
