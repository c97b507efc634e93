/*
 * Installer tooling finds this type through the RunInstaller attribute. It registers the host as a
 * Windows service that runs under the NetworkService account, using the name, display name and
 * description set here.
 */
using System.Configuration.Install;
using System.ServiceProcess;
using ServiceProcessInstaller = System.ServiceProcess.ServiceProcessInstaller;

namespace CYRETIX.Sequoia.CacheService
{
    [System.ComponentModel.RunInstaller(true)]
    public class CacheServiceHostInstaller : Installer
    {
        /// <summary>
        /// Installs and provides a description for this service.
        /// </summary>
        public CacheServiceHostInstaller()
        {
            var processInstaller = new ServiceProcessInstaller();
            // NetworkService is a built-in account, so it needs no credentials, which is why the
            // user name and password are null.
            processInstaller.Account = ServiceAccount.NetworkService;
            processInstaller.Password = null;
            processInstaller.Username = null;

            var serviceInstaller = new System.ServiceProcess.ServiceInstaller
            {
                Description = "Provides Cache Functionality for CYRETIX Sequoia",
                ServiceName = "asmcachesvc",
                DisplayName = "CYRETIX Sequoia Cache Service",
            };

            // Adding both installers means one install step configures the process account and
            // also creates the service entry.
            Installers.AddRange(new Installer[]
            {
                    processInstaller,
                    serviceInstaller
            });
        }
    }
}
