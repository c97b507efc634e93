namespace CYRETIX.Sequoia.Gateways.Ncts
{
    using System;
    using System.Linq;
    using System.ServiceProcess;

    using CYRETIX.Common;

    /// <summary>
    /// The entry point for the Ncts Gateway service.
    /// </summary>
    public class NctsGatewayHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// The controller
        /// </summary>
        private NctsGatewayController m_Controller;

        /// <summary>
        /// Entry point of the application.
        /// </summary>
        /// <param name="args">The args.</param>
        private static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                if (args.Contains("/install", StringComparer.InvariantCultureIgnoreCase) ||
                    args.Contains("/uninstall", StringComparer.InvariantCultureIgnoreCase))
                {
                    if (Environment.UserInteractive)
                    {
                        Console.WriteLine("This application does not support native install/uninstalling - use InstallUtil instead.");
                    }

                    return;
                }
            }

            Run<NctsGatewayHost, NctsGatewayHostInstaller>(@"Global\{2f292a1a-fe47-44e5-975f-9f8f00fb2eb2}");
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Start command is sent to the service by the Service Control Manager (SCM) or when the operating system starts (for a service that starts automatically). 
        /// </summary>
        /// <param name="args">Data passed by the start command.</param>
        protected override void OnStart(string[] args)
        {
            Logger.Info("Sequoia Ncts Gateway");

            Logger.Info("Initialising gateway...");

            this.m_Controller = new NctsGatewayController();

            Logger.Info("Starting gateway...");

            this.m_Controller.Start();

            Logger.Info("------------------------------------------------------");
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Stop command is sent to the service by the Service Control Manager (SCM). Specifies actions to take when a service stops running.
        /// </summary>
        protected override void OnStop()
        {
            if (this.m_Controller != null)
            {
                this.m_Controller.Stop();
            }
        }
    }
}
