/*
 * Hosts the ICtcService WCF endpoint inside a base class that this program launches through Run.
 * OnStart raises the thread-pool minimums to their maximums, builds the Unity container, sets up
 * server-side validation against it, then calls StartService. StartService opens the service host
 * and only then resolves and starts the CT guarantee report scheduler. OnStop closes the host and
 * then stops the scheduler. The host lifecycle events only write log lines, and the Opened handler
 * also lists the listening addresses.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.CtcService.CtGuaranteeReport.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CtcService
{
	public class CtcServiceHost : HybridConsoleApplicationWindowsService
	{
		private static void Main(string[] args)
		{
			Run<CtcServiceHost, CtcServiceHostInstaller>("Global\\{5C98A5F8-6187-442C-99DB-712B096FF7E6}");
		}


        /// <summary>
        /// Created by InitialiseInjectionContainer; InitialiseService and StartService need it to
        /// be set first.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        private ServiceHost m_ServiceHost;
        /// <summary>
        /// Stays null if StartService fails before resolution, which is why OnStop uses a
        /// null-conditional call.
        /// </summary>
        private ICtGuaranteeReportScheduler m_CtGuaranteeReportScheduler;

        protected override void OnStart(string[] args)
        {
			try
			{
				Logger.Info("Sequoia Ctc Service");
				Logger.Info("Initialising service...");

                int maxThreads;
                int maxCompletionPortThreads;
                ThreadPool.GetMaxThreads(out maxThreads, out maxCompletionPortThreads);
                // Setting the minimum equal to the maximum lets the pool create threads on demand
                // up to the limit, without its gradual ramp-up; the log line below reports the
                // values read from GetMaxThreads.
                ThreadPool.SetMinThreads(maxThreads, maxCompletionPortThreads);
                Logger.InfoFormat(
#pragma warning disable 618
                    "Max threads set to: {0}, Max completion port threads set to: {1}",
#pragma warning restore 618
                    maxThreads,
                    maxCompletionPortThreads);

                // The container must exist before ValidationInitialiser is constructed, because it
                // is passed in; both run before StartService opens the host.
                InitialiseInjectionContainer();
                ValidationInitialiser validationInitialiser = new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);


                Logger.Info("Starting service...");
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error in OnStart Ctc Service").Exception(ex));
                // Rethrowing lets the start failure reach the caller instead of leaving a
                // half-started service running.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Ctc service...");

                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.Debug(x => x.Message("Stopping CT guarantee report scheduler"));
                // Null-conditional because StartService may have failed before the scheduler was
                // resolved.
                m_CtGuaranteeReportScheduler?.Stop();

                Logger.InfoFormat("Ctc Service stopped");
            }
            catch (Exception exception)
            {
                // Unlike OnStart, failures here are logged and swallowed, so stopping never
                // throws.
                Logger.Error(x => x.Message("There was an error while stopping Ctc Service").Exception(exception));
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Ctc service...");
                m_ServiceHost = InitialiseService();
                // If Open throws, the scheduler is never resolved or started and its field stays
                // null.
                m_ServiceHost.Open();
                Logger.Debug(x => x.Message("Starting CT guarantee report scheduler"));
                m_CtGuaranteeReportScheduler = m_UnityContainer.Resolve<ICtGuaranteeReportScheduler>();
                m_CtGuaranteeReportScheduler.Start();
                Logger.Info("Ctc Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Ctc service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // The service type is registered in the container before the host is built around that
            // container.
            m_UnityContainer.RegisterType(typeof(ICtcService), typeof(CtcService));
            var host = new UnityServiceHost(m_UnityContainer, typeof(CtcService));
            // Handlers are attached before the host is returned, so they are in place when
            // StartService calls Open.
            host.Opening += OnHostOpening;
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
            // Any sender that is not a ServiceHost only gets the header line logged.
            var serviceHost = sender as ServiceHost;
            if (serviceHost == null)
            {
                return;
            }
            foreach (ChannelDispatcher dispatcher in serviceHost.ChannelDispatchers)
            {
                // Logs one tab-indented line per channel dispatcher, with its listener URI.
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
