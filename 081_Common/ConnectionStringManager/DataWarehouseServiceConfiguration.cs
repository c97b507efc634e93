/*
 * Edits two RDB key entries in the DataWarehouseService exe.config. The key named default holds
 * the main Sequoia database, and the key named SequoiaDataWarehouse holds the OLAP database.
 * DoLoadConfiguration creates both managers, so it has to run before any setter or getter uses
 * them. Each override first calls the base implementation and then applies the same change to its
 * own key. Changes to the Sequoia database and to the OLAP database therefore touch separate
 * entries.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	/// <summary>
	/// Client to perform configuration changes against CYRETIX.Sequoia.DataWarehouse configuration
	/// files.
	/// </summary>
	internal class DataWarehouseServiceConfiguration : XmlConfigurationBase
	{
		/// <summary>
		/// Manages the key named default, which holds an OLE DB connection string for the main
		/// Sequoia database.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "Nested generic type is required.")]
		/// <summary>
		/// Gets or sets IConfigurationManager that manages control of the [key] child node of the <segmentDb> node in
		/// the <VitalRecords> node.
		/// </summary>
		protected IXmlElementManager SequoiaDatabaseRdbKeyElement { get; private set; }

		/// <summary>
		/// Manages the key named SequoiaDataWarehouse. It is the only entry that the OLAP setters
		/// and GetOlapDatabaseInfo touch.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "Nested generic type is required.")]
		/// <summary>
		/// Gets or sets IConfigurationManager that manages control of the [key] child node of the <segmentDb> node in
		/// the <VitalRecords> node.
		/// </summary>
		protected IXmlElementManager SequoiaOlapDatabaseRdbKeyElement { get; private set; }

		public DataWarehouseServiceConfiguration()
			: base("CYRETIX.Sequoia.DataWarehouseService.exe.config")
		{ }

		public DataWarehouseServiceConfiguration(string directory)
			: base("CYRETIX.Sequoia.DataWarehouseService.exe.config", string.Empty, directory)
		{ }

		internal override void DoLoadConfiguration()
		{
			SequoiaDatabaseRdbKeyElement =
				new RdbKeyElementManager(Configuration, "default", "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.");
			// This default differs from the one above only in its catalog, SequoiaDataWarehouseDB.
			SequoiaOlapDatabaseRdbKeyElement =
				new RdbKeyElementManager(Configuration, "SequoiaDataWarehouse", "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDataWarehouseDB;Data Source=.");
		}

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			base.SetSequoiaDatabase(databaseInstance, databaseName);
			SequoiaDatabaseRdbKeyElement.SetDatabaseName(databaseName);
			SequoiaDatabaseRdbKeyElement.SetDatabaseInstance(databaseInstance);
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			base.SetSequoiaDatabaseFromConnectionString(connectionString);
			// The string is passed as given, Provider part included, to match the OLE DB form of
			// these keys' defaults.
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
			// Only the OLAP key is rewritten here. The default key keeps pointing at the main
			// database.
			SequoiaOlapDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
		}

		public override IDatabaseInfo GetOlapDatabaseInfo()
		{
			// The base result is discarded, so the returned info comes from the OLAP key alone.
			base.GetOlapDatabaseInfo();
			return SequoiaOlapDatabaseRdbKeyElement.GetDatabaseInfo();
		}
	}
}
