/*
 * Registers the host for installation as a Windows service that runs under the NetworkService
 * account, so no user name or password is needed. It depends on another service, which the service
 * control manager starts first. Its description and display name come from resources.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;

using CYRETIX.Sequoia.Api.IntermediaryService.Properties;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    [RunInstaller(true)]
    public class SequoiaApiIntermediaryHostServiceInstaller : Installer
    {
        public SequoiaApiIntermediaryHostServiceInstaller()
        {
            var processInstaller = new ServiceProcessInstaller
                {
                    Account = ServiceAccount.NetworkService,
                    Password = null,
                    Username = null
                };

            var serviceInstaller = new ServiceInstaller
                {
                    Description = Resources.ServiceDescription, 
                    ServiceName = "asmapiimsvc",
                    DisplayName = Resources.ServiceDisplayName, 
                    ServicesDependedOn = new[] { "asmapisvc" }
                };

            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }
    }
}
