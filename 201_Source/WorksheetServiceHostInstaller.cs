/*
 * Installs the worksheet executable as a Windows service running under NetworkService;
 * RunInstaller(true) lets install tooling find this class.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.WorksheetService
{
    [RunInstaller(true)]
    public class WorksheetServiceHostInstaller : Installer
    {
        public WorksheetServiceHostInstaller()
        {
            // Username and Password stay null because a built-in account needs no credentials.
            var serviceProcessInstaller = new ServiceProcessInstaller { Account = ServiceAccount.NetworkService, Password = null, Username = null };
            var serviceInstaller = new ServiceInstaller { Description = "Provides Worksheet information for CYRETIX Sequoia", ServiceName = "asmworksheetsvc", DisplayName = "CYRETIX Sequoia Worksheet Service" };
            Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }
    }
}
