/*
 * Hosts the worksheet WCF service. OnStart raises the thread pool minimums, builds the Unity
 * container from configuration, runs validation setup against it, then creates and opens a
 * UnityServiceHost whose lifecycle events are only logged. m_UnityContainer is shared state, so it
 * must be filled before the validation and host steps use it. OnStop closes the host only if one
 * was created.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;

namespace CYRETIX.Sequoia.WorksheetService
{
	public class WorksheetServiceHost : HybridConsoleApplicationWindowsService
	{
		private IUnityContainer m_UnityContainer;

		private ServiceHost m_ServiceHost;

		private IPerformanceCountersExtension m_PerformanceCountersExtension;

		/// <summary>
		/// Entry point; startup is handed to the inherited generic Run, typed with this host and
		/// its installer and given a fixed name string.
		/// </summary>
		private static void Main(string[] args) => Run<WorksheetServiceHost, WorksheetServiceHostInstaller>("Global\\{{55775794-3E59-4E8B-BFC5-8C7C1819DDB9}}");

		protected override void OnStart(string[] args)
		{
			try
			{
				Logger.Info("Sequoia Worksheet Service");
				Logger.Info("Initialising service...");
				ThreadPool.GetMaxThreads(out int maxPoolThreads, out int maxIocThreads);
				// Setting the minimums to the current maximums lets the pool create threads on
				// demand without its gradual injection delay, so a burst of concurrent calls gets
				// threads at once instead of waiting for throttled growth.
				ThreadPool.SetMinThreads(maxPoolThreads, maxIocThreads);
				Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", maxPoolThreads, maxIocThreads);
				// Must come first: ValidationInitialiser and InitialiseService both use
				// m_UnityContainer, which is null until this call.
				InitialiseInjectionContainer();
				// Created only for its constructor's effect on the container; the instance is not
				// kept.
				new ValidationInitialiser(m_UnityContainer);
				Logger.Info("Starting service...");
				StartService();
				Logger.Info("Service started");
				Logger.Info("------------------------------------------------------");
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("Error in OnStart Worksheet Service").Exception(e));
				// Rethrown so a failed start reaches the caller instead of leaving a half-started
				// service.
				throw;
			}
		}

		private void StartService()
		{
			try
			{
				Logger.Info("Starting Worksheet service...");
				m_ServiceHost = InitialiseService();
				// Open fires the Opening and Opened handlers wired in InitialiseService.
				m_ServiceHost.Open();
				Logger.Info("Worksheet Service started...");
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message("Error while starting Worksheet service").Exception(exception));
				throw;
			}
		}

		private void InitialiseInjectionContainer()
		{
			Logger.Debug("Initializing injection container...");
			m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
			// Both the section name and the container name must exist in the config file; a
			// missing section casts to null and the next line throws.
			var section = (UnityConfigurationSection)ConfigurationManager.GetSection("unityWorksheetProviders");
			section.Containers["OneContainerToRuleThemAll"].Configure(m_UnityContainer);
			PerformanceCounterName = "Sequoia.WorksheetService";
			PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.WorksheetService Service";
			m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
			// PerformanceCounterName is assigned just above because the repository is built from
			// it here.
			m_PerformanceCountersExtension.PerformanceCounterManager = new PerformanceCounterManager(new PerformanceCountersRepository(PerformanceCounterName));
			Logger.Debug("Injection container initialized.");
		}

		private ServiceHost InitialiseService()
		{
			// The contract mapping is registered before the host is built so the container can
			// supply WorksheetService instances.
			m_UnityContainer.RegisterType(typeof(IWorksheetService), typeof(WorksheetService));
			var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(WorksheetService));
			// Handlers are attached before Open so the Opening and Opened events are not missed.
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
				Logger.Info("Stopping Worksheet service...");
				// Still null when OnStart failed before the host was assigned.
				if (m_ServiceHost != null)
				{
					m_ServiceHost.Close();
				}
				Logger.InfoFormat("Worksheet Service stopped");
			}
			catch (Exception exception)
			{
				// Logged but not rethrown, so a close failure does not propagate out of OnStop.
				Logger.Error(x => x.Message("There was an error while stopping Worksheet Service").Exception(exception));
			}
		}

		private static void OnHostFaulted(object sender, EventArgs e) => Logger.ErrorFormat("{0} Faulted", sender);

		private static void OnHostClosed(object sender, EventArgs e) => Logger.InfoFormat("{0} Service is shutdown.", sender);

		private static void OnHostClosing(object sender, EventArgs e) => Logger.InfoFormat("{0} Closing connections...", sender);

		private static void OnHostOpened(object sender, EventArgs e)
		{
			Logger.InfoFormat("{0} Listening on:", sender);
			// A sender that is not a ServiceHost logs only the header line.
			var serviceHost = sender as ServiceHost;
			if (serviceHost == null)
			{
				return;
			}
			foreach (var channelDispatcher in serviceHost.ChannelDispatchers)
			{
				// One line per channel dispatcher, showing the URI its listener accepts on.
				Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
			}
		}

		private static void OnHostOpening(object sender, EventArgs e) => Logger.InfoFormat("{0} Opening connections...", sender);
	}
}
