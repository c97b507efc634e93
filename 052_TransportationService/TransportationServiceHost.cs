/*
 * Runs a WCF transport service as a Windows service or console process, with its parts supplied by
 * a Unity container. Main hands this host type and its installer type to the base class Run.
 * OnStart raises the thread pool minimums, builds the container, sets up validation and registers
 * a volumetrics client, and only then opens the host, because InitialiseService registers the
 * service mapping into that same container. The host field is shared by start and stop, and the
 * host lifecycle handlers only write log lines.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.VolumetricsService;
using Microsoft.Practices.Unity;
using System.ServiceProcess;
using System.ServiceModel;
using System.Threading;
using System.ComponentModel;
using System.Configuration.Install;

namespace CYRETIX.Sequoia.TransportationService
{
    internal class TransportationServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Created in InitialiseInjectionContainer and null until then; every later step in OnStart
        /// writes to it, so it has to be created first.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set only by StartService; OnStop checks it for null because a start that failed early
        /// can leave it unset.
        /// </summary>
        private ServiceHost m_ServiceHost;

        #region Main

        private static void Main(string[] args)
        {
            // Passes the host and installer types, plus a fixed name with a Global prefix, to the
            // base class Run.
            Run<TransportationServiceHost, TransportationServiceHostInstaller>("Global\\{{660D908A-69BE-4ACB-8CCB-9826B6C3506F}}");
        }

        #endregion

        #region Overrides

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Transportation Service");
                Logger.Info("Initialising service...");
               
                int maxWorkerThreads;
                int maxCompletionPortThreads;

                // Set the minimum number of threads in the ThreadPool.
                ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxCompletionPortThreads);
                // Setting the minimums to the reported maximums lets the pool create threads on
                // demand instead of adding them gradually under load; for example, reported
                // maximums of 1000 and 1000 become minimums of 1000 and 1000.
                ThreadPool.SetMinThreads(maxWorkerThreads, maxCompletionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", maxWorkerThreads, maxCompletionPortThreads); 

                InitialiseInjectionContainer();

                // Initialise the constraints - on demand
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

                // ContainerControlledLifetimeManager makes this single client shared by every
                // resolution from the container, and registering it before StartService means it
                // is in place before the host opens.
                m_UnityContainer.RegisterInstance<IVolumetricsServiceClient>(new VolumetricsServiceClient("endPointVolumetricsService"), new ContainerControlledLifetimeManager());

                Logger.Info("Starting service...");
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error in OnStart Transportation Service").Exception(ex));
                // Rethrows after logging, so the start fails instead of continuing without a host.
                throw;
            }
        }

        private void StartService()
        {
            try                   
            {
                Logger.Info("Starting Transportation service...");
                m_ServiceHost = InitialiseService();
			    // The Opening and Opened handlers attached in InitialiseService fire during this
			    // call.
			    m_ServiceHost.Open();
                Logger.Info("Transportation Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Transportation service").Exception(exception));
                throw;
            }
        }

        private ServiceHost InitialiseService()
        {
            // Maps the contract to its implementation in the shared container.
            m_UnityContainer.RegisterType(typeof(ITransportationService), typeof(TransportService));
            // The host is built from the container and the implementation type; the handlers are
            // attached before Open so that the opening events are logged too.
            ServiceHost host = new UnityServiceHost(m_UnityContainer, typeof(TransportService));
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
                Logger.Info("Stopping Transportation service...");
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }
                Logger.InfoFormat("Transportation Service stopped");
            }
            catch (Exception exception)
            {
                // An error while closing is logged but not rethrown, so stopping still completes.
                Logger.Error(x => x.Message("There was an error while stopping Transporation Service").Exception(exception));
            }
        }

        #endregion

        #region WCF Logging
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

            // If the sender is not a ServiceHost, only the header line above is logged.
            ServiceHost host = sender as ServiceHost;
            if (host == null) return;
            foreach (var dispatcher in host.ChannelDispatchers)
            {
                // Logs one line for each channel dispatcher, giving the URI its listener is bound
                // to.
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
        #endregion

        #region Misceleneous

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            // Gets the container from the factory under a fixed name; everything registered in
            // OnStart goes into this instance.
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }

        #endregion
    }

    #region TransportationServiceHostInstaller

    /// <summary>
    /// RunInstaller(true) lets installation tools find this installer when the service is
    /// registered.
    /// </summary>
    [RunInstaller(true)]
    public class TransportationServiceHostInstaller : Installer
    {
        public TransportationServiceHostInstaller()
        {
            // NetworkService is a built-in account, so no user name or password is supplied.
            var processInstaller = new ServiceProcessInstaller
                                       {
                                           Account = ServiceAccount.NetworkService,
                                           Password = null,
                                           Username = null
                                       };

            var serviceInstaller = new ServiceInstaller
                                       {
                                           Description = "Provides Transportation information for CYRETIX Sequoia",
                                           ServiceName = "asmtranssvc",
                                           DisplayName = "CYRETIX Sequoia Transportation Service"
                                       };

            // Both installers are needed: one sets the process account, and the other sets the
            // service name, display name and description.
            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }
    }
    #endregion TransportationServiceHostInstaller
}
