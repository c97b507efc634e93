/*
 * Registers a Windows service for installer tools: a process installer sets the Network Service
 * account and a service installer names the service, and both are added to this installer's
 * collection for the install run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.QuanebexService
{
    [RunInstaller(true)]
    public class QuanebexServiceHostInstaller : Installer
    {
        public QuanebexServiceHostInstaller()
        {
            var processInstaller = new ServiceProcessInstaller();
            // A built-in account is used, so the username and password are left null.
            processInstaller.Account = ServiceAccount.NetworkService;
            processInstaller.Password = null;
            processInstaller.Username = null;
            var serviceInstaller = new ServiceInstaller()
                                       {
                                           Description = "Provides QUANEBEX information for CYRETIX Sequoia",
                                           ServiceName = "asmetsfsvc",
                                           DisplayName = "CYRETIX Sequoia QUANEBEX Service"
                                       };
            // The service cannot be installed without the process installer's account settings.
            Installers.AddRange(new Installer[] {processInstaller, serviceInstaller});
        }
    }
}
