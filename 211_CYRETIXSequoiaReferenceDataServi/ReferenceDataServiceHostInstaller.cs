/*
 * Describes how the reference data Windows service is installed: a process installer runs it under
 * the NetworkService account, and a service installer sets its service name, display name and
 * description.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.ReferenceDataService
{
    /// <summary>
    /// RunInstaller(true) lets standard install tools discover and run this installer.
    /// </summary>
    [RunInstaller(true)]
    public class ReferenceDataServiceHostInstaller : Installer
    {
        public ReferenceDataServiceHostInstaller()
        {
            // Install as the NetworkService account.
            ServiceProcessInstaller process = new ServiceProcessInstaller();
            process.Account = ServiceAccount.NetworkService;
            // The credentials are null because the built-in NetworkService account needs no
            // username or password.
            process.Password = null;
            process.Username = null;

            ServiceInstaller serviceAdmin = new ServiceInstaller
                                                {
                                                    ServiceName = "asmreferencedatasvc",
                                                    Description = "Provides Reference Data information for CYRETIX Sequoia",
                                                    DisplayName = "CYRETIX Sequoia Reference Data Service"
                                                };

            Installers.Add(process);
            Installers.Add(serviceAdmin);
        }
    }
}
