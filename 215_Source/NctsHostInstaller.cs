/*
 * Installs the NCTS host as a Windows service running as NetworkService, pairing a process-level
 * installer (account) with a service installer (names and description); RunInstaller lets
 * installation tools find it.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.NctsService
{
    /// <summary>
    /// Runs the installation for the NCTS Host service.
    /// </summary>
    [RunInstaller(true)]
    public class NctsHostInstaller : Installer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NctsHostInstaller"/> class.
        /// </summary>
        public NctsHostInstaller()
        {
            // Username and Password stay null because the built-in NetworkService account needs no
            // credentials.
            var serviceProcessInstaller = new ServiceProcessInstaller
              {
                  Account = ServiceAccount.NetworkService,
                  Password = null,
                  Username = null
              };

            // ServiceName is the service control manager's key; DisplayName and Description appear
            // in service consoles.
            var serviceInstaller = new ServiceInstaller
            {
                Description = "Provides NCTS services for CYRETIX Sequoia",
                ServiceName = "asmnctssvc",
                DisplayName = "CYRETIX Sequoia NCTS Service"
            }; 
            
            // Both installers are needed together: one supplies the account, the other registers
            // the service.
            Installers.AddRange(new Installer[]
                               {
                                   serviceProcessInstaller,
                                   serviceInstaller
                               });
        }
    }
}
