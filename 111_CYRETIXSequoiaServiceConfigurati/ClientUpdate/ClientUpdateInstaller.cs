/*
 * RunInstaller(true) has installer tools run this SnapInInstaller, registering the snap-in with
 * MMC.
 */
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.ClientUpdate
{
	[RunInstaller(true)]
	public partial class ClientUpdateServiceConfigurationInstaller : SnapInInstaller
	{
		public ClientUpdateServiceConfigurationInstaller()
		{
		}
	}
}
