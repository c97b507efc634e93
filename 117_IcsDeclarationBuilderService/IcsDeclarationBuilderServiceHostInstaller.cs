/*
 * Registers the builder service with Windows as service asmicsbuildsvc, running under the built-in
 * NetworkService account.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
  [RunInstaller(true)]
  public class IcsDeclarationBuilderServiceHostInstaller : Installer
  {
    public IcsDeclarationBuilderServiceHostInstaller()
    {
      // Username and Password stay null because the NetworkService account needs no credentials.
      var processInstaller = new ServiceProcessInstaller()
      {
        Account = ServiceAccount.NetworkService,
        Password = null,
        Username = null
      };

      var serviceInstaller = new ServiceInstaller()
      {
        Description = "Provides A pre built declaration for CYRETIX Sequoia",
        ServiceName = "asmicsbuildsvc",
        DisplayName = "CYRETIX Sequoia ICS Declaration Builder Service"
      };

      // Both installers are added so that one install sets up both the process account and the
      // service entry.
      this.Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
    }
  }
}
