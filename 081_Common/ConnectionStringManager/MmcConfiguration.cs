/*
 * Keeps the "default" rdbKey in Fensafen.ibconfig in step with the main database settings, through
 * an IbconfigRdbKeyElementManager created in DoLoadConfiguration. Each setter passes its values to
 * the base class first and then updates the element, which stays null until DoLoadConfiguration
 * has run.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	internal class MmcConfiguration : XmlConfigurationBase
	{
		protected IXmlElementManager SequoiaDatabaseRdbKeyElement { get; private set; }

		public MmcConfiguration()
			: base("Fensafen.ibconfig", "Mmc Files")
		{}

		public MmcConfiguration(string directory)
			: base("Fensafen.ibconfig", "Mmc Files", directory)
		{}

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			base.SetSequoiaDatabase(databaseInstance, databaseName);
			SequoiaDatabaseRdbKeyElement.SetDatabaseName(databaseName);
			SequoiaDatabaseRdbKeyElement.SetDatabaseInstance(databaseInstance);
		}

		internal override void DoLoadConfiguration()
		{
			// The default connection string has no Provider key; the probe assembly name is
			// written only when the entry is created.
			this.SequoiaDatabaseRdbKeyElement = new IbconfigRdbKeyElementManager(this.Configuration, "default", "Database=SequoiaDB;Server=(local);Integrated Security=SSPI", "CYRETIX.Sequoia.SecurityObjectModel");
		}

		public override IDatabaseInfo GetSequoiaDatabaseInfo()
		{ 
			base.GetSequoiaDatabaseInfo();
			// The base result is not used; the info comes from the connection text of the ibconfig
			// element.
			return this.SequoiaDatabaseRdbKeyElement.GetDatabaseInfo();
		}

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			base.SetSequoiaDatabaseFromConnectionString(connectionString);
			SequoiaDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
		}
	}
}
