/*
 * Hosts the message log WCF service inside a process that runs as a Windows service, and also
 * holds the installer that registers it. Main hands control to the base class Run with this host
 * type, its installer type and a fixed string. OnStart raises the thread pool minimums, builds the
 * Unity container and the performance counter extension, and only after that creates and opens the
 * service host. The container field must be set before InitialiseService runs, because that method
 * registers the service type on it. OnStop closes the host if one was created, and the static
 * event handlers only log host lifecycle changes.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.Security.Principal;
using CYRETIX.Common;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.MessageLogService;
using Microsoft.Practices.Unity;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using System.ServiceProcess;
namespace CYRETIX.Sequoia.MessageLogService
{
    /// <summary>
    /// CYRETIXMessageLogSvc Windows Service.
    /// </summary>
	public class MessageLogServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Set by InitialiseInjectionContainer and reused by InitialiseService, which adds the
        /// service registration to this same container.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null until StartService assigns it; OnStop checks for that so a service whose
        /// start failed early can still be stopped.
        /// </summary>
        private ServiceHost m_ServiceHost;
		/// <summary>
		/// Resolved from the container and given its counter manager during start-up; the field
		/// keeps that instance referenced for the life of the service.
		/// </summary>
		private IPerformanceCountersExtension m_PerformanceCountersExtension;

        private static void Main(string[] args)
        {
            Run<MessageLogServiceHost, MessageLogServiceHostInstaller>("Global\\{{824756FF-6079-4AF1-94FA-517EB8C2EF9A}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia MessageLog Service");
                Logger.Info("Initialising service...");
				int workMax;
				int completionPortMax;
				// Reads the pool maximums and then uses them as the minimums, so the pool creates
				// worker and I/O threads on demand up to the maximum instead of adding them
				// gradually once the default minimum is passed; for example, maximums of 32767 and
				// 1000 become minimums of 32767 and 1000.
				ThreadPool.GetMaxThreads(out workMax, out completionPortMax);
				ThreadPool.SetMinThreads(workMax, completionPortMax);
				Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workMax, completionPortMax);
                // Must run before StartService, because InitialiseService registers types on the
                // container this call creates.
                InitialiseInjectionContainer();
                Logger.Info("Starting service...");
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error(k => k.Message("Error in OnStart MessageLog Service").Exception(e));
                // Rethrown after logging so the failure reaches the caller of OnStart rather than
                // the service appearing to have started.
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting MessageLog service...");

                // The host is stored before Open is called, so OnStop can still close it if Open
                // throws.
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();

                Logger.Info("MessageLog Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(k => k.Message("Error while starting MessageLog service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            // These base-class properties are set before the counter manager is built, since its
            // repository takes PerformanceCounterName.
            PerformanceCounterName = "Sequoia.MessageLogService";
            PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.MessageLogService Service";

            m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            m_PerformanceCountersExtension.PerformanceCounterManager = new PerformanceCounterManager(new PerformanceCountersRepository(PerformanceCounterName));

            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // The contract mapping is registered before the host is built; the host is handed this
            // container together with the concrete MessageLogService type.
            m_UnityContainer.RegisterType(typeof(IMessageLogService), typeof(MessageLogService));

            var host = new UnityServiceHost(m_UnityContainer, typeof(MessageLogService));

            // Handlers are attached before the host is returned, so they see the Opening and
            // Opened events raised by the later Open call.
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
                Logger.Info("Stopping MessageLog service...");

                // Null when start-up failed before InitialiseService returned.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("MessageLog Service stopped");
            }
            catch (Exception exception)
            {
                // Logged but not rethrown, so an exception from Close does not leave OnStop.
                Logger.Error(k => k.Message("There was an error while stopping MessageLog Service").Exception(exception));
            }
        }

        static void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat("{0} Faulted", sender);
        }

        static void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Service is shutdown.", sender);
        }

        static void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Closing connections...", sender);
        }

        static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);

            // The sender is cast because the event signature is untyped; a sender that is not a
            // ServiceHost gets only the header line.
            var host = sender as ServiceHost;

            if (host == null)
            {
                return;
            }

            // Logs the listening URI of each channel dispatcher's listener, one per line,
            // tab-indented under the header.
            foreach (var endpoint in
                from ChannelDispatcher channelDispatcher in host.ChannelDispatchers
                select channelDispatcher.Listener into listener
                select listener.Uri)
            {
                Logger.InfoFormat("\t{0}", endpoint);
            }
        }

        static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }

    [RunInstaller(true)]
    public class MessageLogServiceHostInstaller : Installer
    {
        public MessageLogServiceHostInstaller()
        {
            // NetworkService is a built-in account, so no user name or password is supplied.
            var process = new ServiceProcessInstaller
                              {
                                  Account = ServiceAccount.NetworkService,
                                  Password = null,
                                  Username = null
                              };

            // ServiceName is the short name the service is registered under; DisplayName and
            // Description are what service management tools show.
            var service = new ServiceInstaller
                              {
                                  Description = "Provides Message Log information for CYRETIX Sequoia",
                                  ServiceName = "asmmessagelogsvc",
                                  DisplayName = "CYRETIX Sequoia Message Log Service"
                              };

            // list items in order........
            Installers.AddRange(new Installer[] { process, service });
        }
    }
}
