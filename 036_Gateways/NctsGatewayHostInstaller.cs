namespace CYRETIX.Sequoia.Gateways.Ncts
{
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.ServiceProcess;

    using CYRETIX.Sequoia.Gateways.Ncts.Common.Properties;

    /// <summary>
    /// Installer class which uses the same implementation as the .NET installation tool.
    /// This allows the service to be installed automatically using installutil.exe for live environments.
    /// </summary>
    [RunInstaller(true)]
    public class NctsGatewayHostInstaller : Installer
    {
        public NctsGatewayHostInstaller()
        {
            var serviceProcessInstaller = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null,
            };

            var serviceInstaller = new ServiceInstaller
            {
                Description = Resources.NctsGatewayHostInstallerServiceInstallerDescription,
                ServiceName = "asmnctsgw",
                DisplayName = Resources.NctsGatewayHostInstallerServiceInstallerDisplayName,
                ServicesDependedOn = new[] { "MSMQ" }
            };

            this.Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }
    }
}
