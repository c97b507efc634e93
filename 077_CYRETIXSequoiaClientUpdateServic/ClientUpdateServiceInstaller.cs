using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.ClientUpdateService
{
  [RunInstaller(true)]
  public class ClientUpdateServiceInstaller : Installer
  {
    public ClientUpdateServiceInstaller()
    {
      //set up the serviceprocessinstaller.
      ServiceProcessInstaller serviceProcessInstaller = new ServiceProcessInstaller
        {
          Account = ServiceAccount.NetworkService,
          Password = null,
          Username = null
        };
      //ServiceInstaller to sets stuff like service name, and help text
      ServiceInstaller serviceInstaller = new ServiceInstaller
        {
          Description = "Provides ability to update the Sequoia Client",
          ServiceName = "asmclientupdatesvc",
          DisplayName = "CYRETIX Sequoia Client Update Service"
        };
      //add both installer classes to the Installers collection
      Installers.AddRange(new Installer[] {serviceProcessInstaller, serviceInstaller});
    }
  }
}
