/*
 * Points the Sequoia database settings of the API executable's config file at an RDB key element
 * named "default", whose default is an OLE DB connection string to SequoiaDB on the local server.
 * Each override calls the base implementation first, then mirrors or reads the value through that
 * element. That element is null until DoLoadConfiguration has run, so that method must run before
 * any of them.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
    internal class ApiConfiguration : XmlConfigurationBase
    {
        protected IXmlElementManager SequoiaDatabaseRdbKeyElement { get; private set; }

        public ApiConfiguration()
            : base("CYRETIX.Sequoia.Api.Exe.config", "Sequoia Api")
        {
        }

        public ApiConfiguration(string directory)
            : base("CYRETIX.Sequoia.Api.Exe.config", directory)
        {
            
        }

        public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
        {
            base.SetSequoiaDatabase(databaseInstance, databaseName);

            SequoiaDatabaseRdbKeyElement.SetDatabaseName(databaseName);
            SequoiaDatabaseRdbKeyElement.SetDatabaseInstance(databaseInstance);
        }

        internal override void DoLoadConfiguration()
        {
            SequoiaDatabaseRdbKeyElement = new RdbKeyElementManager(Configuration, "default", "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.");
        }

        public override IDatabaseInfo GetSequoiaDatabaseInfo()
        {
           // The base result is discarded, and the answer comes only from the "default" element.
           base.GetSequoiaDatabaseInfo();

            return SequoiaDatabaseRdbKeyElement.GetDatabaseInfo();

        }

        public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
        {
            base.SetSequoiaDatabaseFromConnectionString(connectionString);

            SequoiaDatabaseRdbKeyElement.UpdateConnectionString(connectionString);

        }
    }
}
