/*
 * Runs the CNS gateway through the HybridConsoleApplicationWindowsService base class and supplies
 * the installer that InstallUtil uses to register it as a Windows service. On start, the host
 * builds a Unity container, passes it to a new CnsGatewayController and starts that controller. On
 * stop, it stops the controller if one was created. Main turns away a lone /install or /uninstall
 * argument, so installation goes through InstallUtil and the installer class below.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Cns.Common;
using CYRETIX.Sequoia.Gateways.Cns.Common.Constants;
using CYRETIX.Sequoia.Gateways.Cns.Common.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Cns
{
    public class CnsGatewayHost : HybridConsoleApplicationWindowsService
    {
        static void Main(string[] args)
        {
            // The check applies only when fewer than two arguments are given. For example,
            // "/install" alone exits here, while "/install /x" falls through to Run. Matching
            // ignores case.
            if ((args.Length < 2)
                && (
                    args.Contains("/install", StringComparer.InvariantCultureIgnoreCase)
                    || args.Contains("/uninstall", StringComparer.InvariantCultureIgnoreCase)
                ))
            {
                // The message is written only when a user is at the console, so a non-interactive
                // launch exits without output.
                if (Environment.UserInteractive)
                {
                    System.Console.WriteLine("This application does not support native install/uninstalling - use InstallUtil instead.");
                }

                return;
            }

            Run<CnsGatewayHost, CnsGatewayHostInstaller>("Global\\{{8145a9a6-9ba2-4ada-8f19-9e9c00c5ca09}}");
        }

        protected override void OnStart(string[] args)
        {
            Logger.Info("Sequoia CNS Gateway");

            TraceWriteLine("Initialising gateway...");

            // The container must exist before the controller is built, because the controller's
            // constructor resolves IFileSystemFactory from it. If that constructor throws,
            // m_Controller stays null and Start is never called.
            InitialiseInjectionContainer();
            m_Controller = new CnsGatewayController(m_UnityContainer);

            Logger.Info("Starting gateway...");
            m_Controller.Start();
            TraceWriteLine("------------------------------------------------------");
        }

        protected override void OnStop()
        {
            // m_Controller is null when OnStart never ran or failed before assigning it, so this
            // check keeps a stop request from throwing.
            if (m_Controller != null)
            {
                m_Controller.Stop();
            }
        }


        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }

        private CnsGatewayController m_Controller;
        private IUnityContainer m_UnityContainer;
    }

    /// <summary>
    /// RunInstaller(true) lets InstallUtil find this class. The service runs under the
    /// NetworkService account, so no user name or password is given.
    /// </summary>
    [RunInstaller(true)]
    public class CnsGatewayHostInstaller : Installer
    {
        public CnsGatewayHostInstaller()
        {
            var serviceProcessInstaller = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };

            // ServicesDependedOn makes the service control manager start MSMQ before this service.
            var serviceInstaller = new ServiceInstaller
            {
                Description = Resources.CnsGatewayHostInstallerServiceInstallerDescription,
                ServiceName = "asmcnsgw",
                DisplayName = Resources.CnsGatewayHostInstallerServiceInstallerDisplayName,
                ServicesDependedOn = new[] { "MSMQ" }
            };

            Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });

        }
    }
}
