/*
 * Registers the service with the Windows service manager at install time, under a fixed service
 * name and the NetworkService account. The dependency list makes the service manager start MSMQ
 * and asmcdsdeclarationsvc before this service. The display name and description come from
 * resources.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;

using System.ServiceProcess;
using CYRETIX.Sequoia.DataWarehouseService.Properties;

namespace CYRETIX.Sequoia.DataWarehouseService
{
    [RunInstaller(true)]
    public class DataWarehouseServiceHostInstaller : Installer
    {
        public DataWarehouseServiceHostInstaller()
        {
            // NetworkService is a built-in account, so no user name or password is supplied.
            var serviceProcessInstaller = new ServiceProcessInstaller
                                              {
                                                  Account = ServiceAccount.NetworkService,
                                                  Password = null,
                                                  Username = null
                                              };


            var serviceInstaller = new ServiceInstaller
                                       {
                                           Description = Resources.ServiceDescription,
                                           ServiceName = "asmdwhsvc",
                                           DisplayName = Resources.ServiceDisplayName,
                                           ServicesDependedOn = new[] { "MSMQ", "asmcdsdeclarationsvc" }
                                       };

                                                                                
            // Both installers are added so that the installer tool registers the process account
            // together with the service settings.
            Installers.AddRange(new Installer[]
                                    { serviceProcessInstaller, serviceInstaller
                                    });

        }


    }
}
