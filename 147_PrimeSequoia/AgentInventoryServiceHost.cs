/*
 * Runs the agent inventory service as a process that can be either a console application or a
 * Windows service, and hosts the IAgentInventoryService contract over WCF. On start it raises the
 * thread pool minimums, builds a Unity container, sets up server-side validation from that
 * container, then creates and opens a UnityServiceHost for AgentInventoryService. The host field
 * set during start is the one closed on stop. Host lifecycle events are wired to static handlers
 * that only log, including the listening URIs once the host is open.
 */
#region

using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.AgentInventoryService.Properties;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.AgentInventoryService
{
    public class AgentInventoryServiceHost : HybridConsoleApplicationWindowsService
    {
        #region private fields

        /// <summary>
        /// The container provides dependency injection services to the 
        /// objects in a client.
        /// </summary>
        private IUnityContainer m_UnityContainer;

        /// <summary>
        /// The host of the <see cref="IAgentInventoryService"/>.
        /// </summary>
        private ServiceHost m_ServiceHost;

        #endregion

        #region main method

        /// <summary>
        /// The mutex name passed to Run is what keeps a second instance from starting; the
        /// 'Global\' prefix makes it visible across sessions, not just the current one.
        /// </summary>
        private static void Main(string[] args)
        {
            // Pass name of mutex to prevent more than one instance from running in separate processes (sessions).
            // Prefix with 'Global\' to ensure this is system-wide when running under Terminal Services.
            Run<AgentInventoryServiceHost, AgentInventoryHostInstaller>(@"Global\{{FECAF9A5-A128-43E0-AC70-679B970261AB}}");
        }

        #endregion

        #region public methods

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Agent Inventory Service");
                Logger.Info("Initialising services...");

                // GetMaxThreads fills its first out argument with the worker-thread maximum and
                // its second with the completion-port maximum; the local names stand as they are.
                int ioThreads, wwThreads;
                ThreadPool.GetMaxThreads(out ioThreads, out wwThreads);
                // Setting the minimums equal to the maximums lets the pool create threads on
                // demand up to its limit, without the throttled ramp-up it applies above the
                // minimum.
                ThreadPool.SetMinThreads(ioThreads, wwThreads);

                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}",
                    ioThreads,
                    wwThreads);

                InitialiseInjectionContainer();

                // This depends on m_UnityContainer, so it must come after
                // InitialiseInjectionContainer; the ValidationRegistrationType.Server argument
                // selects the server-side setup.
                var initialiser = new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

                Logger.Info("Starting services...");

                StartService();

                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                // After logging, the exception is rethrown so the hosting base class sees that
                // start failed.
                Logger.Error(x => x.Message("Error in OnStart Agent Inventory Service").Exception(e));
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Agent Inventory service...");

                // The field stays null if start failed before InitialiseService returned, so there
                // may be no host to close.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Agent Inventory Service stopped");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("There was an error while stopping Agent Inventory Service").Exception(exception));
            }
        }

        /// <summary>
        /// Try to start the <see cref="IAgentInventoryService"/>. 
        /// </summary>
        private void StartService()
        {
            try
            {
                Logger.Info("Starting Agent Inventory service...");

                // The event handlers are attached inside InitialiseService, before Open, so the
                // Opening and Opened logs fire during this call.
                m_ServiceHost = InitialiseService();

                // If Open throws, m_ServiceHost is already assigned, so OnStop will still try to
                // close it.
                m_ServiceHost.Open();

                Logger.Info("Agent Inventory Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Agent Inventory service").Exception(exception));
                throw;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Initialises the injection container.
        /// </summary>
        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            // The container is requested by name from the factory.
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }

        /// <summary>
        /// Initialises the host of the <see cref="IAgentInventoryService"/>.
        /// </summary>
        /// <returns>The newly constructed host of the <see cref="IAgentInventoryService"/>.</returns>
        private ServiceHost InitialiseService()
        {
            // The contract-to-implementation mapping is registered in the same container that is
            // passed to the host on the next line.
            m_UnityContainer.RegisterType<IAgentInventoryService, AgentInventoryService>();
            var host = new UnityServiceHost(m_UnityContainer, typeof(AgentInventoryService));

            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;

            return host;
        }

        private static void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat("{0} Faulted", sender);
        }

        private static void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Service is shutdown.", sender);
        }

        private static void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Closing connections...", sender);
        }

        private static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);
            // The cast guards against a sender that is not a ServiceHost; in that case only the
            // header line is logged.
            var host = sender as ServiceHost;

            if (host == null)
            {
                return;
            }

            // Each channel dispatcher has its own listener, so one URI is logged per listening
            // endpoint.
            foreach (var endpoint in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", endpoint.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        #endregion
    }
}
