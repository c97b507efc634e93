/*
 * Runs the CTC builder WCF service in a process whose start and stop callbacks come from the base
 * class. OnStart raises the thread pool minimum, then builds the Unity container, then creates and
 * opens a UnityServiceHost for CtcBuilderService. The container field must be set before the host
 * is built, because host creation registers the service type into it. OnStop closes the host if
 * one was created. The host's lifecycle events are only logged.
 */
namespace CYRETIX.Sequoia.CtcBuilderService
{
    using System;
    using System.ServiceModel;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Service.Common.Unity;
    using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.ServiceContracts;    
    using Microsoft.Practices.Unity;
    using System.Threading;

    public class CtcBuilderServiceHost : HybridConsoleApplicationWindowsService
    {
        private IUnityContainer m_UnityContainer;

        private ServiceHost m_ServiceHost;

        private static void Main(string[] args)
        {
            // Hands control to the base class's Run with this service type, its installer type and
            // a name in the Global\ kernel object namespace.
            Run<CtcBuilderServiceHost, CtcBuilderServiceInstaller>("Global\\{A2E3A3B9-DF15-4B95-A6E4-8F6D5A1CE68C}");
        }

        /// <summary> Handler for OnStart() using Hybrid ServiceBase Callback Model.</summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia CTC Builder Service");
                Logger.Info("Initialising service...");

                // Threads initialization
                int workerThreads;
                int portThreads;
                // Reads the pool maximums so they can be reused as minimums below.
                ThreadPool.GetMaxThreads(out workerThreads, out portThreads);

                // With the minimum equal to the maximum, the pool can create threads on demand up
                // to the maximum without the gradual thread injection it applies above the
                // minimum. The values logged next are these maximums, now used as both limits.
                ThreadPool.SetMinThreads(workerThreads, portThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workerThreads, portThreads); 

                // Must run before StartService, since InitialiseService registers into
                // m_UnityContainer and would fail on a null container.
                InitialiseInjectionContainer();

                Logger.Info("Starting service...");
                StartService();

                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error in starting CTC Builder Service")
                    .Exception(ex));
                // Rethrown after logging so the failure reaches the base class and the service
                // does not appear started.
                throw;
            }
        }

        /// <summary> Handler for OnStop() using Hybrid ServiceBase Callback Model.</summary>
        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping CTC Builder service...");

                // The host is null if OnStart failed before InitialiseService returned or the
                // service was never started.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("CTC Builder Service stopped");
            }
            catch (Exception exception)
            {
                // Stop errors are logged and swallowed, unlike start errors, so stopping does not
                // throw.
                Logger.Error(x => x.Message("There was an error while stopping CTC Builder Service")
                    .Exception(exception));
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting CTC Builder service...");
                
                m_ServiceHost = InitialiseService();

                // Opening raises the Opening and then the Opened events, whose handlers were
                // attached in InitialiseService. An exception here is logged and rethrown to
                // OnStart.
                m_ServiceHost.Open();

                Logger.Info("CTC Builder Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting CTC Builder service")
                    .Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            var containerFactory = new UnityContainerFactory();
            // Resolves a named container from the factory, and every later registration goes into
            // it.
            m_UnityContainer = containerFactory.GetContainer("OneContainerToRuleThemAll");
        }

        private ServiceHost InitialiseService()
        {
            // Maps the contract to its implementation in the container before the host is built
            // around that container.
            m_UnityContainer.RegisterType<ICtcBuilderService, CtcBuilderService>();

            var host = new UnityServiceHost(m_UnityContainer, typeof(CtcBuilderService));

            // The handlers are attached before the host is returned, so the events raised by the
            // first Open are already logged.
            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;

            return host;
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

            // If the sender is not a ServiceHost, only the header line is logged.
            var host = sender as ServiceHost;

            if (host == null)
            {
                return;
            }

            foreach (var dispatcher in host.ChannelDispatchers)
            {
                // Logs one listener URI for each channel dispatcher, one line per listening
                // address.
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }
        }

        private void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
