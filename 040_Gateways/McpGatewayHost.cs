/*
 * Hosts the gateway as a Windows service through the shared console-or-service base class and
 * registers it for installation. Main turns away /install and /uninstall when given on their own,
 * and otherwise hands control to the base Run with this host and installer types. OnStart creates
 * and starts the controller, which can throw if settings are missing, and OnStop stops it.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;

using CYRETIX.Common;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Properties;
using System;

namespace CYRETIX.Sequoia.Gateways.Mcp
{
    /// <summary>
    ///     The Mcp Gateway service control class.
    /// </summary>
    public class McpGatewayHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Null until OnStart runs, so OnStop checks it before stopping.
        /// </summary>
        private McpGatewayController m_Controller;

        /// <summary>
        ///     Service main entry point.
        /// </summary>
        private static void Main(string[] args)
        {
            // Only a lone flag is caught here. For example, "/install" alone prints the message,
            // while "/install x" falls through to Run. A non-interactive process exits without
            // output.
            if (args.Length < 2 && (args.Contains("/install", StringComparer.InvariantCultureIgnoreCase) ||
                                    args.Contains("/uninstall", StringComparer.InvariantCultureIgnoreCase)))
            {
                if (!Environment.UserInteractive)
                {
                    return;
                }
                Console.WriteLine("This application does not support native install/uninstalling - use InstallUtil instead.");
                return;
            }

            Run<McpGatewayHost, McpGatewayHostInstaller >(@"Global\{{285187f8-e6de-48a4-9106-9e9c00c986af}}");
        }

        protected override void OnStart(string[] args)
        {
            Logger.Info("Sequoia MCP Gateway");
            Logger.Info("Initialising gateway...");
            // Building the controller reads settings and throws if they are missing, so Start is
            // never reached in that case.
            m_Controller = new McpGatewayController();
            Logger.Info("Starting gateway...");
            m_Controller.Start();
            Logger.Info("------------------------------------------------------");
        }

        protected override void OnStop()
        {
            if (m_Controller != null) m_Controller.Stop();
        }
    }

    /// <summary>
    /// RunInstaller(true) lets InstallUtil find this installer. The service runs as NetworkService
    /// and lists MSMQ as a dependency, so that service is started first.
    /// </summary>
    [RunInstaller(true)]
    public class McpGatewayHostInstaller : Installer
    {
        public McpGatewayHostInstaller()
        {
            var serviceProcessInstaller = new ServiceProcessInstaller
                {
                    Account = ServiceAccount.NetworkService,
                    Password = null,
                    Username = null
                };
            var serviceInstaller = new ServiceInstaller
                {
                    Description = Resources.McpGatewayHostInstallerServiceInstallerDescription,
                    ServiceName = "asmmcpgw",
                    DisplayName = Resources.McpGatewayHostInstallerServiceInstallerDisplayName,
                    ServicesDependedOn = new[] {"MSMQ"}
                };

            Installers.AddRange(new Installer[] {serviceProcessInstaller, serviceInstaller});
        }
    }
}
