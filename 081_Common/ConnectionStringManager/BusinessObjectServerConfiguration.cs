/*
 * Keeps two rdbKey entries of the business object server's .exe.config in step with the main and
 * OLAP database settings. DoLoadConfiguration binds one RdbKeyElementManager to the "default" key
 * and one to "SequoiaDataWarehouse", and either manager adds its entry with a default connection
 * string if the entry is missing. Each setter first passes the values to the base class and then
 * rewrites the matching element. The two element properties are assigned only in
 * DoLoadConfiguration, so it must run before any setter or getter here.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	internal class BusinessObjectServerConfiguration : XmlConfigurationBase
	{
		protected IXmlElementManager SequoiaDatabaseRdbKeyElement { get; private set; }
		protected IXmlElementManager SequoiaOlapDatabaseRdbKeyElement { get; private set; }

		public BusinessObjectServerConfiguration()
			: base("CYRETIX.Sequoia.BusinessObjectServer.exe.config")
		{
		}

		public BusinessObjectServerConfiguration(string directory)
			: base("CYRETIX.Sequoia.BusinessObjectServer.exe.config", string.Empty, directory)
		{
		}

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			base.SetSequoiaDatabase(databaseInstance, databaseName);
			// Each call parses the stored connection string, changes a single key and writes the
			// whole string back, so the name and the instance are set independently.
			SequoiaDatabaseRdbKeyElement.SetDatabaseName(databaseName);
			SequoiaDatabaseRdbKeyElement.SetDatabaseInstance(databaseInstance);
		}

		internal override void DoLoadConfiguration()
		{
			this.SequoiaDatabaseRdbKeyElement = new RdbKeyElementManager(this.Configuration,  "default",  "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.");
			this.SequoiaOlapDatabaseRdbKeyElement = new RdbKeyElementManager(this.Configuration, "SequoiaDataWarehouse", "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDataWarehouseDB;Data Source=.");
		}

		public override IDatabaseInfo GetSequoiaDatabaseInfo()
		{
			// The result of the base call is not used; the returned info is read from the
			// "default" element's connection attribute.
			base.GetSequoiaDatabaseInfo();
			return this.SequoiaDatabaseRdbKeyElement.GetDatabaseInfo();
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			base.SetSequoiaDatabaseFromConnectionString(connectionString);
			SequoiaDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
		}

		public override void SetOlapDatabase(string databaseInstance, string databaseName)
		{
			base.SetOlapDatabase(databaseInstance, databaseName);
			SequoiaOlapDatabaseRdbKeyElement.SetDatabaseName(databaseName);
			SequoiaOlapDatabaseRdbKeyElement.SetDatabaseInstance(databaseInstance);
		}

		public override void SetOlapDatabaseFromConnectionString(string connectionString)
		{
			base.SetOlapDatabaseFromConnectionString(connectionString);
			this.SequoiaOlapDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
		}
	}
}
