/*
 * Registers the configuration host as a Windows service named asmcfgsvc, running under the
 * NetworkService account, when an installer tool runs this assembly.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.ConfigurationService
{
    [RunInstaller(true)]
    public class ConfigurationServiceHostInstaller : Installer
    {
        public ConfigurationServiceHostInstaller()
        {
            // NetworkService is a built-in account with no password, so no credentials are given.
            var serviceProcessInstaller = new ServiceProcessInstaller
                                              {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };
            var serviceInstaller = new ServiceInstaller()
                                       {
                Description = "Configuration service",
                ServiceName = "asmcfgsvc",
                DisplayName = "CYRETIX Sequoia Configuration Service"
            };
            Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }
    }
}
