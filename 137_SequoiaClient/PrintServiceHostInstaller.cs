using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using CYRETIX.Sequoia.Reporting.PrintService.Properties;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
  /// <summary>
  /// Lets the .NET service installer commands easily access the installer context from the command line.
  /// </summary>
  [RunInstaller(true)]
  public class PrintServiceHostInstaller : Installer
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintServiceHostInstaller"/> class.
    /// </summary>
    public PrintServiceHostInstaller()
    {
      var serviceProcessInstaller = new ServiceProcessInstaller();
      serviceProcessInstaller.Account = ServiceAccount.NetworkService;
      serviceProcessInstaller.Password = null;
      serviceProcessInstaller.Username = null;

      ServiceInstaller mexInstaller = new ServiceInstaller();
      mexInstaller.Description = Resources.ServiceDescription;
      mexInstaller.ServiceName = "asmprintclient";
      mexInstaller.DisplayName = Resources.ServiceDisplayName;
      mexInstaller.ServicesDependedOn = new[] { "MSMQ" };

      Installers.AddRange(new Installer[] { serviceProcessInstaller, mexInstaller });
    }
  }
}
