/*
 * Registers the snap-in with the installer tool when the assembly is installed.
 */
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn
{
  [RunInstaller(true)]
  public class InstallUtilSupport : SnapInInstaller
  {
  }
}
