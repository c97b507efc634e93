/*
 * Deploys a SQL Server package from a payload; DeployFailed and ErrorText expose the failure
 * state.
 */
namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
	using CYRETIX.Common.DataConfiguration;

	public interface ISqlServerPackageDeploy
    {
	    bool DeployFailed { get; }
        string ErrorText { get; }
        void Deploy(SqlServerPackageDeployPayload payload);
    }
}
