namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	/// <summary>
	/// Client to perform configuration changes against CYRETIX.Sequoia.DataRepositoryService configuration
	/// files.
	/// </summary>
	internal class DataRepositoryServiceConfiguration : XmlConfigurationBase
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "Nested generic type is required.")]
		/// <summary>
		/// Gets or sets IConfigurationManager that manages control of the [key] child node of the <segmentDb> node in
		/// the <VitalRecords> node.
		/// </summary>
		protected IXmlElementManager SequoiaDatabaseRdbKeyElement { get; private set; }

		/// <summary>
		/// Gets or sets IConfigurationManager that manages control of the [add] child node of the <connectionStrings> node
		/// with a name attribute equal to the setting [segmentDbConnectionStringKey].
		/// </summary>
		protected ConnectionStringElementManager SequoiaDatabaseConnectionStringElement { get; private set; }

		/// <summary>
		/// Gets or sets IConfigurationManager that manages control of the [add] child node of the <connectionStrings> node
		/// with a name attribute equal to the setting [segmentDbConnectionStringKey].
		/// </summary>
		protected IXmlElementManager SequoiaCachingConnectionStringElement { get; private set; }

		protected IXmlElementManager PetaPocoSequoiaDatabaseConnectionStringElement { get; private set; }

		public DataRepositoryServiceConfiguration()
			: base("CYRETIX.Sequoia.DataRepositoryService.exe.config")
		{ }

		public DataRepositoryServiceConfiguration(string directory)
			: base("CYRETIX.Sequoia.DataRepositoryService.exe.config", string.Empty, directory)
		{ }

		internal override void DoLoadConfiguration()
		{
			SequoiaDatabaseRdbKeyElement =
				new RdbKeyElementManager(Configuration, "default", "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.");
			SequoiaDatabaseConnectionStringElement =
				new ConnectionStringElementManager(Configuration, "SequoiaDatabase", "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.", null);
			SequoiaCachingConnectionStringElement =
				new PetaPocoDbConnectionStringElementManager(Configuration, "SequoiaCaching", "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaCaching;Data Source=.", "System.Data.SqlClient");
			PetaPocoSequoiaDatabaseConnectionStringElement =
				new PetaPocoDbConnectionStringElementManager(Configuration, "PetaPocoSequoiaDatabase", "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.", "System.Data.SqlClient");
		}

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			base.SetSequoiaDatabase(databaseInstance, databaseName);

			SequoiaDatabaseRdbKeyElement.SetDatabaseName(databaseName);
			SequoiaDatabaseRdbKeyElement.SetDatabaseInstance(databaseInstance);

			SequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
			SequoiaDatabaseConnectionStringElement.SetDatabaseInstance(databaseInstance);

			PetaPocoSequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
			PetaPocoSequoiaDatabaseConnectionStringElement.SetDatabaseInstance(databaseInstance);
		}

		public override void SetCachingDatabase(string databaseInstance, string databaseName)
		{
			base.SetCachingDatabase(databaseInstance, databaseName);

			SequoiaCachingConnectionStringElement.SetDatabaseName(databaseName);
			SequoiaCachingConnectionStringElement.SetDatabaseInstance(databaseInstance);
		}

		public override IDatabaseInfo GetCachingDatabaseInfo()
		{
			base.GetCachingDatabaseInfo();
			return SequoiaCachingConnectionStringElement.GetDatabaseInfo();
		}

		public override void SetCachingDatabaseFromConnectionString(string connectionString)
		{
			base.SetCachingDatabaseFromConnectionString(connectionString);
			SequoiaCachingConnectionStringElement.UpdateConnectionString(connectionString);
		}

		public override IDatabaseInfo GetSequoiaDatabaseInfo()
		{
			base.GetSequoiaDatabaseInfo();
			return SequoiaDatabaseConnectionStringElement.GetDatabaseInfo();
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			base.SetSequoiaDatabaseFromConnectionString(connectionString);
			SequoiaDatabaseConnectionStringElement.UpdateConnectionString(connectionString);
			SequoiaDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
			PetaPocoSequoiaDatabaseConnectionStringElement.UpdateConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
		}
	}
}
