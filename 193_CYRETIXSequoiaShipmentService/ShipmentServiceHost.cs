/*
 * Runs a WCF shipment service together with a MUCR close processor, both built from one Unity
 * container, with Main passing this host and its installer types to the inherited Run. OnStart
 * raises the thread-pool minimums, builds the container and performance counters, registers server
 * validation, starts the processor and then opens the service host, rethrowing any failure. OnStop
 * reverses this: it stops the processor and then closes the host, logging rather than rethrowing
 * errors. The installer registers the process as a Windows service under the NetworkService
 * account.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using PerformanceCounterManager = CYRETIX.Common.PerformanceCounters.PerformanceCounterManager;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.ShipmentService.MucrCloseProcessor;

namespace CYRETIX.Sequoia.ShipmentService
{
    public class ShipmentServiceHost : HybridConsoleApplicationWindowsService
    {
        #region Initializations

        /// <summary>
        /// Created by InitialiseInjectionContainer and then used to resolve the processor and build
        /// the host, so it must exist before either step.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null until StartService assigns it, and OnStop treats null as a sign that startup
        /// never got that far.
        /// </summary>
        private ServiceHost m_ServiceHost;
        private IPerformanceCountersExtension m_PerformanceCountersExtension;
        private IShipmentMucrCloseProcessor m_ShipmentMucrCloseProcessor;

        #endregion Initializations

        private static void Main(string[] args)
        {
            // The string is passed to Run unchanged.
            Run<ShipmentServiceHost, ShipmentServiceHostInstaller>("Global\\{{2823EE22-91A5-4200-B42D-ACE919F14A31}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Shipment Service");
                Logger.Info("Initialising service...");

                int workerThreads;
                int ioCompletionThreads;

                ThreadPool.GetMaxThreads(out workerThreads, out ioCompletionThreads);
                // Sets each minimum to its current maximum, so the pool can create threads up to
                // the cap on demand instead of adding them gradually under load.
                ThreadPool.SetMinThreads(workerThreads, ioCompletionThreads);

                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workerThreads, ioCompletionThreads);

                InitialiseInjectionContainer();
                // The instance is built only for its registration side effects and is discarded;
                // it needs the container created on the line above.
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

                Logger.Info("Starting Shipment Mucr Close Processor");
                // Resolved after the validation registrations so that its dependencies are in
                // place.
                m_ShipmentMucrCloseProcessor = m_UnityContainer.Resolve<IShipmentMucrCloseProcessor>();
                m_ShipmentMucrCloseProcessor.Start();

                Logger.Info("Starting service...");
                // The host opens last, so calls can arrive only once the processor is running.
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error in OnStart Shipment Service").Exception(exception));
                // Rethrowing makes the start fail instead of leaving a half-initialised service.
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Shipment service...");


                // The field is set before Open, so it is non-null even if Open throws.
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();
                Logger.Info("Shipment Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Shipment service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            // These inherited properties are set before the counter manager is built; the
            // repository below is keyed by the same name.
            PerformanceCounterName = "Sequoia.ShipmentService";
            PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.ShipmentService Service";
            m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            m_PerformanceCountersExtension.PerformanceCounterManager = new PerformanceCounterManager(new PerformanceCountersRepository(PerformanceCounterName));
            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // The contract mapping is registered in the same container that is handed to the host.
            m_UnityContainer.RegisterType(typeof(IShipmentService), typeof(ShipmentService));

            var host = new UnityServiceHost(m_UnityContainer, typeof(ShipmentService));
            // All five handlers only write to the log.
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
                // Returns without stopping anything when no host was ever assigned.
                if (m_ServiceHost == null) return;

                Logger.Info("Stopping Shipment Mucr Close Processor");
                // The processor stops before the host closes, the reverse of the start order.
                m_ShipmentMucrCloseProcessor.Stop();

                Logger.Info("Stopping Shipment service...");
                m_ServiceHost.Close();
                Logger.InfoFormat("Shipment Service stopped");
            }
            catch (Exception exception)
            {
                // The error is logged but not rethrown, so stopping still completes.
                Logger.Error(x => x.Message("There was an error while stopping Shipment Service").Exception(exception));
            }
        }

        #region Service Host Event Handlers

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
            // A sender that is not a ServiceHost gets only the header line.
            ServiceHost host = sender as ServiceHost;

            if (host == null) return;

            foreach (ChannelDispatcher channelDispatcher in host.ChannelDispatchers)
            {
                // Writes one indented line per channel dispatcher, giving its listener URI.
                Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        #endregion Service Host Event Handlers
    }

    [RunInstaller(true)]
    public class ShipmentServiceHostInstaller : Installer
    {
        public ShipmentServiceHostInstaller()
        {
            var process = new ServiceProcessInstaller();
            var service = new ServiceInstaller();

            // With a built-in account like NetworkService, no credentials are needed, hence the
            // null username and password.
            process.Account = ServiceAccount.NetworkService;
            process.Password = null;
            process.Username = null;

            service.Description = "Provides Shipment information for CYRETIX Sequoia";
            // The short name the service control manager uses; DisplayName is what users see.
            service.ServiceName = "asmshipmentsvc";
            service.DisplayName = "CYRETIX Sequoia Shipment Service";

            Installers.AddRange(new Installer[] { process, service });
        }
    }
}
