/*
 * Marked RunInstaller(true) so installer tools execute this SnapInInstaller, which registers the
 * snap-in with MMC.
 */
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.CdsDeclarationBuilder
{
	[RunInstaller(true)]
	public partial class CdsDeclarationBuilderServiceConfigurationInstaller : SnapInInstaller
	{
		public CdsDeclarationBuilderServiceConfigurationInstaller()
		{
		}
	}
}
