/*
 * Runs the licence service as a Windows service or console process: it loads the licence, hosts
 * the WCF licence service through Unity and starts a ServiceStack user activity host on a
 * configured HTTP endpoint. OnStart first raises the thread pool minimums, then builds the
 * container, then opens the WCF host and finally the activity host. The container must exist
 * before both hosts because both are created from it. OnStop closes the hosts in the same order.
 */
using System;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.LicenceService.UserActivityMoniterServiceImpl;
using CYRETIX.Sequoia.LicenceService.Properties;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.ServiceContracts;
using Microsoft.Practices.Unity;
using System.ServiceModel;

namespace CYRETIX.Sequoia.LicenceService
{
	public class LicenceServiceHost:HybridConsoleApplicationWindowsService
	{
		#region Fields

		private IUnityContainer m_UnityContainer;
		private ServiceHost m_ServiceHost;
		private UserActivityMoniterServiceStackHost m_UserActivityMoniterServiceServiceStackHost;

		#endregion

		#region MainMethod

		private static void Main(string[] args)
		{
			// Passes the global name string and the installer type to the base class runner.
			Run<LicenceServiceHost, LicenceServiceHostInstaller>("Global\\{{AE56BD9F-501D-41A6-BD1D-2BD9E303502B}}");
		}

		#endregion

		protected override void OnStart(string[] args)
		{
			try
			{
				Logger.Info("Sequoia Licence Service");
				Logger.Info("Initialising service...");

				//Make threadpool grow fast
				int workerThreads;
				int completionPortThreads;
				// Setting the minimum to the maximum lets the pool create threads on demand,
				// without its gradual thread injection delay, when a burst of calls arrives.
				ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
				ThreadPool.SetMinThreads(workerThreads, completionPortThreads);
				Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workerThreads, completionPortThreads);

				// The container has to be built before StartService, which registers into it and
				// hands it to both hosts.
				InitialiseInjectionContainer();
				Logger.Info("Starting service...");
				StartService();
				Logger.Info("Service started");
				Logger.Info("------------------------------------------------------");
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("Error in OnStart Licence Service").Exception(e));
				// Rethrown after logging so that the start failure reaches the caller.
				throw;
			}
		}

		private void StartService()
		{
			try
			{
				Logger.Info("Starting Licence service...");
				m_ServiceHost = InitialiseService();
				m_ServiceHost.Open();
				Logger.Info("Licence Service started...");

				// Runs only after the WCF host has opened; if Open throws, the activity host is
				// never started.
				StartUserActivityMonitorService();
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message("Error while starting Licence service").Exception(exception));
				throw;
			}
		}

		private void StartUserActivityMonitorService()
		{
			Logger.Info("Starting UserActivityMonitor service...");
			m_UserActivityMoniterServiceServiceStackHost = new UserActivityMoniterServiceStackHost(m_UnityContainer,
				Settings.Default.UserActivityMoniterServiceHttpEndPoint);
			m_UserActivityMoniterServiceServiceStackHost.Start();
		}

		private void InitialiseInjectionContainer()
		{
			Logger.Debug("Initializing injection container...");
			m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");


			var licenseReader = new LicenseReader();

			// An invalid licence stops start-up with an ApplicationException before any host is
			// created.
			if (!licenseReader.IsValid)
			{
				throw new ApplicationException("Invalid License");
			}

			// Registered as one container-owned instance, so every per-call LicenceService
			// resolves the same reader and licence.
			m_UnityContainer.RegisterInstance(licenseReader, new ContainerControlledLifetimeManager());

			Logger.Debug("Injection container initialized.");
		}

		private ServiceHost InitialiseService()
		{
			// This mapping lets the container resolve ILicenceService to the concrete class.
			m_UnityContainer.RegisterType(typeof(ILicenceService), typeof(LicenceService));
			var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(LicenceService));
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
				Logger.Info("Stopping Licence service...");
				// The null check covers a stop that follows a start which failed before the host
				// was created.
				if (m_ServiceHost != null) m_ServiceHost.Close();
				Logger.InfoFormat("Licence Service stopped");
				// If closing the WCF host throws, the catch logs the error and this call is
				// skipped; stop never rethrows.
				StopUserActivityMonitorService();
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message("There was an error while stopping Licence Service").Exception(exception));
			}
		}


		private void StopUserActivityMonitorService()
		{
			Logger.Info("Stopping UserActivityMonitor service...");
			m_UserActivityMoniterServiceServiceStackHost?.Stop();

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
			// A sender that is not a ServiceHost gets only the heading line.
			if (host == null)
			{
				return;
			}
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
