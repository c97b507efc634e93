/*
 * Registers the Dep service with the Windows install tooling. RunInstaller(true) lets install
 * tools find this class, and its constructor adds a process installer that runs under the built-in
 * NetworkService account, plus a service installer that carries the service's name, display name
 * and description.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.DepService
{
    [RunInstaller(true)]
    public class DepServiceHostInstaller : Installer
    {
        public DepServiceHostInstaller()
        {
            var processInstaller = new ServiceProcessInstaller();
            processInstaller.Account = ServiceAccount.NetworkService;
            processInstaller.Password = null;
            processInstaller.Username = null;

            var serviceInstaller = new ServiceInstaller
            {
                Description = "Provides Dep information for CYRETIX Sequoia",
                ServiceName = "asmdepsvc",
                DisplayName = "CYRETIX Sequoia Dep Service"
            };

            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }
    }
}
