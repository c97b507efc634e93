/*
 * Registers a Windows service with the installation tooling, running it under the built-in Network
 * Service account with a fixed name and description.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.AgentInventoryService
{
    /// <summary>
    /// RunInstaller(true) makes install tools such as installutil create this class when the
    /// assembly is installed or uninstalled.
    /// </summary>
    [RunInstaller(true)]
    public class AgentInventoryHostInstaller : Installer
    {
        public AgentInventoryHostInstaller()
        {
            // NetworkService is a built-in account, so no username or password is supplied.
            var processInstaller = new ServiceProcessInstaller
                                       {
                                           Account = ServiceAccount.NetworkService,
                                           Password = null,
                                           Username = null
                                       };
            // ServiceName is the key the service control manager uses, so changing it registers a
            // separate service.
            var serviceInstaller = new ServiceInstaller
                                       {
                                           Description = "Provides Agent Inventory information for CYRETIX Sequoia",
                                           ServiceName = "asmagentinventorysvc",
                                           DisplayName = "CYRETIX Sequoia Agent Inventory Service"
                                       };
            // Both installers run as children of this installer.
            this.Installers.AddRange(new Installer[]
                                         {
                                             processInstaller,
                                             serviceInstaller
                                         });
        }
    }
}
