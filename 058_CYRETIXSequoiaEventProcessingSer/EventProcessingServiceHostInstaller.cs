/*
 * Tells installation tools how to register the service. The RunInstaller attribute lets them find
 * this class, whose constructor adds a process installer for the account and a service installer
 * for the names.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.EventProcessingService
{
    [RunInstaller(true)]
    public class EventProcessingServiceHostInstaller : Installer
    {
        public EventProcessingServiceHostInstaller()
        {

            ServiceProcessInstaller processInstaller = new ServiceProcessInstaller();
            // Uses the built-in Network Service account, which needs no credentials, so username
            // and password are left null.
            processInstaller.Account = ServiceAccount.NetworkService;
            processInstaller.Password = null;
            processInstaller.Username = null;

            ServiceInstaller serviceInstaller = new ServiceInstaller();
            serviceInstaller.Description = "Provides modular plugins to CYRETIX Sequoia";
            // Name the service control manager uses for the service, while the display name is
            // what users see.
            serviceInstaller.ServiceName = "asmepssvc";
            serviceInstaller.DisplayName = "CYRETIX Sequoia Event Processing Service";

            Installers.Add(processInstaller);
            Installers.Add(serviceInstaller);
        }
    }
}
