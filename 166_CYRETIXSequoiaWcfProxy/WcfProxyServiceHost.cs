/*
 * A Windows service that hosts WCF services. On start it finds each type in its own assembly
 * marked with ServiceBehaviorAttribute, opens a ServiceHost for it from configuration, and logs
 * the host's lifecycle events. On stop it closes those hosts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.WcfProxy
{
	public class WcfProxyServiceHost : HybridConsoleApplicationWindowsService
	{
		/// <summary>
		/// Holds every host that was created, in creation order, so that OnStop can close them.
		/// </summary>
		private readonly List<ServiceHost> m_ServiceHost = new List<ServiceHost>();

		static WcfProxyServiceHost()
		{
			// Set once in the static constructor, before any instance exists.
			IsLicensable = false;
		}

		private static void Main(string[] args)
		{
			Run<WcfProxyServiceHost, WcfProxyServiceHostInstaller>("Global\\{4D367560-C138-4109-B692-E5EA474C032A}");
		}

		protected override void OnStart(string[] args)
		{
			try
			{
				Logger.Info("Sequoia WCF Proxy Service");
				Logger.Info("Initialising service...");

				Logger.Info("Starting service...");
				this.StartService();
				Logger.Info("Service started");

				Logger.Info("------------------------------------------------------");
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Error in OnStart WCF Proxy Service").Exception(ex));
				throw;
			}
		}

		private void StartService()
		{
			// Only attributes declared directly on a type count, since inherit is false. A type
			// without ServiceBehaviorAttribute is not hosted even if it implements a contract.
			var serviceTypes = this.GetType().Assembly.GetTypes()
													.Where(x => x.GetCustomAttributes(false).Any(y => y is ServiceBehaviorAttribute)).ToList();

			foreach (var serviceType in serviceTypes)
			{
				HostService(serviceType);
			}
		}

		private void HostService(Type type)
		{
			var serviceHost = new ServiceHost(type);
			// The host is recorded and its events wired before Open, so that Opening and Opened
			// are logged. If Open throws, OnStart logs the error and rethrows it.
			m_ServiceHost.Add(serviceHost);
			serviceHost.Opening += OnHostOpening;
			serviceHost.Opened += OnHostOpened;
			serviceHost.Closing += OnHostClosing;
			serviceHost.Closed += OnHostClosed;
			serviceHost.Faulted += OnHostFaulted;
			serviceHost.Open();
		}

		protected override void OnStop()
		{
			try
			{
				Logger.Info("Stopping WCF Proxy service...");
				if (m_ServiceHost != null)
				{
					foreach (var serviceHost in m_ServiceHost)
					{
						serviceHost.Close();
					}
				}
				Logger.InfoFormat("WCF Proxy Service stopped");
			}
			catch (Exception exception)
			{
				// Errors while stopping are logged and not rethrown.
				Logger.Error(x => x.Message("There was an error while stopping WCF Proxy Service").Exception(exception));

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
			if (host != null)
			{
				// Logs the listener URI of each channel dispatcher the opened host holds.
				foreach (var endpointDispatcher in host.ChannelDispatchers)
				{
					Logger.InfoFormat("\t{0}", endpointDispatcher.Listener.Uri);
				}
			}
		}

		private static void OnHostOpening(object sender, EventArgs e)
		{
			Logger.InfoFormat("{0} Opening connections...", sender);
		}
	}
}
