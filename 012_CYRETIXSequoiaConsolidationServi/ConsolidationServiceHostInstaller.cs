/*
 * Registers the Windows service at install time. The process runs as NetworkService, so no
 * username or password is supplied. The service is installed under the key name asmconsolsvc, with
 * the given display name and description, and RunInstaller(true) lets install tools find this
 * installer.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.ConsolidationService
{
    [RunInstaller(true)]
    public class ConsolidationServiceHostInstaller : Installer
    {
        public ConsolidationServiceHostInstaller()
        {
            // Service Account Information
            var process = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };

            var service = new ServiceInstaller
            {
                Description = "Provides Consolidation information for CYRETIX Sequoia",
                ServiceName = "asmconsolsvc",
                DisplayName = "CYRETIX Sequoia Consolidation Service"
            };

            // Add installers to collection. Order is not important.
            Installers.AddRange(new Installer[] { process, service });
        }
    }
}
