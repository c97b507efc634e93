/*
 * Registers how the service is installed: it runs under the built-in NetworkService account and
 * has the given service name, display name and description. Main passes this installer type to
 * Run.
 */
#region Using Namespaces

using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

#endregion

namespace CYRETIX.Sequoia.CrmService
{
    /// <summary>
    /// RunInstaller(true) lets standard installation tooling discover and run this installer.
    /// </summary>
    [RunInstaller(true)]
    public class CrmServiceHostInstaller : Installer
    {
        #region Constructor

        public CrmServiceHostInstaller()
        {
            var processInstaller = new ServiceProcessInstaller();
            processInstaller.Account = ServiceAccount.NetworkService;
            // The built-in NetworkService account needs no credentials, so both are null.
            processInstaller.Password = null;
            processInstaller.Username = null;

            var serviceInstaller = new ServiceInstaller
            {
                Description = "Provides CRM information for CYRETIX Sequoia",
                ServiceName = "asmcrmsvc",
                DisplayName = "CYRETIX Sequoia CRM Service"
            };

            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }

        #endregion
    }
}
