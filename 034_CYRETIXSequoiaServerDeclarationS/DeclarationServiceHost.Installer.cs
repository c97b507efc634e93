/*
 * Sets up how the Windows service is installed. The service runs under the built-in NetworkService
 * account, and its name, display name and description are set on a ServiceInstaller. Both
 * installers are added to Installers.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.DeclarationService
{
    [RunInstaller(true)]
    public class DeclarationServiceHostInstaller : Installer
    {
        public DeclarationServiceHostInstaller()
        {
            var processInstaller = new ServiceProcessInstaller();
            processInstaller.Account = ServiceAccount.NetworkService;
            // Username and password stay null because NetworkService is a built-in account that
            // needs no credentials.
            processInstaller.Password = null;
            processInstaller.Username = null;
            var serviceInstaller = new ServiceInstaller
            {
                Description = "Provides Declaration information for CYRETIX Sequoia",
                ServiceName = "asmdeclnsvc",
                DisplayName = "CYRETIX Sequoia Declaration Service"
            };

            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }
    }
}
