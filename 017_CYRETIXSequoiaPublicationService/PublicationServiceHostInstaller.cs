/*
 * Lets the installer tooling register the service: the constructor builds a process installer that
 * runs under the NetworkService account and a service installer with a fixed name plus description
 * and display text from resources, then adds both to Installers.
 */
using System.ComponentModel;
using System.Configuration.Install;
using CYRETIX.Sequoia.PublicationService.Properties;

namespace CYRETIX.Sequoia.PublicationService
{
  /// <summary>
  /// Service's host installer.
  /// </summary>
  [RunInstaller(true)]
  public class PublicationServiceHostInstaller : Installer
  {
    /// <summary>
    /// Default Constructor.
    /// </summary>
    public PublicationServiceHostInstaller()
    {
      var spInstaller = new System.ServiceProcess.ServiceProcessInstaller
      {
        Account = System.ServiceProcess.ServiceAccount.NetworkService,
        Password = null,
        Username = null
      };

      var serviceInstaller = new System.ServiceProcess.ServiceInstaller
      {
        Description = Resources.ServiceDescription,
        ServiceName = "asmpubsvc",
        DisplayName = Resources.ServiceDisplayName
      };

      // Both installers have to be in this collection, or installation would skip either the
      // run-as account or the service entry itself.
      Installers.AddRange(new Installer[] { spInstaller, serviceInstaller });
    }
  }
}
