/*
 * Runs a CRM service that can be hosted either as a console application or as a Windows service,
 * through the base class's Run helper. On start it raises the thread-pool minimums, builds the
 * Unity container and wires performance counters into it, and initialises validation. It then
 * resolves and starts the item-favourites auto-creation processor, and finally opens a WCF host
 * whose service instances come from that container. On stop it stops the processor and closes the
 * host in that order. The host's lifecycle events only write log lines.
 */
#region Using Namespaces

using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.CrmService.ItemFavouritesCreation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.CrmService
{
    public class CrmServiceHost : HybridConsoleApplicationWindowsService
    {
        #region Fields
        /// <summary>
        /// Container built once in InitialiseInjectionContainer; every later Resolve and the WCF
        /// host depend on it, so it must exist before anything else in OnStart runs.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null until StartService runs, which is why OnStop checks it before closing.
        /// </summary>
        private ServiceHost m_ServiceHost;
        private IPerformanceCountersExtension m_PerformanceCountersExtension;
        /// <summary>
        /// Started in OnStart before the WCF host opens and stopped in OnStop before the host
        /// closes.
        /// </summary>
        private IItemFavouritesAutoCreationProcessor m_ItemFavouritesAutoCreation;
        #endregion

        #region Main Method
        private static void Main(string[] args)
        {
            // Hands control to the base class with this host type, the installer type and a fixed
            // name string, which is passed through unchanged.
            Run<CrmServiceHost, CrmServiceHostInstaller>("Global\\{{062309FC-3F4C-4A13-953B-F14786EB1040}}");
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Any exception is logged and rethrown so that a failed start stops the process instead of
        /// leaving a half-initialised service running.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Crm Service");
                Logger.Info("Initialising services...");

                // Set Max worker threads available in thread pool. Any free thread will be utilised.
                int maxWorkerThreads, maxCompletionPortThreads;
                ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxCompletionPortThreads);
                // Setting the minimums to the maximums lets the pool create threads on demand
                // without its usual gradual ramp-up. For example, reported maximums of 1000 and
                // 1000 become minimums of 1000 and 1000.
                ThreadPool.SetMinThreads(maxWorkerThreads, maxCompletionPortThreads);

                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}",
                    maxWorkerThreads, maxCompletionPortThreads);

                // The container must exist before the validation initialiser receives it and
                // before the processor is resolved from it.
                InitialiseInjectionContainer();
                new ValidationInitialiser(m_UnityContainer);
                m_ItemFavouritesAutoCreation = m_UnityContainer.Resolve<IItemFavouritesAutoCreationProcessor>();
                // The background processor starts before the endpoint opens, so it is already
                // running when the first call arrives.
                m_ItemFavouritesAutoCreation.Start();
                Logger.Info("Starting services...");
                StartService();
                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");
                
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error in OnStart Crm Service").Exception(ex));
                // Explicitly quit application
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Crm service...");
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();
                Logger.Info("Crm Service started...");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error while starting Crm service").Exception(ex));
                // Explicitly quit application
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            // Every dependency in the service comes from this single named container.
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            // The base-class counter name is set here because the repository built below is
            // constructed from it.
            PerformanceCounterName = "Sequoia.CrmService";
            PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.CrmService Service";
            m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            // The resolved extension gets a manager backed by a repository for this service's
            // counter category.
            m_PerformanceCountersExtension.PerformanceCounterManager =
                new PerformanceCounterManager(new PerformanceCountersRepository(PerformanceCounterName));
            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // The registration lets the container build CrmService, with its dependencies,
            // whenever the host asks for the contract implementation.
            m_UnityContainer.RegisterType(typeof(ICrmService), typeof(CrmService));

            var unityHost = new UnityServiceHost(m_UnityContainer, typeof(CrmService));
            // Handlers are attached before StartService calls Open, so the Opening and Opened
            // events are not missed.
            unityHost.Opening += OnHostOpening;
            unityHost.Opened += OnHostOpened;
            unityHost.Closing += OnHostClosing;
            unityHost.Closed += OnHostClosed;
            unityHost.Faulted += OnHostFaulted;
            return unityHost;
        }

        /// <summary>
        /// Both fields may still be null if OnStart failed early, hence the null checks. Errors are
        /// logged and swallowed so shutdown always completes.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Crm service...");
                // The processor stops before the host closes, the reverse of the start order.
                m_ItemFavouritesAutoCreation?.Stop();
                if (m_ServiceHost != null) m_ServiceHost.Close();
                Logger.InfoFormat("Crm Service stopped");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("There was an error while stopping Crm Service").Exception(ex));
            }
        }

        #endregion

        #region Private Methods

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

        /// <summary>
        /// If the sender is not a ServiceHost, only the header line is logged. Otherwise each
        /// channel dispatcher's listener URI is logged on its own indented line.
        /// </summary>
        private static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);
            var host = sender as ServiceHost;

            if (host == null) return;

            foreach (var channelDispatcher in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        #endregion

    }
}
