/*
 * Hosts the cache WCF service in a process started through the inherited Run. OnStart raises the
 * thread pool minimums to the pool's current maximums, builds the Unity container, then
 * StartService creates a UnityServiceHost for CachingService and opens it. OnStop closes that same
 * host. The container field must be filled before InitialiseService registers the service mapping
 * into it, so the order inside OnStart matters. The static event handlers only log the host's
 * lifecycle transitions and listening addresses.
 */
using System;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.CacheService.ServiceContracts;

namespace CYRETIX.Sequoia.CacheService
{
    public class CacheServiceHost : CYRETIX.Common.HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Filled by InitialiseInjectionContainer and null until then, so InitialiseService must
        /// run after it.
        /// </summary>
        private Microsoft.Practices.Unity.IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set by StartService and closed by OnStop; it stays null if startup fails before the host
        /// is created.
        /// </summary>
        private ServiceHost m_ServiceHost;

        #region Service

        private static void Main(string[] args)
        {
            // Entry point that hands this host type, its installer type and a fixed name string to
            // the inherited Run.
            Run<CacheServiceHost, CacheServiceHostInstaller>("Global\\{C26F074E-DD27-4D78-A6F8-FE2669C65A06}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Caching Service");
                Logger.Info("Initialising services...");
                
                // Despite their names, these first receive the pool's maximum counts. For example,
                // maximums of 1000 worker and 1000 completion threads become minimums of 1000
                // each, so the pool can create threads up to that count on demand instead of
                // adding them gradually.
                int minWorker, minIOC;

                // Get the current maximum settings.
                System.Threading.ThreadPool.GetMaxThreads(out minWorker, out minIOC);

                // Use the maximum settings as the minimum number of worker
                // and asynchronous I/O completion threads.
                System.Threading.ThreadPool.SetMinThreads(minWorker, minIOC);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", minWorker, minIOC);

                // This must come before StartService, because InitialiseService registers its
                // types into the container created here.
                InitialiseInjectionContainer();
                
                Logger.Info("Starting services...");
                StartService();

                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error("Error in OnStart Caching Service", ex);
                // Rethrowing makes the start fail visibly instead of leaving a service that
                // appears to be running without a host.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Cache service...");
                // The null-conditional skips Close when StartService never assigned a host.
                m_ServiceHost?.Close();
                Logger.InfoFormat("Cache Service stopped");
            }
            catch (Exception exception)
            {
                // Errors during stop are logged and swallowed, so shutdown still completes.
                Logger.Error(x => x.Message("There was an error while stopping Cache Service")
                    .Exception(exception));
            }
        }

        #endregion

        #region Service initialisation

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Cache service...");
                m_ServiceHost = InitialiseService();
                // Open raises the Opening and Opened events whose handlers were attached in
                // InitialiseService.
                m_ServiceHost.Open();

                Logger.Info("Cache Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Cache service")
                    .Exception(exception));
                // The rethrow reaches OnStart's catch, which logs the error a second time and
                // rethrows it again.
                throw;
            }
        }

        /// <summary>
        /// Initialize of Injection Container using UnityContainerFactory
        /// Registers Interface and Types
        /// </summary>
        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            var localContainerFactory = new UnityContainerFactory();
            m_UnityContainer = localContainerFactory.GetContainer("OneContainerToRuleThemAll");

            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            var serviceType = typeof(ICacheService);

            m_UnityContainer.RegisterType(serviceType, typeof(CachingService));

            // CachingService's only constructor takes an ICachingServiceDataProvider, which this
            // container must be able to supply.
            var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(CachingService));
            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            // All handlers are attached before Open, so opening and fault events are logged.
            serviceHost.Faulted += OnHostFaulted;

            return serviceHost;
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

            var host = sender as ServiceHost;
            // A sender that is not a ServiceHost gets only the heading line.
            if (host == null) return;

            // Logs one indented line for each channel dispatcher's listener URI.
            foreach (var dispatcher in host.ChannelDispatchers)
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
        #endregion
    }
}
