/*
 * Hosts the declaration WCF service. On start, OnStart raises the thread pool minimums to the
 * maximums and builds the Unity container. It then runs validation setup and opens a Unity-backed
 * ServiceHost for DeclarationService. The container has to exist before InitialiseService and
 * ValidationInitialiser run, because both use it. On stop, the host is closed if one was created,
 * and errors are logged rather than rethrown. Static handlers log each host lifecycle event, and
 * once the host is open they list its listener URIs.
 */
using System;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Common;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Server.Client;
using ILicenceServiceClient = CYRETIX.Sequoia.Server.Client.LicenceService.ILicenceServiceClient;



namespace CYRETIX.Sequoia.DeclarationService
{
    public class DeclarationServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Set only by InitialiseInjectionContainer, which OnStart calls before anything else reads
        /// this field.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null if OnStart failed before InitialiseService returned, which OnStop checks for.
        /// </summary>
        private ServiceHost m_ServiceHost;
        /// <summary>
        /// Resolved from the container, and then given a counter manager built for this service's
        /// counter name.
        /// </summary>
        private IPerformanceCountersExtension m_PerformanceCountersExtension;

        private static void Main(string[] args)
        {
            Run<DeclarationServiceHost, DeclarationServiceHostInstaller>("Global\\{{6738DDCE-06B6-4702-A206-A60200A26BE8}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Declaration Service");
                Logger.Info("Initialising services...");

                int workerThreads;
                int completionPortThreads;

                ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
                // Setting the minimums equal to the maximums lets the pool add threads on demand
                // up to the limit. For example, maximums of 1000 and 1000 become minimums of 1000
                // and 1000.
                ThreadPool.SetMinThreads(workerThreads, completionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", 
                    workerThreads, completionPortThreads);

                InitialiseInjectionContainer();

                // The instance is not stored; it is created after the container exists because it
                // is given that container.
                new ValidationInitialiser(m_UnityContainer);

                Logger.Info("Starting services...");
                StartService();

                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception x)
            {
                Logger.Error(y => y.Message("Error in OnStart Declaration Service").Exception(x));
                // Rethrowing makes the start fail rather than leave the process running without a
                // host.
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Declaration service...");
                m_ServiceHost = InitialiseService();
                // The Opening and Opened handlers attached in InitialiseService are raised during
                // this call.
                m_ServiceHost.Open();
                Logger.Info("Declaration Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Declaration service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            var unityContainerFactory = new UnityContainerFactory();

            m_UnityContainer = unityContainerFactory.GetContainer("OneContainerToRuleThemAll");

            // These are set before the counter manager is built, because its repository is created
            // from PerformanceCounterName.
            PerformanceCounterName = "Sequoia.DeclarationService";
            PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.DeclarationService Service";
            m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            m_PerformanceCountersExtension.PerformanceCounterManager = new PerformanceCounterManager(new PerformanceCountersRepository(PerformanceCounterName));
            
            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // The contract is mapped in the same container that the host is built on.
            m_UnityContainer.RegisterType(typeof(IDeclarationService), typeof(DeclarationService));
            var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(DeclarationService));

            // Handlers are attached before Open is called, so the Opening and Opened events reach
            // them.
            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;

            return serviceHost;
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Declaration service...");

                // The host can be null here if the service is stopped after a failed or missing
                // start.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Declaration Service stopped");
            }
            catch (Exception x)
            {
                // Unlike OnStart, this logs the error without rethrowing, so a failing Close does
                // not propagate out of OnStop.
                Logger.Error(y => y.Message("There was an error while stopping Declaration Service")
                                    .Exception(x));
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

            var host = sender as ServiceHost;

            // If sender is not a ServiceHost, only the heading line is logged.
            if (null == host)
            {
                return;
            }

            // One line is logged per channel dispatcher, showing the URI its listener accepts on.
            foreach (var channelDispatcher in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
