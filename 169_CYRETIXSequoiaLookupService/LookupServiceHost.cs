/*
 * Hosts the lookup service as a WCF service inside a process whose console-or-service plumbing
 * comes from the base class. On start it raises the thread-pool minimum to the maximum, builds a
 * Unity container, and registers LookupService against ILookupService. It then wraps that in a
 * UnityServiceHost with logging handlers for each lifecycle event and opens it. The container must
 * exist before the host is built, so OnStart's order matters. OnStop closes whatever host was
 * created and logs stop errors instead of rethrowing them.
 */
namespace CYRETIX.Sequoia.LookupService
{
    using System;
    using System.Threading;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.AopPatterns.Handlers.ExceptionHandling;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Service.Common.Unity;
    using Microsoft.Practices.Unity;
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

    public class LookupServiceHost
        : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Null until InitialiseInjectionContainer runs; InitialiseService reads it, so it must be
        /// set first.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Null until StartService assigns it; OnStop checks for null because starting can fail
        /// before that.
        /// </summary>
        private ServiceHost m_ServiceHost;

        static void Main(
            string[] args)
        {
            // Hands the host type, the installer type and a fixed global-named string to the base
            // runner.
            Run<LookupServiceHost, LookupServiceHostInstaller>(
                "Global\\{{3DDE7537-A688-4F58-B877-7D7D6375D5BA}}");
        }

        [VerboseLogOutsideSeverityException(Severity = LoggingSeverity.Error)]
        protected override void OnStart(
            string[] args)
        {
            try
            {
                Logger.Info("Sequoia Lookup Service");
                Logger.Info("Initialising service...");
                int maxWorkerThreads = 0;
                int maxIPWorkerThreads = 0;
                ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxIPWorkerThreads);
                // Setting the minimum equal to the maximum lets the pool create threads on demand
                // up to the limit instead of throttling thread creation under load.
                ThreadPool.SetMinThreads(maxWorkerThreads, maxIPWorkerThreads);
                Logger.InfoFormat(
                    "Max threads set to: {0}, Max completion port threads set to: {1}",
                    maxWorkerThreads,
                    maxIPWorkerThreads);

                // Must run before StartService, because InitialiseService registers types on
                // m_UnityContainer and would fail on a null container.
                InitialiseInjectionContainer();
                Logger.Info("Starting services...");
                StartService();
                Logger.Info("Lookup Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error in OnStart for Lookup Service").Exception(ex));
                // Rethrown after logging so the start fails rather than leaving a process running
                // with no open host.
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Lookup service...");
                // Stored before Open, so a host whose Open throws is still held and later closed
                // by OnStop.
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();
                Logger.Info("Lookup Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Lookup service").Exception(
                    exception));
                throw;
            }
        }


        [VerboseLogOutsideSeverityException(Severity = LoggingSeverity.Error)]
        private ServiceHost InitialiseService()
        {
            m_UnityContainer.RegisterType<ILookupService, LookupService>();
            // The host is given the container and the concrete service type, so the registration
            // above must come first.
            UnityServiceHost serviceHost = new UnityServiceHost(
                m_UnityContainer,
                typeof(LookupService));
            // Handlers are attached before Open is called, so the Opening and Opened events are
            // logged as well.
            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;
            return serviceHost;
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
            // If the sender is not a ServiceHost, only the header line is logged.
            ServiceHost serviceHost = sender as ServiceHost;
            if (serviceHost == null)
            {
                return;
            }

            foreach (
                System.ServiceModel.Dispatcher.ChannelDispatcher dispatcher in
                    serviceHost.ChannelDispatchers)
            {
                // Logs one indented line per channel dispatcher, giving the URI it listens on.
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        [VerboseLogOutsideSeverityException(Severity = LoggingSeverity.Error)]
        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            m_UnityContainer =
                new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Lookup service...");
                if (m_ServiceHost != null)
                {
                    // Closing the host raises the Closing and Closed events, which the handlers
                    // above log.
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Lookup Service stopped");
            }
            catch (Exception exception)
            {
                // Logged but not rethrown, so a failed close still lets the stop finish.
                Logger.Error(x => x.Message("There was an error while stopping Lookup Service")
                                       .Exception(exception));
            }
        }
    }
}
