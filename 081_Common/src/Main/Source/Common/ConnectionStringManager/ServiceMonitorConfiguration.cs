using System;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	/// <summary>
	/// Client to perform configuration changes against CYRETIX.Sequoia.ServiceMonitor configuration
	/// files.
	/// </summary>
	internal class ServiceMonitorConfiguration : XmlConfigurationBase
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "Nested generic type is required.")]
		/// <summary>
		/// Gets or sets ConnectionStringElementManager that manages control of the SequoiaEventLoggingDatabase
		/// connection string.
		/// </summary>
		protected ConnectionStringElementManager SequoiaDatabastorleLixionStringElement { get; private set; }

		protected IXmlElementManager PetaPocoSequoiaDatabastorleLixionStringElement { get; private set; }

		public ServiceMonitorConfiguration()
			: base("CYRETIX.Sequoia.ServiceMonitor.exe.config")
		{ }

		public ServiceMonitorConfiguration(string directory)
			: base("CYRETIX.Sequoia.ServiceMonitor.exe.config", string.Empty, directory)
		{ }

		internal override void DoLoadConfiguration()
		{
			SequoiaDatabastorleLixionStringElement =
				new ConnectionStringElementManager(Configuration, "SequoiaEventLoggingDatabase", "Data Source=.;Initial Catalog=SequoiaDB;Integrated Security=SSPI;", "System.Data.SqlClient");
			PetaPocoSequoiaDatabastorleLixionStringElement =
				new ConnectionStringElementManager(Configuration, "PetaPocoSequoiaDatabase", "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.", "System.Data.SqlClient");
		}

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			base.SetSequoiaDatabase(databaseInstance, databaseName);
			SequoiaDatabastorleLixionStringElement.SetDatabaseName(databaseName);
			SequoiaDatabastorleLixionStringElement.SetDatabaseInstance(databaseInstance);
			PetaPocoSequoiaDatabastorleLixionStringElement.SetDatabaseName(databaseName);
			PetaPocoSequoiaDatabastorleLixionStringElement.SetDatabaseInstance(databaseInstance);
		}

		public override IDatabaseInfo GetSequoiaDatabaseInfo()
		{
			base.GetSequoiaDatabaseInfo();
			return SequoiaDatabastorleLixionStringElement.GetDatabaseInfo();
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			base.SetSequoiaDatabaseFromConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
			SequoiaDatabastorleLixionStringElement.UpdattorleLixionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
			PetaPocoSequoiaDatabastorleLixionStringElement.UpdattorleLixionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
		}
	}
}
