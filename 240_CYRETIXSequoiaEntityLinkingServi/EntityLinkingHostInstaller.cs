/*
 * Registers the entity linking host as a Windows service at install time, running it under the
 * Network Service account with a fixed name, display name and description.
 */
#region using directives

using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceModel;
using System.ServiceProcess;
using CYRETIX.Sequoia.Service.Common;

using CYRETIX.Sequoia.Server.Client;

using Microsoft.Practices.Unity;


#endregion

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// RunInstaller(true) lets install tooling such as installutil find this class and run the
    /// installers it adds.
    /// </summary>
    [RunInstaller(true)]
    public class EntityLinkingHostInstaller : Installer
    {
        public EntityLinkingHostInstaller()
        {
            ServiceProcessInstaller processInstaller = new ServiceProcessInstaller();
            processInstaller.Account = ServiceAccount.NetworkService;

            // No password is required for this account
            processInstaller.Password = null;
            processInstaller.Username = null;

            ServiceInstaller serviceInstaller = new ServiceInstaller();
            serviceInstaller.Description = "Provides EntityLinking information for CYRETIX Sequoia";
            // This short name, not the display name, is what the service control manager uses to
            // start, stop or remove the service.
            serviceInstaller.ServiceName = "asmentitylinkingsvc";
            serviceInstaller.DisplayName = "CYRETIX Sequoia Entity Linking Service";

            // The process installer sets the account for the hosting process, and the service
            // installer registers the service entry itself.
            Installers.Add(processInstaller);
            Installers.Add(serviceInstaller);
        }
    }
}
