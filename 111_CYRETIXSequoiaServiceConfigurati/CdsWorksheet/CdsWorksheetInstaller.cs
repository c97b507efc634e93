/*
 * RunInstaller(true) makes installer tools run this SnapInInstaller to register the snap-in with
 * MMC.
 */
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CdsWorksheet
{
	[RunInstaller(true)]
	public partial class CdsWorksheetServiceConfigurationInstaller : SnapInInstaller
	{
		public CdsWorksheetServiceConfigurationInstaller()
		{
		}
	}
}
