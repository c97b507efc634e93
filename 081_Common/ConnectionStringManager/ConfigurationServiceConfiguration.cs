/*
 * Points the PetaPocoSequoiaDatabase connection string in the ConfigurationService exe.config at a
 * chosen Sequoia database through one element manager. The manager exists only after
 * DoLoadConfiguration has run, so both setters depend on that call coming first.
 */
using System;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	/// <summary>
	/// Client to perform configuration changes against CYRETIX.Sequoia.ConfigurationService configuration
	/// files.
	/// </summary>
	internal class ConfigurationServiceConfiguration : XmlConfigurationBase
	{
		/// <summary>
		/// Gets or sets IXmlElementManager that manages control of the PetaPocoSequoiaDatabase connection string.
		/// </summary>
		protected IXmlElementManager PetaPocoSequoiaDatabaseConnectionStringElement { get; private set; }

		public ConfigurationServiceConfiguration()
			: base("CYRETIX.Sequoia.ConfigurationService.exe.config")
		{ }

		public ConfigurationServiceConfiguration(string directory)
			: base("CYRETIX.Sequoia.ConfigurationService.exe.config", string.Empty, directory)
		{ }

		internal override void DoLoadConfiguration()
		{
			// The default string has no Provider part and comes with the SqlClient provider name,
			// so this entry is kept in SqlClient form.
			PetaPocoSequoiaDatabaseConnectionStringElement =
				new ConnectionStringElementManager(Configuration, "PetaPocoSequoiaDatabase", "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.", "System.Data.SqlClient");
		}

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			// This override does not call the base implementation, so only this one entry is
			// changed.
			PetaPocoSequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
			PetaPocoSequoiaDatabaseConnectionStringElement.SetDatabaseInstance(databaseInstance);
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			// The exact text Provider=SQLOLEDB.1; is removed so the entry stays in SqlClient form.
			// Any other spelling or casing of the provider passes through unchanged.
			PetaPocoSequoiaDatabaseConnectionStringElement.UpdateConnectionString(connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty));
		}
	}
}
