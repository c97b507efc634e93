/*
 * Registers the gateway as a Windows service for InstallUtil, which finds it through RunInstaller.
 * The service runs as NetworkService under the service name asmheliosgw, and its display name and
 * description come from resources. Because MSMQ is listed as a dependency, the service cannot
 * start unless MSMQ is running.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using CYRETIX.Sequoia.Gateways.Helios.Properties;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    [RunInstaller(true)]
    public class HeliosGatewayHostInstaller : Installer
    {
        public HeliosGatewayHostInstaller()
        {
            var processInstaller = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };

            var serviceInstaller = new ServiceInstaller
            {
                Description = Resources.HeliosGatewayHostInstallerServiceInstallerDescription,
                ServiceName = "asmheliosgw",
                DisplayName = Resources.HeliosGatewayHostInstallerServiceInstallerDisplayName,
                ServicesDependedOn = new[] { "MSMQ" }
            };

            Installers.AddRange(new Installer[]
            {
                processInstaller,
                serviceInstaller
            });
        }
    }
}
