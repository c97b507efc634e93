/*
 * Hosts the Dep WCF service inside a Windows service process. OnStart raises the thread pool
 * minimum to its maximum, builds the Unity container and performance counters, runs the server
 * validation setup against that container, then builds and opens the service host. The container
 * and host live in shared fields that later steps and OnStop rely on, so this order matters. Host
 * lifecycle events are only logged. Startup failures are logged and rethrown, while stop failures
 * are logged and swallowed.
 */
using System;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.DepService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DepService
{
    public class DepServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Created in InitialiseInjectionContainer; InitialiseService registers the service type in
        /// it, so it must exist before StartService runs.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Null until StartService assigns it; OnStop checks for this because OnStart can fail
        /// before then.
        /// </summary>
        private ServiceHost m_ServiceHost;
        private IPerformanceCountersExtension m_PerformanceCountersExtension;
        private static void Main(string[] args)
        {
            Run<DepServiceHost, DepServiceHostInstaller>("Global\\{{6A6439E4-AC31-4EBC-93ED-A132697AB5A3}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Dep Service");

                Logger.Info("Initialising services...");

                int workerThreads;
                int completionPortThreads;
                // Setting the minimum to the current maximum lets the pool create threads up to
                // the maximum at once on demand, instead of adding them gradually once the minimum
                // is passed.
                ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
                ThreadPool.SetMinThreads(workerThreads, completionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workerThreads, completionPortThreads);
                
                InitialiseInjectionContainer();
                // Needs the container just built, so it must follow InitialiseInjectionContainer;
                // the instance is discarded and only its construction is used.
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

                Logger.Info("Starting services...");

                StartService();

                Logger.Info("Services started");

                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Error in OnStart Dep Service").Exception(e));
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Dep service...");
                // The host is stored before Open, so OnStop can still close it if Open throws.
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();
                Logger.Info("Dep Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Dep service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            var containerFactory = new UnityContainerFactory();
            m_UnityContainer = containerFactory.GetContainer("OneContainerToRuleThemAll");
            
            // These base-class properties are set before the repository is built, because the
            // repository is given PerformanceCounterName.
            PerformanceCounterName = "Sequoia.DepService";
            PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.DepService Service";
            m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            m_PerformanceCountersExtension.PerformanceCounterManager = new PerformanceCounterManager(new PerformanceCountersRepository(PerformanceCounterName));

            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // Registration must come before the host is created, since the host is handed this
            // container together with the DepService type.
            m_UnityContainer.RegisterType(typeof(IDepService), typeof(DepService));
            var host = new UnityServiceHost(m_UnityContainer, typeof(DepService));

            // Handlers are attached before Open is called, so the Opening and Opened notifications
            // are logged.
            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;

            return host;
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Dep service...");

                if (m_ServiceHost != null)
                {
                    // Exceptions from Close are logged below rather than rethrown.
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Dep Service stopped");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("There was an error while stopping Dep Service").Exception(exception));
            }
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

            // The cast guards against a sender that is not a ServiceHost; otherwise each channel
            // dispatcher's listener URI is logged on its own indented line.
            var host = sender as ServiceHost;
            if (host == null)
            {
                return;
            }

            foreach (var serviceEndpoint in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", serviceEndpoint.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
