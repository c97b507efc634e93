/*
 * Registers the host as a Windows service: RunInstaller marks this installer for installation
 * tools, and the constructor builds the process and service installers and adds both to
 * Installers.
 */
namespace CYRETIX.Sequoia.IcsDeclarationService
{
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.ServiceProcess;

    /// <summary>
    /// The Ics Declaration service host's installer
    /// </summary>
    [RunInstaller(true)]
    public class IcsDeclarationServiceHostInstaller : Installer
    {
        /// <summary>
        /// Initializes a new instance of the IcsDeclarationServiceHostInstaller class.
        /// </summary>
        public IcsDeclarationServiceHostInstaller()
        {
            // Runs under the built-in NetworkService account, so no username or password is used.
            var serviceProcessInstaller = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService, Password = null, Username = null
            };

            // ServiceName is the key the service control manager uses to identify the service.
            var serviceInstaller = new ServiceInstaller
            {
                Description = "Provides ICS declaration services for CYRETIX Sequoia",
                ServiceName = "asmicssvc",
                DisplayName = "CYRETIX Sequoia ICS Declaration Service"
            };

            // Both installers must be added for the service to be installed.
            this.Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }
    }
}
