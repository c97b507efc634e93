/*
 * Installs the process as a Windows service named "asmlistsvc", with a display name and
 * description, running under the built-in NetworkService account. The RunInstaller attribute marks
 * the class for pickup by installation tools.
 */
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.ListService
{
    [System.ComponentModel.RunInstallerAttribute(true)]
    public class ListServiceHostInstaller : Installer
    {
        public ListServiceHostInstaller()
        {
            // NetworkService is a built-in account, so no credentials are supplied and the
            // username and password are left null.
            var processInstaller = new ServiceProcessInstaller
                                                  {
                                                      Account = ServiceAccount.NetworkService,
                                                      Password = null,
                                                      Username = null
                                                  };
            var serviceInstaller = new ServiceInstaller
                                              {
                                                  Description = "Provides List Service information for CYRETIX Sequoia",
                                                  ServiceName = "asmlistsvc",
                                                  DisplayName = "CYRETIX Sequoia List Service",
                                              };

            // Both installers are added together, so the process account settings and the service
            // entry are installed as one unit.
            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }
    }
}
