using System;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.Properties;

namespace CYRETIX.Sequoia.Gateways.Drabenix
{
    /// <summary>
    /// Provides a windows service installer.
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class DrabenixGatewayHostInstaller : Installer
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="DrabenixGatewayHostInstaller"/> class.
        /// </summary>
        public DrabenixGatewayHostInstaller()
        {
            var processInstall = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };

            var serviceInstaller = new ServiceInstaller
            {
                Description = Resources.DrabenixGatewayHostInstallerServiceInstallerDescription,
                ServiceName = "asmdrabenixgw",
                DisplayName = Resources.DrabenixGatewayHostInstallerServiceInstallerDisplayName,
                ServicesDependedOn = new[]
                {
                    "MSMQ"
                }
            };

            Installers.AddRange(new Installer[]
            {
                processInstall,
                serviceInstaller
            });
        }
    }

    /// <summary>
    /// Defines a hybrid windows service/console logging application.
    /// Used for debugging purposes.
    /// </summary>
    public class DrabenixGatewayHost : HybridConsoleApplicationWindowsService
    {
        #region Fields

        DrabenixGatewayController m_Controller;

        #endregion Fields

        #region Main Application Handling

        /// <summary>
        /// Main entry point for the application
        /// </summary>
        /// <param name="args">Any arguments passed to the application</param>
        static void Main(string[] args)
        {
            if (args.Length >= 2
                || !args.Contains("/install", StringComparer.InvariantCultureIgnoreCase)
                && !args.Contains("/uninstall", StringComparer.InvariantCultureIgnoreCase))
            {
                Run<DrabenixGatewayHost, DrabenixGatewayHostInstaller>("Global\\{BAAD98B2-BF59-4FB8-8912-1821783C5216}");
            }
            else
            {
                //native install/uninstall not currently supported - use InstallUtil for windows service (may not execute on some OS).
                if (Environment.UserInteractive)
                {
                    Console.WriteLine("This application does not support native install/uninstalling - use InstallUtil instead.");
                }
            }
        }

        #region Event Handlers for service

        /// <summary>
        /// Called when the service starts
        /// </summary>
        /// <param name="args">Any arguments that are passed in from the service runner</param>
        protected override void OnStart(string[] args)
        {
            Logger.Info("Sequoia Drabenix Gateway");
            Logger.Info("Initialising gateway...");
            m_Controller = new DrabenixGatewayController();
            Logger.Info("Starting gateway...");
            m_Controller.Start();

            Logger.Info("------------------------------------------------------");
        }

        #endregion Event Handlers for service

        #region Event handlers for 'console' debug mode

        /// <summary>
        /// Called when the service ends
        /// </summary>
        protected override void OnStop()
        {
            if (m_Controller != null)
            {
                m_Controller.Stop();
            }
        }

        #endregion Event handlers for 'console' debug mode

        #endregion Main Application Handling
    }
}
