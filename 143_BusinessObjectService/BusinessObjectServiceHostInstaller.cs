/*
 * Installs a Windows service named "asmbosvc" that runs under the built-in Network Service
 * account, with its description and display name read from resources.
 */
using System.Collections.Generic;

using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;

using CYRETIX.Sequoia.BusinessObjectService.Properties;

namespace CYRETIX.Sequoia.BusinessObjectService
{
    [RunInstaller(true)]
    public class BusinessObjectServiceHostInstaller : Installer
    {
        public BusinessObjectServiceHostInstaller()
        {
            // A built-in account takes no credentials, so Username and Password stay null.
            var spi = new ServiceProcessInstaller
                          {
                              Account = ServiceAccount.NetworkService,
                              Password = null,
                              Username = null
                          };

            // ServiceName identifies the service to the service control manager.
            var si = new ServiceInstaller
                         {
                            Description = Resources.ServiceDescription,
                            ServiceName = "asmbosvc",
                            DisplayName = Resources.ServiceDisplayName
                         };

            // The service installer takes its account from the process installer in this
            // collection.
            Installers.AddRange(new Installer[] {spi, si});
        }
    }

}
