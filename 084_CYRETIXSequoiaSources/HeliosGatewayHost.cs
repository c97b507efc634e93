/*
 * Runs the Helios gateway as a hybrid console application and Windows service. It builds a Unity
 * container, starts a HeliosGatewayController on that container, and then opens a WCF host for
 * HeliosGatewayService resolved from the same container. OnStart must create the container first,
 * because both the controller and InitialiseService use m_UnityContainer. The controller also
 * starts before the host opens. OnStop reverses the order: it stops the controller, then closes
 * the host. The host's lifecycle events are only logged.
 */
using System;
using System.Configuration.Install;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Gateways.Helios.Properties;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    class HeliosGatewayHost : HybridConsoleApplicationWindowsService
    {
        private HeliosGatewayController m_Controller;
        private IUnityContainer m_UnityContainer;
        private ServiceHost m_ServiceHost;

        static void Main(string[] args)
        {
            // The program exits here only when the single argument is /install or /uninstall,
            // matched case-insensitively. For example, ["/INSTALL"] returns here, while
            // ["/install", "x"] has two arguments and goes on to Run.
            if(args.Length < 2 && (args.Contains("/install", StringComparer.InvariantCultureIgnoreCase) || args.Contains("/uninstall", StringComparer.InvariantCultureIgnoreCase)))
            {
                if(Environment.UserInteractive)
                {
                    // The notice is written only in an interactive session; otherwise the program
                    // exits without output.
                    Console.WriteLine("This application does not support native install/uninstalling - use InstallUtil instead.");
                }
                return;
            }

            Run<HeliosGatewayHost, HeliosGatewayHostInstaller>("Global\\{{F1997E9E-DB76-4CB8-BAFF-07DC1F242E00}}");
        }

        protected override void OnStart(string[] args)
        {
            Logger.Info("Sequoia Helios Gateway");
            TraceWriteLine("Initialising gateway...");
            try
            {
                InitialiseInjectionContainer();

                // The controller gets the same container that InitialiseService later adds the
                // service contract mapping to.
                m_Controller = new HeliosGatewayController(m_UnityContainer);

                Logger.Info("Starting gateway...");

                m_Controller.Start();

                TraceWriteLine("------------------------------------------------------");

                // Helios Connection Layer
                StartService();
                Logger.Info("Helios Service started");

                Logger.Info("------------------------------------------------------");
            }
            catch(Exception exception)
            {
                // A failure in container setup, controller start or host opening is logged and
                // rethrown, so the start itself fails. A host failure has already been logged once
                // in StartService.
                Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("Error: ").Exception(exception));
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Helios service...");

                //Create and Configure the servicehost
                m_ServiceHost = InitialiseService();
                Logger.Info("Service Host initialised...");

                // Open raises Opening and Opened, which go to the log handlers attached in
                // InitialiseService. If it fails, the error is logged and rethrown to OnStart.
                m_ServiceHost.Open();
                Logger.Info("Helios Service started...");
            }
            catch(Exception exception)
            {
                Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("Error while starting Helios service").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Creates a configures the service host.
        /// </summary>
        /// <returns>Configured Service Host</returns>
        private ServiceHost InitialiseService()
        {
            // The contract mapping goes into the shared container before the host for
            // HeliosGatewayService is built from it.
            m_UnityContainer.RegisterType<IHeliosGatewayService, HeliosGatewayService>();
            var result = new UnityServiceHost(m_UnityContainer, typeof(HeliosGatewayService));

            // The handlers are attached while the host is still unopened, so the Open call in
            // StartService already reaches OnHostOpening and OnHostOpened.
            result.Opening += OnHostOpening;
            result.Opened += OnHostOpened;
            result.Closing += OnHostClosing;
            result.Closed += OnHostClosed;
            result.Faulted += OnHostFaulted;

            return result;
        }

        private void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat("{0} Faulted", sender);
        }

        private void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Service is shutdown.", sender);
        }

        private void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Closing connections...", sender);
        }

        private void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);

            var host = sender as ServiceHost;
            // If the sender is not a ServiceHost, only the header line is logged and no addresses
            // follow.
            if(host == null) { return; }

            // Each channel dispatcher adds one indented log line with the URI its listener is
            // bound to.
            foreach(var dispatcher in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }
        }

        private void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            // The container is fetched by the name given here, and every later registration and
            // resolution in this class uses it.
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            Logger.Debug("Injection container initialized.");
        }

        protected override void OnStop()
        {
            Logger.Info("Stop Requested");

            // The null-conditional calls cover a stop that follows an OnStart which failed before
            // the controller or host was assigned. Stop runs outside the try, so its exceptions
            // are not caught here.
            m_Controller?.Stop();

            try
            {
                Logger.Info("Stopping Helios service...");

                m_ServiceHost?.Close();

                Logger.InfoFormat("Helios Service stopped");
            }
            catch(Exception exception)
            {
                // A failure while closing is logged but not rethrown, so OnStop still returns
                // normally.
                Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("There was an error while stopping Helios Service").Exception(exception));
            }
        }
    }
}
