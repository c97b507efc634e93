/*
 * Configuration file handler for the orchestration engine's exe.config. Each override first calls
 * the base behaviour, then mirrors the same database or connection-string change into two extra
 * elements: an RDB key named "default" for the Sequoia database and a "SequoiaCaching" connection
 * string for the caching database. Both elements are created in DoLoadConfiguration, so every Set
 * and Get override here depends on that having run first.
 */
using System;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
    internal class OrchestrationEngineConfiguration : XmlConfigurationBase
    {
        protected IXmlElementManager SequoiaDatabaseRdbKeyElement { get; private set; }
        protected IXmlElementManager SequoiaCachingConnectionStringElement { get; private set; }
    
        public OrchestrationEngineConfiguration() : base("CYRETIX.Sequoia.OrchestrationEngine.exe.config"){ }
        public OrchestrationEngineConfiguration(string directory) : base("CYRETIX.Sequoia.OrchestrationEngine.exe.config", string.Empty, directory) { }
    
        public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
        {
            base.SetSequoiaDatabase(databaseInstance, databaseName);
            SequoiaDatabaseRdbKeyElement.SetDatabaseName(databaseName);
            SequoiaDatabaseRdbKeyElement.SetDatabaseInstance(databaseInstance);
        }

        public override void SetCachingDatabase(string databaseInstance, string databaseName)
        {
            base.SetCachingDatabase(databaseInstance, databaseName);
            SequoiaCachingConnectionStringElement.SetDatabaseName(databaseName);
            SequoiaCachingConnectionStringElement.SetDatabaseInstance(databaseInstance);
        }

        internal override void DoLoadConfiguration()
        {
            // Each element gets its entry name and a local-instance connection string ("Data
            // Source=."). The RDB key string includes an OLE DB Provider part, while the caching
            // string uses System.Data.SqlClient and has no Provider part.
            SequoiaDatabaseRdbKeyElement = new RdbKeyElementManager(Configuration, "default", "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.");
            SequoiaCachingConnectionStringElement = new ConnectionStringElementManager(Configuration, "SequoiaCaching", "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaCaching;Data Source=.", "System.Data.SqlClient"); 
        }

        public override IDatabaseInfo GetCachingDatabaseInfo()
        {
            // The base call still runs, but its result is ignored; the returned info comes from
            // the caching connection-string element.
            base.GetCachingDatabaseInfo();
            return SequoiaCachingConnectionStringElement.GetDatabaseInfo();
        }
        public override void SetCachingDatabaseFromConnectionString(string connectionString)
        {
            base.SetCachingDatabaseFromConnectionString(connectionString);
            // SqlClient connection strings do not accept a Provider keyword, so the exact text
            // "Provider=SQLOLEDB.1;" is removed first. For example, "Provider=SQLOLEDB.1;Data
            // Source=.;..." becomes "Data Source=.;...". The match is case-sensitive, so other
            // spellings pass through unchanged.
            SequoiaCachingConnectionStringElement.UpdateConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", String.Empty));
        }

        public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
        {
            base.SetSequoiaDatabaseFromConnectionString(connectionString);
            SequoiaDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
        }
    }
}
