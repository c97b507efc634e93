/*
 * Runs the list service through the inherited Run entry point. On start it raises the thread pool
 * minimum to its maximum, builds a Unity container, resolves and starts the list data provider,
 * and attaches a performance counter manager. It then registers IListService and opens a
 * UnityServiceHost whose lifecycle events are only logged. On stop the provider is stopped and
 * cleared before the host is closed. InitialiseInjectionContainer must run before StartService,
 * because InitialiseService registers into m_UnityContainer and builds the host from it.
 */
using System;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.ListService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.ListService
{
    public class ListServiceHost : HybridConsoleApplicationWindowsService
    {
        private static void Main(string[] args)
        {
            // This class, its installer type and a fixed name string are passed to the inherited
            // Run, whose behaviour lives in the base class.
            Run<ListServiceHost, ListServiceHostInstaller>("Global\\{{FA71ABF6-4633-4DE8-A3B5-3EA4FD905415}}");
        }

        /// <summary>
        /// Assigned in InitialiseInjectionContainer and reused by InitialiseService, so it stays
        /// null until OnStart reaches that step.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        private System.ServiceModel.ServiceHost m_ServiceHost;

        private IPerformanceCountersExtension m_PerformanceCountersExtension;

        /// <summary>
        /// Null before start and again after StopListDataManager, so a repeated stop skips the
        /// provider.
        /// </summary>
        private IListDataProvider m_ListProviderDataProvider;

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia List Service");
                Logger.Info("Initialising services...");

                //Set the Min Threads in the threadpool to the maximum for better incoming request handling when using dataservices on the platform
                int workerThreads, ioThreads;
                // The pool's current maxima become its minima, so it creates threads on demand up
                // to that count without its usual gradual ramp-up. For example, maxima of 1000
                // workers and 1000 IO threads give minima of 1000 and 1000.
                ThreadPool.GetMaxThreads(out workerThreads, out ioThreads);
                ThreadPool.SetMinThreads(workerThreads, ioThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workerThreads, ioThreads);

                InitialiseInjectionContainer();

                Logger.Info("Starting service...");
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Error in OnStart List Service").Exception(e));
                // Rethrows after logging so a start failure reaches the caller, unlike OnStop,
                // which swallows its errors.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping List service...");
                // The provider is stopped before the host closes. The null check covers a start
                // that failed before StartService assigned the host.
                StopListDataManager();
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }
                Logger.InfoFormat("List Service stopped");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("There was an error while stopping List Service").Exception(exception));
            }
        }

        private void StopListDataManager()
        {
            // Returns early when nothing was started or the provider was already stopped.
            if (m_ListProviderDataProvider == null) { return; }
            Logger.Info("Stopping ListDataManager services...");
            m_ListProviderDataProvider.Stop();
            m_ListProviderDataProvider = null;
            Logger.Info("ListDataManager provider stopped");
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            // The container is fetched by the name "OneContainerToRuleThemAll" from the factory.
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            
            Logger.Debug("Resolving a new IListDataManager class and initialising");
            m_ListProviderDataProvider = m_UnityContainer.Resolve<IListDataProvider>();

            // The provider is started here, before the service host exists, so it is running
            // before the host is opened.
            m_ListProviderDataProvider.Start();

            // These inherited properties are set first because PerformanceCounterName is then used
            // to build the repository below.
            PerformanceCounterName = "Sequoia.ListService";
            PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.ListService Service";

            m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            m_PerformanceCountersExtension.PerformanceCounterManager =
                new PerformanceCounterManager(
                    new PerformanceCountersRepository(PerformanceCounterName));

            Logger.Debug("Injection container initialized.");
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting List service...");
                // InitialiseService only builds the host and subscribes to its events. Open is
                // what raises Opening and Opened.
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();
                Logger.Info("List Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting List service").Exception(exception));
                throw;
            }
        }

        //Method is used to initial the service, it maps the interface to its concrete type, sets up the host and then adds 
        //some event handlers on to the service host, these handlers will log messages when the service host is opened, closed and faults
        private System.ServiceModel.ServiceHost InitialiseService()
        {
            // Maps IListService to ListService in the same container that is handed to the host
            // below.
            m_UnityContainer.RegisterType<IListService, ListService>();

            //set up the host
            var host = new UnityServiceHost(m_UnityContainer, typeof (ListService));

            //subscribe to the events
            host.Opening += OnHostOpening;
            // Every handler is static and only logs, using the sender, which is the host, as the
            // message prefix.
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

            //Retrieves listeners in and logs to the console
            var host = sender as System.ServiceModel.ServiceHost;
            // The handler returns quietly if the sender is not a ServiceHost.
            if (host == null) { return; }
            foreach (ChannelDispatcher channelDispatcher in host.ChannelDispatchers)
            {
                // Logs one line for each channel dispatcher, giving its listener URI.
                Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }


    }
}
