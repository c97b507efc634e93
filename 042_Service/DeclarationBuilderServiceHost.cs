/*
 * Hosts the declaration builder as a process run through HybridConsoleApplicationWindowsService,
 * with the installer type supplied to Run. OnStart must run its steps in order: widen the thread
 * pool, build the Unity container, initialise validation against that container, then register the
 * service and open a UnityServiceHost. The host's lifecycle events only log. OnStop closes the
 * host if one was created.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DeclarationBuilderService
{
	public class DeclarationBuilderServiceHost : HybridConsoleApplicationWindowsService
	{
		/// <summary>
		/// This field is assigned by InitialiseInjectionContainer. It must be set before
		/// ValidationInitialiser and InitialiseService use it.
		/// </summary>
		private IUnityContainer m_UnityContainer;
		private ServiceHost m_ServiceHost;

		private static void Main(string[] args)
		{
			Run<DeclarationBuilderServiceHost, DeclarationBuilderServiceHostInstaller>(@"Global\{{2C57BFDE-7346-4BCF-8E67-9810D39E7110}}");
		}

		protected override void OnStart(string[] args)
		{
			try
			{
				Logger.Info("Sequoia Declaration Builder Service");
				Logger.Info("Initialising service...");

				// Raising the minimums to the current maximums lets the pool create threads on
				// demand, up to the limit, without its usual throttling delay.
				int threadCount, completionPortThreadsCount;
				ThreadPool.GetMaxThreads(out threadCount, out completionPortThreadsCount);
				ThreadPool.SetMinThreads(threadCount, completionPortThreadsCount);
				Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", threadCount, completionPortThreadsCount);

				InitialiseInjectionContainer();

				// The initialiser is built only for its constructor's effect on the container; the
				// reference is not kept.
				new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Use);

				Logger.Info("Starting service...");
				StartService();

				Logger.Info("Service started");
				Logger.Info("------------------------------------------------------");
			}
			catch(Exception ex)
			{
				// The failure is logged and then rethrown, so startup still fails.
				Logger.Error(x => x.Message("Error in starting Declaration Builder Service").Exception(ex));
				throw;
			}
		}

		private void StartService()
		{
			try
			{
				Logger.Info("Starting Declaration Builder service...");
				// The field is assigned before Open, so OnStop can close a host even if Open
				// throws.
				m_ServiceHost = InitialiseService();
				m_ServiceHost.Open();

				Logger.Info("Declaration Builder Service started...");
			}
			catch(Exception exception)
			{
				Logger.Error(x => x.Message("Error while starting Declaration Builder service").Exception(exception));
				throw;
			}
		}

		private void InitialiseInjectionContainer()
		{
			Logger.Debug("Initializing injection container...");
			m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
		}

		private ServiceHost InitialiseService()
		{
			// The contract is mapped to the concrete class so the container can build
			// DeclarationBuilderService with its constructor dependencies.
			m_UnityContainer.RegisterType(typeof(IDeclarationBuilderService), typeof(DeclarationBuilderService));

			var serviceHost = new UnityServiceHost(m_UnityContainer, typeof (DeclarationBuilderService));

			// The handlers are attached before Open so that Opening and Opened are raised to them.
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
				Logger.Info("Stopping Declaration Builder service...");

				// m_ServiceHost is null if OnStart failed before InitialiseService returned.
				if (m_ServiceHost != null)
				{
					m_ServiceHost.Close();
				}
				Logger.InfoFormat("Declaration Builder Service stopped");
			}
			catch (Exception exception)
			{
				// Unlike startup, errors during stop are logged and not rethrown.
				Logger.Error(x => x.Message("There was an error while stopping Declaration Builder Service").Exception(exception));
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
			// If the sender is not a ServiceHost, only the header line is logged.
			if (host == null)
			{
				return;
			}
			foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
			{
				Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
			}
		}

		private static void OnHostOpening(object sender, EventArgs e)
		{
			Logger.InfoFormat("{0} Opening connections...", sender);
		}
	}
}
