/*
 * RunInstaller(true) lets installer tools run this SnapInInstaller, registering the snap-in with
 * MMC.
 */
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CdsDeclaration
{
	[RunInstaller(true)]
	public partial class CdsDeclarationServiceConfigurationInstaller : SnapInInstaller
	{
		public CdsDeclarationServiceConfigurationInstaller()
		{
		}
	}
}
