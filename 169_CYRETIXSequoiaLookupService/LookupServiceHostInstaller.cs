/*
 * Registers the lookup service with Windows at install time. It pairs a process installer that
 * runs under the NetworkService account with a service installer that sets the service name,
 * display name and description.
 */
namespace CYRETIX.Sequoia.LookupService
{
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.ServiceProcess;

    [RunInstaller(true)]
    public class LookupServiceHostInstaller : Installer
    {
        public LookupServiceHostInstaller()
        {
            var processInstaller = new ServiceProcessInstaller();
            processInstaller.Account = ServiceAccount.NetworkService;
            // No credentials are given because the built-in account needs none.
            processInstaller.Password = null;
            processInstaller.Username = null;

            var serviceInstaller = new ServiceInstaller();
            serviceInstaller.Description = "Provides object lookup functionality for CYRETIX Sequoia";
            serviceInstaller.ServiceName = "asmlookupsvc";
            serviceInstaller.DisplayName = "CYRETIX Sequoia Lookup Service";

            Installers.Add(processInstaller);
            Installers.Add(serviceInstaller);
        }
    }
}
