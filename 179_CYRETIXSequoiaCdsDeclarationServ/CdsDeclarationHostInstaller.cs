/*
 * Sets up installation and removal of a Windows service, run under the NetworkService account,
 * which installer tools find through RunInstaller(true).
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.CdsDeclarationService {
  /// <summary>
  /// Host installer interface for setting up/removing Windows service.
  /// </summary>
  [RunInstaller(true)]
  public class CdsDeclarationHostInstaller : Installer {
    public CdsDeclarationHostInstaller() {
      // NetworkService is a built-in account, so Username and Password stay null.
      var processInstaller = new ServiceProcessInstaller {
        Account = ServiceAccount.NetworkService,
        Password = null,
        Username = null
      };

      // The service control manager keys the service by ServiceName; service consoles show
      // DisplayName.
      var serviceInstaller = new ServiceInstaller {
        Description = "Provides CDS Declaration services for CYRETIX Sequoia",
        ServiceName = "asmcdsdeclarationsvc",
        DisplayName = "CYRETIX Sequoia CDS Declaration Service"
      };

      // Both installers are added so that installing creates the service entry with its account,
      // and uninstalling removes it.
      this.Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
    }
  }
}
