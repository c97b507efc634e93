/*
 * Hosts the entity linking WCF service in a process that Run starts from Main. On start it raises
 * the thread pool minimums, builds a Unity container, registers EntityLinkingService against its
 * contract and opens a UnityServiceHost whose lifecycle events are logged. On stop it closes that
 * host. InitialiseInjectionContainer must run before StartService, because InitialiseService
 * registers into m_UnityContainer and builds the host from it. Errors during start are logged and
 * rethrown, while errors during stop are only logged.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Common;
using System.Threading;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public class EntityLinkingServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Set by InitialiseInjectionContainer; it is null until OnStart reaches that call.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null if InitialiseService throws, and OnStop then skips Close.
        /// </summary>
        private ServiceHost m_ServiceHost;

        private static void Main(string[] args)
        { 
            Run<EntityLinkingServiceHost, EntityLinkingHostInstaller>("Global\\{{0C5DF4C6-84DD-4975-ACF0-900C4E7FEE58}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Entity Linking Service");
                Logger.Info("Initialising service...");
                Int32 workerThreadsMin = 0, completionPortThreadsMin = 0;
                // The pool's maximums are read and then set as its minimums, so the pool creates
                // threads up to those counts on demand without its usual gradual ramp-up; the log
                // line reports these values.
                ThreadPool.GetMaxThreads(out workerThreadsMin, out completionPortThreadsMin);
                ThreadPool.SetMinThreads(workerThreadsMin, completionPortThreadsMin);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workerThreadsMin, completionPortThreadsMin);

                InitialiseInjectionContainer();
                Logger.Info("Starting service...");
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error in OnStart Entity Linking Service").Exception(exception));
                // Rethrown so the caller of OnStart sees that starting failed.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Entity Linking service...");

                //Stop Service Host
                if (m_ServiceHost != null)
                {
                    // Close raises Closing and then Closed, which the handlers below log.
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Entity Linking Service stopped");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("There was an error while stopping Entity Linking Service").Exception(exception));
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Entity Linking service...");

                m_ServiceHost = InitialiseService();
                // Open raises Opening and then Opened, so the handlers log both before listening
                // starts and, afterwards, the listening addresses.
                m_ServiceHost.Open();
                
                Logger.Info("Entity Linking Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Entity Linking service" ).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Creates the injection container.
        /// </summary>
        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            UnityContainerFactory unityContainerFactory = new UnityContainerFactory();
            m_UnityContainer = unityContainerFactory.GetContainer("OneContainerToRuleThemAll");

            Logger.Debug("Injection container initialized.");
        }

        /// <summary>Creates a new instance of service host and register event handlers.. </summary>
        private ServiceHost InitialiseService()
        {
            // Maps the contract to its implementation in the same container that the host is given
            // on the next line.
            m_UnityContainer.RegisterType(typeof(IEntityLinkingService), typeof(EntityLinkingService));

            UnityServiceHost host = new UnityServiceHost(m_UnityContainer, typeof(EntityLinkingService));

            // Handlers are attached before the host is returned and opened, so no lifecycle event
            // from Open or Close is missed.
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

            // A sender that is not a ServiceHost gets only the header line and no address list.
            ServiceHost serviceHost = sender as ServiceHost;
            if (serviceHost == null)
            {
                return;
            }

            // Each channel dispatcher's listener URI is logged as one tab-indented line under the
            // header.
            foreach (var channelDispatcherBase in serviceHost.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", channelDispatcherBase.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
