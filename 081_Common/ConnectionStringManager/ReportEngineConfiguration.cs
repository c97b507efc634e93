/*
 * Keeps the "default" rdbKey in the report engine's .exe.config in step with the main database
 * settings, through a RdbKeyElementManager created in DoLoadConfiguration. Each setter passes its
 * values to the base class first and then updates the element, which stays null until
 * DoLoadConfiguration has run.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	internal class ReportEngineConfiguration : XmlConfigurationBase
	{
		protected IXmlElementManager SequoiaDatabaseRdbKeyElement { get; private set; }

		public ReportEngineConfiguration()
			: base("CYRETIX.Sequoia.Reporting.ReportEngine.exe.config")
		{
		}

		public ReportEngineConfiguration(string directory)
			: base("CYRETIX.Sequoia.Reporting.ReportEngine.exe.config", string.Empty, directory)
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
			// The default entry includes a Provider key, unlike the scheduler and ibconfig
			// defaults.
			this.SequoiaDatabaseRdbKeyElement = new RdbKeyElementManager(this.Configuration, "default", "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.");
		}

		public override IDatabaseInfo GetSequoiaDatabaseInfo()
		{
			base.GetSequoiaDatabaseInfo();
			// The base result is not used; the info is parsed from the element's connection
			// attribute.
			return this.SequoiaDatabaseRdbKeyElement.GetDatabaseInfo();
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			base.SetSequoiaDatabaseFromConnectionString(connectionString);
			SequoiaDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
		}
	}
}
