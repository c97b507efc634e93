/*
 * RunInstaller(true) lets installer tools run this SnapInInstaller to register the snap-in with
 * MMC.
 */
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CtcService
{
	[RunInstaller(true)]
	public partial class CtcServiceConfigurationInstaller : SnapInInstaller
	{
		public CtcServiceConfigurationInstaller()
		{
		}
	}
}
