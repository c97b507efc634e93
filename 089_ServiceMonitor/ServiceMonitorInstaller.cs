/*
 * Registers the monitor as a Windows service when run by an installer tool that honours
 * RunInstaller. The process installer sets the account the service runs under. The service
 * installer sets its names, description and the services it needs, and both are added to
 * Installers so they run together.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.ServiceMonitor
{
    [RunInstaller(true)]
    public class ServiceMonitorServiceHostInstaller : Installer
    {
        public ServiceMonitorServiceHostInstaller()
        {
            // NetworkService is a built-in account, so no user name or password is supplied.
            var processInstaller = new ServiceProcessInstaller
                                       {
                                           Account = ServiceAccount.NetworkService,
                                           Password = null,
                                           Username = null
                                       };
            // The service control manager starts the two listed services before this one and will
            // not start it if they cannot run.
            var serviceInstaller = new ServiceInstaller
                                       {
                                           Description = "Monitors and controls CYRETIX services",
                                           ServiceName = "asmsmsvc",
                                           DisplayName = "CYRETIX Sequoia Service Monitor",
                                           ServicesDependedOn = new[]
                                                                    {
                                                                        "winmgmt",
                                                                        "MSMQ",
                                                                    }
                                       };
            Installers.Add(processInstaller);
            Installers.Add(serviceInstaller);
        }

    }
}
