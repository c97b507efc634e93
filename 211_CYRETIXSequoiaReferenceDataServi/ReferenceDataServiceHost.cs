/*
 * Hosts the reference data WCF service and manages its start and stop. Main hands this host type
 * and its installer type to the inherited Run. On start, the code raises the thread pool minimums,
 * builds a Unity container, and adds performance counters and a data cache to it. It then sets up
 * on-demand validation, registers the service contract, wraps the implementation in a
 * UnityServiceHost and opens it. m_ServiceHost is shared between start and stop, and stop closes
 * it only if it was created. The host lifecycle events are used only for logging.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.ReferenceDataService
{
    public class ReferenceDataServiceHost : HybridConsoleApplicationWindowsService
    {
        private IUnityContainer m_UnityContainer;
        private ServiceHost m_ServiceHost;
        private IPerformanceCountersExtension m_PerformanceCountersExtension;

        /// <summary>
        /// The main entry point.
        /// </summary>
        private static void Main(string[] args)
        {
            // Startup is delegated to the inherited generic Run, with this host and its installer
            // as type arguments and the given global name string.
            Run<ReferenceDataServiceHost, ReferenceDataServiceHostInstaller>(
                "Global\\{{99360338-D897-4C0A-A267-C3624C8E1348}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia ReferenceData Service");
                Logger.Info("Initialising service...");

                int workerThreads;
                int completionPortThreads;

                ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);

                // Setting the minimum equal to the maximum lets the pool create threads on demand
                // up to its limit. Otherwise, once the default minimum is passed, new threads are
                // added gradually, so a burst of concurrent calls could wait for threads.
                ThreadPool.SetMinThreads(workerThreads, completionPortThreads);

                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workerThreads, completionPortThreads);

                // Initialize the injection container 
                InitialiseInjectionContainer();

                // Setup validation
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.OnDemand);

                // start the service
                Logger.Info("Starting service...");
                // This must come after InitialiseInjectionContainer, because InitialiseService
                // registers into m_UnityContainer and passes it to the host, and that field is
                // null until then.
                StartService();
                Logger.Info("Service started");

                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error in OnStart ReferenceData Service").Exception(ex));

                // The exception is rethrown after logging so a failed start is not reported as
                // success.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                // Close the hosts and clean up resources
                Logger.Info("Stopping ReferenceData service...");

                // m_ServiceHost stays null if OnStart failed before StartService assigned it, so
                // stopping must tolerate that.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("ReferenceData Service stopped");
            }
            catch (Exception exception)
            {
                // Errors while stopping are logged but not rethrown, so shutdown continues.
                Logger.Error(x => x.Message("There was an error while stopping ReferenceData Service").Exception(exception));
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting ReferenceData service...");

                m_ServiceHost = InitialiseService();
               
                // Open raises the Opening and Opened events wired in InitialiseService, so the
                // listener addresses are logged during this call.
                m_ServiceHost.Open();

                Logger.Info("ReferenceData Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting ReferenceData service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            // Create a container based on the seting provided within the container settings configuration file        
            UnityContainerFactory unityContainerFactory = new UnityContainerFactory();
            m_UnityContainer = unityContainerFactory.GetContainer("OneContainerToRuleThemAll");

            // Register the service specific performance counters
            PerformanceCounterName = "Sequoia.ReferenceDataService";
            // The counter name must be set before the repository below is constructed from it.
            PerformanceCounterDescription =
                "Performance Counters for the CYRETIX.Sequoia.ReferenceDataService Service";
            // The extension resolved from the container is kept in a field and given a manager
            // backed by a repository for this service's counter name.
            m_PerformanceCountersExtension =
                  m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            m_PerformanceCountersExtension.PerformanceCounterManager = new PerformanceCounterManager(
                    new PerformanceCountersRepository(PerformanceCounterName));

            Logger.Debug("Injection container initialized.");

            // Register the DataCache for the UnitOfWorkBase
            m_UnityContainer.RegisterInstance(typeof(IDataCacheFactory), DataCacheFactory.Instance);
        }

        private ServiceHost InitialiseService()
        {
            // This maps the contract to its implementation with no injection members, so the
            // container can build ReferenceDataService instances for the host.
            m_UnityContainer.RegisterType(
              typeof(IReferenceDataService),
              typeof(ReferenceDataService),
              new InjectionMember[] { });

            UnityServiceHost host = new UnityServiceHost(m_UnityContainer, typeof(ReferenceDataService));

            // The handlers are attached before the host is returned and opened, so events raised
            // by Open are not missed.
            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;

            return host;
        }

        #region Host lifecycle event handlers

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
            ServiceHost host = sender as ServiceHost;
            // If the sender is not a ServiceHost, only the header line is logged.
            if (host == null)
            {
                return;
            }
            // One tab-indented line is logged per channel dispatcher, giving its listener URI.
            foreach (ChannelDispatcher item in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", item.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        #endregion
    }
}
