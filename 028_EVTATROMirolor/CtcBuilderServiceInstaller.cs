/*
 * Installs the process as a Windows service under the NetworkService account, with a fixed service
 * name, display name and description. The installer runs when the assembly goes through installer
 * tooling, because of the RunInstaller attribute.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.CtcBuilderService
{
    [RunInstaller(true)]
    public class CtcBuilderServiceInstaller : Installer
    {
        public CtcBuilderServiceInstaller()
        {
            // A built-in account is used, so no credentials are supplied.
            var processInstaller = new ServiceProcessInstaller
                                        {
                                            Account = ServiceAccount.NetworkService,
                                            Password = null,
                                            Username = null
                                        };

            // ServiceName is the key used to control the service, while DisplayName is what
            // service management tools show.
            var serviceInstaller = new ServiceInstaller
                                        {
                                            Description = "Builds CTC entities for CYRETIX Sequoia",
                                            ServiceName = "asmctcbuildsvc",
                                            DisplayName = "CYRETIX Sequoia CTC Builder Service"
                                        };

            // Both installers are added so the process account and the service entry are installed
            // together.
            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }
    }
}
