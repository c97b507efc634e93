/*
 * Hosts the monitor's services in one process, built around a single Unity container that all of
 * them resolve from. OnStart can start a monitoring service, then builds the container, opens the
 * licence update WCF host and starts the licence download controller before it reads the licence.
 * The licensed services are the event logging host with its schedulers and the volumetrics WCF
 * host. They start at once if the licence is valid, or else from the licence change handler the
 * first time it becomes valid. The started components are held in fields that OnStop stops in a
 * fixed order, skipping any that are still null.
 */
using System;
using System.Linq;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Server.Client.EventLoggingService;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.ServiceContracts;
using CYRETIX.Sequoia.Service.EventLogging.DataProvider.PetaPoco;
using CYRETIX.Sequoia.ServiceMonitor.EventLogging;
using CYRETIX.Sequoia.ServiceMonitor.LicenseChecking;
using CYRETIX.Sequoia.ServiceMonitor.RpcGateway;
using CYRETIX.Sequoia.ServiceMonitor.VolumetricLogging;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.ServiceMonitor.Properties;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.EventLogging;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.ServiceMonitor
{
    /// <summary>
    /// This class is a root host for Sequoia Services. It is providing a single Inversion of the container for it's contained services.
    /// 
    /// By design, Windows services and inversion of control containers don't like each other. This class is a work around for that problem.
    /// </summary>
    public class ServiceMonitorServiceHost : HybridConsoleApplicationWindowsService
    {
        #region Dynamic control and inversion of control

        /// <summary>
        /// Created only when the ServiceMonitorEnabled setting is on; otherwise it stays null,
        /// which is why OnStop checks it before calling Stop.
        /// </summary>
        private IServiceMonitor m_ServiceMonitor;
        /// <summary>
        /// dependency injection container
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// The rpc client is a proxy to a service. We have to create an instance at the top level
        /// (a service host will not do) so we hold one here
        /// </summary>
        private IRpcGatewayController m_RpcGatewayController;
        /// <summary>
        /// Stopping the service is not atomic
        /// </summary>
        private volatile bool m_Stopping;

        /// <summary>
        /// Creates a host for the volumetrics service
        /// </summary>
        private ServiceHost m_VolumetricsService;
        /// <summary>
        /// Resolved when the volumetrics service starts and disposed and cleared in OnStop; it
        /// stays null if the licence never becomes valid.
        /// </summary>
        private IVolumetricLoggingTxScheduler m_VolumetricLoggingTxScheduler;
        private IVolumetricLoggingMaintenceScheduler m_VolumetricLoggingMaintenceScheduler;
        /// <summary>
        /// Created in OnStart after the licence components start; its IsValid and
        /// LicenseValidStateChanged decide when the licensed services start, and its SequoiaLicense
        /// is registered in the container for the event logging stack.
        /// </summary>
        private LicenseReader m_LicenseReader;
        /// <summary>
        /// Set back to null when stopped so that StartLicenseDownloader can tell whether a
        /// controller is already running.
        /// </summary>
        private ILicenseDownloadController m_LicenseDownloadController;
        /// <summary>
        /// Opened before the licence is checked, so it is listening even while the product is
        /// unlicensed.
        /// </summary>
        private ServiceHost m_LicenseUpdateService;
        /// <summary>
        /// Stays null if its constructor throws or the licence never becomes valid, and OnStop then
        /// skips it.
        /// </summary>
        private EventLoggingServiceStackHost m_EventLoggingServiceStackHost;

        #endregion // Dynamic control and inversion of control

        /// <summary>
        /// Sets the base class's IsLicensable flag to false before the type is used; licence gating
        /// for the hosted services is done by LicenseReader in OnStart.
        /// </summary>
        static ServiceMonitorServiceHost()
        {
            IsLicensable = false;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static void Main(string[] args)
        {
            // Passes this host type, its installer type and a fixed name string to the base
            // class's generic Run.
            Run<ServiceMonitorServiceHost, ServiceMonitorServiceHostInstaller>("Global\\{{A69B1D8B-4052-4C04-80B7-77564F034AA8}}");
        }

        #region HybridApplicationWithService overrides

        /// <summary>
        /// Order matters: the container must exist before the licence components are resolved from
        /// it, and m_LicenseReader must be set before StartServices, because
        /// StartEventloggingService registers its SequoiaLicense.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            Logger.Info(x => x.Message("CYRETIX Service Monitor"));
            Logger.Info(x => x.Message("Initialising service monitor..."));

            //
            // Initial stuff that doesn't use Inversion of Control.
            //
            if (Settings.Default.ServiceMonitorEnabled)
            {
                // Built directly rather than through the container, and started before the
                // container exists.
                m_ServiceMonitor = new MonitoringService();
                m_ServiceMonitor.Start();
            }

            //
            // initialise dependency injection container
            //
            Logger.Debug(x => x.Message("Initializing injection container..."));
            // from now on, Unity is the IOC container of choice in sequoia
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug(x => x.Message("Injection container initialized."));

            // Neither call is wrapped here: a missing ILicenceUpdateService registration makes
            // First throw and aborts OnStart, while the downloader catches its own errors.
            StartLicenseUpdateService();
            StartLicenseDownloader();
            m_LicenseReader = new LicenseReader();
            // Valid licence: start the licensed services and return without subscribing, so they
            // start once. Invalid: subscribe and let OnLicenseValidStateChanged start them later.
            if (m_LicenseReader.IsValid)
            {
                StartServices();
                return;
            }
            Logger.Info(x => x.Message("Sequoia not licensed at present. Awaiting change of license state"));
            m_LicenseReader.LicenseValidStateChanged += OnLicenseValidStateChanged;
        }

        /// <summary>
        /// Creates a host and starts the license update service
        /// </summary>
        private void StartLicenseUpdateService()
        {
            Logger.Info("Starting LicenseUpdate Service...");
            // Takes the first registration whose registered type is ILicenceUpdateService and
            // hosts its mapped concrete type; the one-argument overload is used, so no new mapping
            // is registered.
            m_LicenseUpdateService = InitialiseService(m_UnityContainer.Registrations.First(x => x.RegisteredType == typeof(ILicenceUpdateService)).MappedToType);
            m_LicenseUpdateService.Open();
            Logger.Info("Started LicenseUpdate Service...");
        }

        /// <summary>
        /// Can be called again: an existing controller is stopped and cleared first. Errors are
        /// logged, not thrown; if Resolve throws the field stays null, and if Start throws the
        /// field keeps the resolved controller, on which StopLicenseDownloader will still call
        /// Stop.
        /// </summary>
        private void StartLicenseDownloader()
        {
            Logger.Info("Starting up license download controller");
            if (m_LicenseDownloadController != null)
            {
                Logger.Info("License download controller is already active - restarting...");
                StopLicenseDownloader();
            }
            try
            {
                m_LicenseDownloadController = m_UnityContainer.Resolve<ILicenseDownloadController>();
                m_LicenseDownloadController.Start();
            }
            catch(Exception exception)
            {
                Logger.Error("An unexpected exception occurred when creating the LicenseDownloadController: " + exception);
            }
        }

        /// <summary>
        /// Does nothing when no controller is held; clearing the field lets a later start create a
        /// fresh one.
        /// </summary>
        private void StopLicenseDownloader()
        {
            if (m_LicenseDownloadController == null)
                return;
            Logger.Info("Stopping license download controller...");
            m_LicenseDownloadController.Stop();
            m_LicenseDownloadController = null;
            Logger.Info("Standing license controller stopped");
        }

        /// <summary>
        /// Called from OnStart or from the licence change handler. The two event logging steps
        /// swallow their own exceptions, so a failure there does not keep the volumetrics service
        /// from starting, but an exception from StartVolumetricsService reaches the caller.
        /// </summary>
        private void StartServices()
        {
            StartEventloggingService();
            StartEventLoggingSchedulers();
            StartVolumetricsService();
        }

        private void StartVolumetricsService()
        {
            Logger.Info("Starting Volumetrics Service...");
            // Same lookup as the licence update host: First throws if no IVolumetricsService
            // registration exists, and the returned host is unopened until Open.
            m_VolumetricsService = InitialiseService(m_UnityContainer.Registrations.First(x => x.RegisteredType == typeof(IVolumetricsService)).MappedToType);
            m_VolumetricsService.Open();
            Logger.Info("Started Volumetrics Service...");

            // register the maintence scheduler as a singleton - it will start itself automatically.
            //
            // the Tx scheduler can be at any time started by interested parties via IVolumetricLoggingTxScheduler
            //
            m_UnityContainer.RegisterInstance(typeof(VolumetricLoggingMaintenceScheduler));
            // must be set before anything can call IVolumetricLoggingTxScheduler.Start()
            m_VolumetricLoggingTxScheduler = m_UnityContainer.Resolve<IVolumetricLoggingTxScheduler>();
            m_VolumetricLoggingMaintenceScheduler = m_UnityContainer.Resolve<IVolumetricLoggingMaintenceScheduler>();
        }


        /// <summary>
        /// Returns at once after OnStop has set m_Stopping, so a pending retry does not reconnect
        /// during shutdown. Each call resolves a new controller and subscribes to its Faulted
        /// event.
        /// </summary>
        private void StartRpcGatewayClient()
        {
            if (m_Stopping) return;
            Logger.Info(_ => _.Message("Creating Rpc Gateway Controller"));
            m_RpcGatewayController = m_UnityContainer.Resolve<IRpcGatewayController>();
            // The restart is queued on the thread pool so the thread raising Faulted is not held
            // for the retry delay.
            m_RpcGatewayController.Faulted += () => ThreadPool.QueueUserWorkItem( (state) => ReStartRpcGatewayClient() );
            m_RpcGatewayController.Start();
            Logger.Info(_ => _.Message("Rpc Gateway Controller has been started"));
        }

        /// <summary>
        /// Clears the field first so that OnStop skips the faulted controller, sleeps for
        /// RpcgatewayControllerRetryDelaySeconds on the pool thread, then retries; each later fault
        /// repeats this until m_Stopping is set.
        /// </summary>
        private void ReStartRpcGatewayClient()
        {
            m_RpcGatewayController = null;
            Logger.Info(_ => _.Message("Waiting 30 seconds before attempting RPC gateway connection again"));
            Thread.Sleep(TimeSpan.FromSeconds(Settings.Default.RpcgatewayControllerRetryDelaySeconds));
            StartRpcGatewayClient();
        }

        /// <summary>
        /// Registers what the event logging stack resolves: a PetaPoco data provider built from the
        /// container's IDomainEntitiesProvider, the current licence, both scheduler types and an
        /// upload service client. It then starts the host at EventLoggingServiceHttpEndpoint. Any
        /// exception is logged and swallowed, so event logging is left unavailable while
        /// StartServices goes on.
        /// </summary>
        private void StartEventloggingService()
        {
            try
            {
                Logger.Info(x => x.Message("Starting Event Logging Service..."));
                m_UnityContainer.RegisterInstance<IEventLoggingDataProvider>(
                    new PetaPocoEventLoggingDataProvider(
                        m_UnityContainer.Resolve<IDomainEntitiesProvider>()));

                // Reads the licence from m_LicenseReader, so this must run after OnStart has
                // created the reader.
                m_UnityContainer.RegisterInstance(
                m_LicenseReader.SequoiaLicense,
                new ContainerControlledLifetimeManager());

                m_UnityContainer.RegisterInstance(typeof(EventLoggingTxScheduler));
                m_UnityContainer.RegisterInstance(typeof(EventLoggingMaintenanceScheduler));
            
                // Registered with a container-controlled lifetime, so every resolve of
                // IEventLoggingUploadServiceClient gets this one client.
                m_UnityContainer.RegisterInstance(typeof(IEventLoggingUploadServiceClient), 
                    new EventLoggingUploadServiceClient(),
                    new ContainerControlledLifetimeManager());
                Logger.Info(x => x.Message("Starting Event Logging Service..."));
                // The host receives the whole container and reads its dependencies from the
                // registrations made above, so those registrations must come first.
                m_EventLoggingServiceStackHost = new EventLoggingServiceStackHost(m_UnityContainer,
                    Settings.Default.EventLoggingServiceHttpEndpoint);
                m_EventLoggingServiceStackHost.Start();
                Logger.Info(x => x.Message("Started Event Logging Service..."));

            }
            catch (Exception exception)
            {
                // swallow it - don't throw
                Logger.Error(x =>
                    x.Message("An error ocurred while starting the Event Logging Service. The service will not be available.")
                    .Exception(exception));
            }
        }

        /// <summary>
        /// Ignores changes that leave the licence invalid. On the first valid state it starts the
        /// licensed services and unsubscribes, so a later invalid-then-valid cycle does not start
        /// them twice.
        /// </summary>
        private void OnLicenseValidStateChanged(object sender, EventArgs e)
        {
            if (!m_LicenseReader.IsValid)
                return;
            StartServices();
            m_LicenseReader.LicenseValidStateChanged -= OnLicenseValidStateChanged;
        }

        /// <summary>
        /// The log lines treat resolving each scheduler type as starting it; the resolved objects
        /// are not stored. If the Tx scheduler throws, the maintenance scheduler is never resolved,
        /// and the error is logged and swallowed.
        /// </summary>
        private void StartEventLoggingSchedulers()
        {
            try
            {
                Logger.Info(x => x.Message("Starting EventLoggingTxScheduler..."));
                m_UnityContainer.Resolve<EventLoggingTxScheduler>();
                Logger.Info(x => x.Message("EventLoggingTxScheduler Started"));

                Logger.Info(x => x.Message("Starting EventLoggingMaintenanceScheduler..."));
                m_UnityContainer.Resolve<EventLoggingMaintenanceScheduler>();
                Logger.Info(x => x.Message("EventLoggingMaintenanceScheduler Started"));

            }
            catch (Exception exception)
            {
                // swallow it - don't throw
                Logger.Error(x =>
                    x.Message("An error ocurred while starting the Event Logging Transmission Scheduler.")
                    .Exception(exception));
            }
        }


        /// <summary>
        /// Sets m_Stopping first so that a queued RPC retry will not create a new controller. It
        /// then stops, in order, the event logging host, RPC controller, volumetrics host,
        /// volumetrics Tx scheduler, licence downloader, licence update host and monitoring
        /// service. The hosts and the RPC controller are wrapped so that their errors are only
        /// logged; the other steps are not wrapped, so an exception there ends OnStop early.
        /// </summary>
        protected override void OnStop()
        {
            m_Stopping = true;

            if (m_EventLoggingServiceStackHost != null)
            {
                try
                {
                    Logger.Info(x => x.Message("Stopping Event Logging Service..."));
                    m_EventLoggingServiceStackHost.Stop();
                    Logger.Info(x => x.Message("Event Logging Service has been stopped"));
                }
                catch (Exception exception)
                {
                    // swallow it - don't throw
                    Logger.Error(x => x.Message("An error ocurred while stopping the Event Logging Service")
                        .Exception(exception));
                }
            }

            if (m_RpcGatewayController != null)
            {
                try
                {
                    Logger.Info(_ => _.Message("Disconnecting RPC Gateway Service Client..."));
                    m_RpcGatewayController.Stop();
                    Logger.Info(_ => _.Message("RPC Gateway Service Client has been disconnected"));
                }
                catch (Exception exception)
                {
                    // swallow it - don't throw
                    Logger.Error(x => x.Message("An error ocurred while stopping the RPC gateway Service Client")
                        .Exception(exception));
                }
            }

            if (m_VolumetricsService != null)
            {
                try
                {
                    Logger.Info(x => x.Message("Stopping Volumetrics Service..."));
                    m_VolumetricsService.Close();
                    Logger.Info(x => x.Message("Volumetrics Service has been stopped"));
                }
                catch (Exception exception)
                {
                    // swallow it - don't throw
                    Logger.Error(x => x.Message("An error ocurred while stopping the Volumetrics Service")
                        .Exception(exception));
                }
            }

            // Reads the field once into a local so that the null check and Dispose use the same
            // reference, then clears the field.
            var volumetricLoggingTxScheduler = m_VolumetricLoggingTxScheduler;
            Logger.Info(x => x.Message("Stopping Volumetric Logging Tx Scheduler..."));
            if (volumetricLoggingTxScheduler != null)
            {
                volumetricLoggingTxScheduler.Dispose();
                m_VolumetricLoggingTxScheduler = null;
            }
            Logger.Info(x => x.Message("Volumetric Logging Tx Scheduler has been stopped"));
            // Does nothing if no controller is held, for instance after a failed Resolve.
            StopLicenseDownloader();

            if (m_LicenseUpdateService != null)
            {
                try
                {
                    Logger.Info(x => x.Message("Stopping LicenseUpdate Service..."));
                    m_LicenseUpdateService.Close();
                    Logger.Info(x => x.Message("LicenseUpdate Service has been stopped"));
                }
                catch (Exception exception)
                {
                    // swallow it - don't throw
                    Logger.Error(x => x.Message("An error ocurred while stopping the LicenseUpdate Service")
                        .Exception(exception));
                }
            }

            Logger.Info(x => x.Message("Stopping service monitor..."));
            // Null when ServiceMonitorEnabled was off at start.
            if (m_ServiceMonitor != null)
                m_ServiceMonitor.Stop();
            Logger.Info(x => x.Message("Service monitor has been stopped"));
        }

        /// <summary>
        /// Initialises a service host and all connections to it's data storage
        /// </summary>
        /// <param name="contractType">The contract the service type is registered for</param>
        /// <param name="serviceType">The type of a service handler</param>
        /// <returns>A service host to use</returns>
        private ServiceHost InitialiseService(Type contractType, Type serviceType)
        {
            // register the contract to whatever has been specified in configuration
            m_UnityContainer.RegisterType(contractType, serviceType);

            // Delegates after the contract-to-service mapping is registered, so the host's
            // container already holds that mapping.
            return InitialiseService(serviceType);
        }

        /// <summary>
        /// Initialises a service host and all connections to it's data storage
        /// </summary>
        /// <param name="serviceType">The type of a service handler</param>
        /// <returns>A service host to use</returns>
        private ServiceHost InitialiseService(Type serviceType)
        {
            // Gives the host the shared container and the service type, wires its lifecycle events
            // to the static log handlers and returns it unopened, so callers must call Open.
            var host = new UnityServiceHost(m_UnityContainer, serviceType);

            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;

            return host;
        }

        /// <summary>
        /// Logs the sender's string form when a host faults; nothing is restarted here.
        /// </summary>
        static private void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat("{0} Faulted", sender);
        }

        static private void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Service is shutdown.", sender);
        }

        static private void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Closing connections...", sender);
        }

        /// <summary>
        /// After the heading line, logs the listener URI of each channel dispatcher; a sender that
        /// is not a ServiceHost gets only the heading.
        /// </summary>
        static private void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);
            var host = sender as ServiceHost;
            if (host == null)
                return;

            foreach (var baseAddress in host.ChannelDispatchers)
                Logger.InfoFormat("\t{0}", baseAddress.Listener.Uri);
        }

        static private void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
        #endregion // HybridApplicationWithService overrides
    }
}
