/*
 * Registers the gateway process as a Windows service. RunInstaller(true) lets installation tools
 * pick up this class, which adds a process installer setting the account and a service installer
 * setting the name, display name, description and dependency.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    [RunInstaller(true)]
    public class OrchestrationEngineHostInstaller : Installer
    {
        public OrchestrationEngineHostInstaller()
        {
            // Instantiate installers for process and services.
            var processInstaller = new ServiceProcessInstaller();
            var serviceInstaller = new ServiceInstaller();


            

            // The service runs under the network service account
            processInstaller.Account = ServiceAccount.NetworkService;
            // The credentials stay null because NetworkService is a built-in account that needs no
            // user name or password.
            processInstaller.Password = null;
            processInstaller.Username = null;

            serviceInstaller.Description = Properties.Resource.ServiceDescription;
            serviceInstaller.ServiceName = "asmbpossvc";
            serviceInstaller.DisplayName = Properties.Resource.ServiceName;
            // The service control manager starts MSMQ before this service and will not start this
            // service if MSMQ cannot run.
            serviceInstaller.ServicesDependedOn = new string[] {"MSMQ"};
            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller }); 
        }
    }
}
