/*
 * Installs the report engine as a Windows service named asmreportsvc that runs under the
 * NetworkService account, with its description and display name taken from resources.
 * RunInstaller(true) lets installer tools such as InstallUtil find this class. The service depends
 * on MSMQ and asmusersvc, so the service control manager starts those first.
 */
using System.Configuration.Install;
using System.ServiceProcess;
using CYRETIX.Sequoia.Reporting.ReportEngine.Properties;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    [System.ComponentModel.RunInstaller(true)]
    public class ReportEngineHostInstaller : Installer
    {

        public ReportEngineHostInstaller()
        {
            // With a built-in account such as NetworkService, Username and Password go unused.
            var processInstaller = new ServiceProcessInstaller()
                                       {
                                           Account = ServiceAccount.NetworkService,
                                           Password = null,
                                           Username = null
                                       };

            var installer = new ServiceInstaller()
                                {
                                    Description = Resources.ServiceDescription,
                                    ServiceName = "asmreportsvc",
                                    DisplayName = Resources.ServiceDisplayName,
                                    ServicesDependedOn = new string[]{"MSMQ","asmusersvc"}
                                };

            Installers.AddRange(new Installer[]
                                    {
                                        processInstaller, 
                                        installer
                                    });
        }
    }
}
