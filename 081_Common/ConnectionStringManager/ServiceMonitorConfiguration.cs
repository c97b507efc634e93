/*
 * Keeps two entries in the ServiceMonitor exe.config, SequoiaEventLoggingDatabase and
 * PetaPocoSequoiaDatabase, pointing at the same Sequoia database. DoLoadConfiguration creates both
 * managers, so it has to run before any setter or the getter is used. Setting the database writes
 * the same values into both entries, while reading reports only the event logging entry.
 */
using System;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	/// <summary>
	/// Client to perform configuration changes against CYRETIX.Sequoia.ServiceMonitor configuration
	/// files.
	/// </summary>
	internal class ServiceMonitorConfiguration : XmlConfigurationBase
	{
		/// <summary>
		/// Manages the SequoiaEventLoggingDatabase entry, which GetSequoiaDatabaseInfo reads from.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "Nested generic type is required.")]
		/// <summary>
		/// Gets or sets ConnectionStringElementManager that manages control of the SequoiaEventLoggingDatabase
		/// connection string.
		/// </summary>
		protected ConnectionStringElementManager SequoiaDatabaseConnectionStringElement { get; private set; }

		/// <summary>
		/// Manages the PetaPocoSequoiaDatabase entry. It is changed in step with the entry above
		/// but is never read back in this class.
		/// </summary>
		protected IXmlElementManager PetaPocoSequoiaDatabaseConnectionStringElement { get; private set; }

		public ServiceMonitorConfiguration()
			: base("CYRETIX.Sequoia.ServiceMonitor.exe.config")
		{ }

		public ServiceMonitorConfiguration(string directory)
			: base("CYRETIX.Sequoia.ServiceMonitor.exe.config", string.Empty, directory)
		{ }

		internal override void DoLoadConfiguration()
		{
			// This default lists Data Source first. Both defaults use the SqlClient provider and
			// have no Provider keyword.
			SequoiaDatabaseConnectionStringElement =
				new ConnectionStringElementManager(Configuration, "SequoiaEventLoggingDatabase", "Data Source=.;Initial Catalog=SequoiaDB;Integrated Security=SSPI;", "System.Data.SqlClient");
			PetaPocoSequoiaDatabaseConnectionStringElement =
				new ConnectionStringElementManager(Configuration, "PetaPocoSequoiaDatabase", "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.", "System.Data.SqlClient");
		}

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			base.SetSequoiaDatabase(databaseInstance, databaseName);
			SequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
			SequoiaDatabaseConnectionStringElement.SetDatabaseInstance(databaseInstance);
			PetaPocoSequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
			PetaPocoSequoiaDatabaseConnectionStringElement.SetDatabaseInstance(databaseInstance);
		}

		public override IDatabaseInfo GetSequoiaDatabaseInfo()
		{
			base.GetSequoiaDatabaseInfo();
			return SequoiaDatabaseConnectionStringElement.GetDatabaseInfo();
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			// Here the base also receives the stripped string. For example,
			// Provider=SQLOLEDB.1;Data Source=srv;Initial Catalog=SequoiaDB becomes Data
			// Source=srv;Initial Catalog=SequoiaDB in all three calls.
			base.SetSequoiaDatabaseFromConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
			SequoiaDatabaseConnectionStringElement.UpdateConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
			PetaPocoSequoiaDatabaseConnectionStringElement.UpdateConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
		}
	}
}
