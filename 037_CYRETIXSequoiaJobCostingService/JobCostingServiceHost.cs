/*
 * Runs the job costing WCF endpoint as a Windows service host: Main hands control to the base
 * class's Run, which drives OnStart and OnStop. OnStart widens the thread pool, builds the Unity
 * container, and registers validation and the volumetrics client in it. It then builds and opens a
 * ServiceHost over that container. The host's lifecycle events only write log lines, and OnStop
 * closes the host kept in m_ServiceHost.
 */
using System;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Server.Client.VolumetricsService;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.JobCostingService
{
    internal class JobCostingServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Set by InitialiseInjectionContainer; every later step in OnStart and InitialiseService
        /// uses it, so it must be built first.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null until InitialiseService returns, which is why OnStop checks it before
        /// closing.
        /// </summary>
        private System.ServiceModel.ServiceHost m_ServiceHost;

        private static void Main(string[] args)
        {
            // The string and the installer type are passed to the base Run unchanged.
            Run<JobCostingServiceHost, JobCostingServiceHostInstaller>(@"Global\{0C76DF78-07CF-4D42-9434-170EF4917B58}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia JobCosting Service");
                Logger.Info("Initialising service...");

                int maxWorkerThreads, maxCompletionPortThreads;
                ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxCompletionPortThreads);
                // Raising the minimum to the maximum lets the pool create threads on demand up to
                // its limit, instead of throttling new thread creation once the default minimum is
                // reached.
                ThreadPool.SetMinThreads(maxWorkerThreads, maxCompletionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", maxWorkerThreads, maxCompletionPortThreads);

                InitialiseInjectionContainer();
                new ValidationInitialiser(m_UnityContainer);

                var volumetricsServiceClient = new VolumetricsServiceClient("endPointVolumetricsService");
                m_UnityContainer.RegisterInstance<IVolumetricsServiceClient>(volumetricsServiceClient, new ContainerControlledLifetimeManager());

                Logger.Info("Starting service...");
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch(Exception ex)
            {
                Logger.Error(x=>x.Message("Error in OnStart Job Costing Service").Exception(ex));
                // Rethrowing after logging passes the failure on to the caller of OnStart, so the
                // service is not left running with no open host.
                throw;
            }
        }

        protected override void OnStop()
        {
			try
			{
                Logger.Info("Stopping Job Costing service...");
                // If OnStart failed before the host was built there is nothing to close;
                // exceptions from closing are logged here rather than rethrown.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }
				Logger.InfoFormat("Job Costing Service stopped");
            }
			catch(Exception exception)
			{
				Logger.Error(x => x.Message("There was an error while stopping Job Costing Service").Exception(exception));
			}
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }

		private void StartService()
		{
            try
            {
                Logger.Info("Starting JobCosting service...");

                m_ServiceHost = InitialiseService();

                m_ServiceHost.Open();

                Logger.Info("JobCosting Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting JobCosting service").Exception(exception));
                throw;
            }
		}

        private System.ServiceModel.ServiceHost InitialiseService()
		{
            // The contract-to-implementation mapping is registered in the container before the
            // host is created over it.
            m_UnityContainer.RegisterType(typeof(IJobCostingService), typeof(JobCostingService));

			var host = new UnityServiceHost(m_UnityContainer, typeof(JobCostingService));

			host.Opening += OnHostOpening;
			host.Opened += OnHostOpened;
			host.Closing += OnHostClosing;
			host.Closed += OnHostClosed;
			host.Faulted += OnHostFaulted;

			return host;
		}

		private static void OnHostOpening(object sender, EventArgs e)
		{
			Logger.InfoFormat("{0} Opening connections...", sender);
		}

		private static void OnHostOpened(object sender, EventArgs e)
		{
			Logger.InfoFormat("{0} Listening on:", sender);

		    var hostSender = sender as System.ServiceModel.ServiceHost;

			// A sender that is not a ServiceHost gets only the header line; otherwise each channel
			// dispatcher's listener URI is logged on its own indented line.
			if (hostSender == null) return;
			foreach (var channelDispatcher in hostSender.ChannelDispatchers)
			{
				Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
			}
		}

		private static void OnHostClosing(object sender, EventArgs e)
		{
			Logger.InfoFormat("{0} Closing connections...", sender);
		}

		private static void OnHostClosed(object sender, EventArgs e)
		{
			Logger.InfoFormat("{0} Service is shutdown.", sender);
		}

		private static void OnHostFaulted(object sender, EventArgs e)
		{
			Logger.ErrorFormat("{0} Faulted", sender);
        }
    }
}
