/*
 * Declares an installer for the job costing snap-in that adds nothing to the base SnapInInstaller
 * behaviour.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.JobCosting
{
	using System.Configuration.Install;
	using System.Windows.Forms;
	using Microsoft.ManagementConsole;
	using Microsoft.ManagementConsole.Advanced;
	using Microsoft.Win32;

	public class JobCostingServiceConfigurationInstaller : Microsoft.ManagementConsole.SnapInInstaller
	{
	}
}
