/*
 * Hosts the Quanebex WCF service through the HybridConsoleApplicationWindowsService base class,
 * whose Run receives this host type and its installer. OnStart raises the thread pool minimums,
 * builds the Unity container, runs validation set-up against it, and then creates and opens the
 * service host; each step relies on the container built before it. OnStop closes the host if one
 * was created. The host's lifecycle events are wired to static handlers that only write log lines.
 */
using System;
using System.Configuration.Install;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceProcess;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.QuanebexService
{
    public class QuanebexServiceHost : HybridConsoleApplicationWindowsService
    {
        private IUnityContainer m_UnityContainer;
        private ServiceHost m_ServiceHost;
        private IPerformanceCountersExtension m_PerformanceCountersExtension;

        /// <summary>
        /// The program's entry point.
        /// </summary>
        private static void Main(string[] args)
        {
            Run<QuanebexServiceHost, QuanebexServiceHostInstaller>("Global\\{{47AD6D07-F028-4643-88EE-995B07C32714}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Quanebex Service");
                Logger.Info("Initialising services...");

                // The variables are named min but are filled with the pool's maximums.
                // SetMinThreads then lifts the minimums to those maximums, so the pool creates
                // threads on demand up to that count without its usual gradual growth. The log
                // prints the same two values.
                int minWorkerThreads;
                int minIOThreads;
                ThreadPool.GetMaxThreads(out minWorkerThreads, out minIOThreads);
                ThreadPool.SetMinThreads(minWorkerThreads, minIOThreads);
                Logger.InfoFormat(
                    "Max threads set to: {0}, Max completion port threads set to: {1}", 
                    minWorkerThreads, 
                    minIOThreads);

                // The container must exist before ValidationInitialiser and StartService, which
                // both work on m_UnityContainer.
                InitialiseInjectionContainer();

                // Only the constructor call is needed; the created object is not kept.
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

                Logger.Info("Starting services...");
                StartService();

                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");

            }
            catch (Exception exception)
            {
                // Any start-up failure is logged and rethrown, so the start itself fails rather
                // than leaving a process with no open host.
                Logger.Error(msg => msg.Message("Error in OnStart Quanebex Service").Exception(exception));
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Quanebex service...");
                // The host is created and its handlers are attached before Open runs, so the
                // Opening and Opened events reach the handlers.
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();
                Logger.Info("Quanebex Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(msg => msg.Message("Error while starting Quanebex service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            PerformanceCounterName = "Sequoia.QuanebexService";
            PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.QuanebexService Service";
            m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            m_PerformanceCountersExtension.PerformanceCounterManager = new PerformanceCounterManager(new PerformanceCountersRepository(PerformanceCounterName));
            // Registers the shared DataCacheFactory.Instance, so every resolution of
            // IDataCacheFactory from this container returns that same object.
            m_UnityContainer.RegisterInstance(typeof (IDataCacheFactory), DataCacheFactory.Instance);
            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // Maps the contract to the concrete QuanebexService in the same container that the
            // host is given next, together with that concrete type.
            m_UnityContainer.RegisterType(typeof (IQuanebexService), typeof (CYRETIX.Sequoia.QuanebexService.QuanebexService));
            
            UnityServiceHost unityServiceHostForSequoiaService =
                new UnityServiceHost(m_UnityContainer, typeof (CYRETIX.Sequoia.QuanebexService.QuanebexService));

            unityServiceHostForSequoiaService.Opening += OnHostOpening;
            unityServiceHostForSequoiaService.Opened += OnHostOpened;
            unityServiceHostForSequoiaService.Closing += OnHostClosing;
            unityServiceHostForSequoiaService.Closed += OnHostClosed;
            unityServiceHostForSequoiaService.Faulted += OnHostFaulted;

            return unityServiceHostForSequoiaService;
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Quanebex service...");
                // m_ServiceHost is still null when OnStart failed before StartService assigned it,
                // and this check keeps OnStop from throwing in that case.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Quanebex Service stopped");
            }
            catch (Exception exception)
            {
                // Unlike OnStart, errors here are only logged, not rethrown.
                Logger.Error(msg => msg.Message("There was an error while stopping Quanebex Service").Exception(exception));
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
            // If the sender is not a ServiceHost, only the header line is written. Otherwise each
            // channel dispatcher's listener URI is logged on its own indented line.
            var host = sender as ServiceHost;
            if (host == null)
            {
                return;
            }

            foreach (var dispatcher in host.ChannelDispatchers.Cast<ChannelDispatcher>())
            {
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
