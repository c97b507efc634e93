/*
 * Points the ReportGenerator exe.config at a Sequoia database through a single RDB key entry named
 * default. DoLoadConfiguration creates that manager, so it has to run before the setters or the
 * getter touch it. Each override first calls the base implementation and then applies the same
 * change to the key. The getter returns only the key's info and discards the base result.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
    /// <summary>
    /// Client to perform configuration changes against CYRETIX.Sequoia.Reporting.ReportGenerator configuration
    /// files.
    /// </summary>
    internal class ReportGeneratorConfiguration : XmlConfigurationBase
    {
        /// <summary>
        /// Gets or sets IConfigurationManager that manages control of the [key] child node of the <segmentDb> node in
        /// the <VitalRecords> node.
        /// </summary>
        protected IXmlElementManager SequoiaDatabaseRdbKeyElement { get; private set; }

        public ReportGeneratorConfiguration() : base("CYRETIX.Sequoia.Reporting.ReportGenerator.exe.config")
        {
        }

        public ReportGeneratorConfiguration(string directory) : base("CYRETIX.Sequoia.Reporting.ReportGenerator.exe.config", string.Empty, directory)
        {
        }

        public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
        {
            // The base is updated before the key, so both see the same instance and name.
            base.SetSequoiaDatabase(databaseInstance, databaseName);
            SequoiaDatabaseRdbKeyElement.SetDatabaseName(databaseName);
            SequoiaDatabaseRdbKeyElement.SetDatabaseInstance(databaseInstance);
        }

        internal override void DoLoadConfiguration()
        {
            // The default is an OLE DB string with Provider=SQLOLEDB.1, so this entry keeps the
            // provider form.
            SequoiaDatabaseRdbKeyElement = new RdbKeyElementManager(Configuration, "default",
                                                                    "Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=.");
        }

        public override IDatabaseInfo GetSequoiaDatabaseInfo()
        {
            base.GetSequoiaDatabaseInfo();
            return SequoiaDatabaseRdbKeyElement.GetDatabaseInfo();
        }

        public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
        {
            base.SetSequoiaDatabaseFromConnectionString(connectionString);
            // The string is passed unchanged, including any Provider part, to match the OLE DB
            // default above.
            SequoiaDatabaseRdbKeyElement.UpdateConnectionString(connectionString);
        }
    }
}
