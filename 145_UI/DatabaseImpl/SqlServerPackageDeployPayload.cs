/*
 * Carries the settings for one database package deployment from DeployFromDbSchema to the package
 * deploy service.
 */
namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    public class SqlServerPackageDeployPayload
    {
        public string ConnectionString { get; set; }
        public string DatabaseInstance { get; set; }
        public string TargetDatabase { get; set; }
        public string DacPacFileName { get; set; }
        public string DataPath { get; set; }
        public bool DoNotTrustServerCertificate { get; set; }
    }
}
