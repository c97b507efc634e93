/*
 * Registers a Windows service for installation, running under the built-in NetworkService account
 * with a fixed service name, display name and description.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.CtcService
{
    /// <summary>
    /// Lets installer tools such as InstallUtil find and run this class.
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class CtcServiceHostInstaller : Installer
    {
        public CtcServiceHostInstaller()
        {
            var serviceProcessInstaller = new ServiceProcessInstaller();
            serviceProcessInstaller.Account = ServiceAccount.NetworkService;
            // A built-in account needs no credentials, so both stay null.
            serviceProcessInstaller.Password = null;
            serviceProcessInstaller.Username = null;

            var serviceInstaller = new ServiceInstaller
            {
                Description = "Provides CTC services for CYRETIX Sequoia",
                ServiceName = "asmctcsvc",
                DisplayName = "CYRETIX Sequoia CTC Service"
            };

            // The service installer needs the process installer's account settings to install the
            // service.
            this.Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }
    }
}
