/*
 * Registers the service with the installer tooling: RunInstaller(true) exposes this installer,
 * which sets the process to run as the Network Service account and installs the service under the
 * given service name, display name and description.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.JobCostingService
{
    [RunInstaller(true)]
    public class JobCostingServiceHostInstaller : Installer
    {
        public JobCostingServiceHostInstaller()
        {
            // A built-in account needs no user name or password, so both are null.
            var processInstaller = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };

            var serviceInstaller = new ServiceInstaller
            {
                Description = "Provides Job Costing information for CYRETIX Sequoia",
                ServiceName = "asmjobcostingsvc",
                DisplayName = "CYRETIX Sequoia JobCosting Service"
            };

            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }
    }
}
