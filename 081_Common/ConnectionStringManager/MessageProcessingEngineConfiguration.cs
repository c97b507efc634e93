/*
 * Keeps the PetaPocoSequoiaDatabase connection string in the MessageProcessingEngine exe.config in
 * step with the chosen Sequoia database. DoLoadConfiguration builds the single element manager, so
 * it has to run before the setters or the getter are used. Each override first calls the base
 * implementation and then edits that one entry.
 */
using System;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	/// <summary>
	/// Client to perform configuration changes against CYRETIX.Sequoia.MessageProcessingEngine configuration
	/// files.
	/// </summary>
	internal class MessageProcessingEngineConfiguration : XmlConfigurationBase
	{
		/// <summary>
		/// Gets or sets IXmlElementManager that manages control of the PetaPocoSequoiaDatabase connection string.
		/// </summary>
		protected IXmlElementManager SequoiaDatabaseConnectionStringElement { get; private set; }

		public MessageProcessingEngineConfiguration()
			: base("CYRETIX.Sequoia.MessageProcessingEngine.exe.config")
		{ }

		public MessageProcessingEngineConfiguration(string directory)
			: base("CYRETIX.Sequoia.MessageProcessingEngine.exe.config", string.Empty, directory)
		{ }

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			base.SetSequoiaDatabase(databaseInstance, databaseName);
			SequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
			SequoiaDatabaseConnectionStringElement.SetDatabaseInstance(databaseInstance);
		}

		internal override void DoLoadConfiguration()
		{
			// The default catalog here is SequoiaCaching, not SequoiaDB, although the key is
			// PetaPocoSequoiaDatabase.
			SequoiaDatabaseConnectionStringElement =
				new ConnectionStringElementManager(Configuration, "PetaPocoSequoiaDatabase", "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaCaching;Data Source=.", "System.Data.SqlClient");
		}

		public override IDatabaseInfo GetSequoiaDatabaseInfo()
		{
			// The base result is discarded. The caller gets the info read from this entry.
			base.GetSequoiaDatabaseInfo();
			return SequoiaDatabaseConnectionStringElement.GetDatabaseInfo();
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			base.SetSequoiaDatabaseFromConnectionString(connectionString);
			// Only this entry receives the string without the SQLOLEDB.1 prefix. The base call
			// gets the string exactly as passed in.
			SequoiaDatabaseConnectionStringElement.UpdateConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
		}
	}
}
