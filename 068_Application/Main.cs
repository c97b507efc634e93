/*
 * Runs a Windows service, through the base class's Run, that hosts four background controllers
 * resolved from a Unity container. OnStart builds the container first, then resolves and starts
 * each controller in turn, and finally subscribes to the published "downloadStandingData" event so
 * that each message starts a standing data download. Each Start method stops any controller it
 * already holds before resolving a new one, so a repeated start acts as a restart. If one
 * controller fails to resolve or start, the error is logged and the other controllers still start.
 * OnStop stops every controller and removes the event subscription, and the installer class
 * registers the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Configuration.Install;
using System.Data.OleDb;
using System.ServiceProcess;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.LongRunningProcessHostingService.InterrogateUnclearedImportDeclarations;
using CYRETIX.Sequoia.LongRunningProcessHostingService.StandingDataDownload;
using CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService
{
	public class LongRunningProcessHostingServiceHost : HybridConsoleApplicationWindowsService
	{
		/// <summary>
		/// Created in OnStart. Every Start method and BindToEvents resolves from it, so it must
		/// exist before any of them runs.
		/// </summary>
		private IUnityContainer m_UnityContainer;

		private IScheduledStoredProcedureController m_StoredProcedureController;
		private IStandingDataDownloadController m_StandingDataDownloadController;

		private ISubscriptionService m_SubscriptionService;
		/// <summary>
		/// Created once and reused on every bind. Because the same token is passed to Unsubscribe,
		/// a later bind can remove the earlier subscription.
		/// </summary>
		private SubscriptionServiceToken m_StandingDataDownloadSubscriptionToken;

		private ResetSerialNumber.IResetSerialNumberController m_ResetSerialNumberController;

		private IInterrogateUnclearedImportDeclarationsController m_InterrogateUnclearedImportDeclarationsController;

		private static void Main(String[] args)
		{
			// Hands the service type, the installer type and a global name string to the base
			// class, which decides how the process runs.
			HybridConsoleApplicationWindowsService.Run<LongRunningProcessHostingServiceHost,
				LongRunningProcessHostingServiceHostInstaller>(@"Global\{{CF116A0B-58AA-47EA-A41D-E4D1D86AD07F}}");
		}

		protected override void OnStart(string[] args)
		{
			try
			{
				Logger.Info("CYRETIX Sequoia Long Running Process Hosting Service");
				Logger.Debug("Initializing injection container...");
				m_UnityContainer = new UnityContainerFactory().GetContainer(
					"OneContainerToRuleThemAll");

				// The controllers start in a fixed order. A failure inside one Start method is
				// caught there, so it does not stop the later ones.
				StartStoredProcedureRunner();

				StartStandingDataDownloader();

				StartResetSerialNumber();

				StartInterrogateUnclearedImportDeclarationsController();

				// Binding comes after the standing data controller has started. The handler uses
				// that controller when an event arrives and ignores the event while it is null.
				BindToEvents();

				Logger.Info("------------------------------------------------------");
			}
			catch (Exception ex)
			{
				Logger.Error("Error in OnStart LongRunningProcessHostingService", ex);
				// The error is rethrown after logging, so the base class sees that the start
				// failed.
				throw;
			}
		}

		private void StartStoredProcedureRunner()
		{
			Logger.Info("Starting up scheduled stored procedure runner");
			if (m_StoredProcedureController != null)
			{
				Logger.Info("Scheduled stored procedure runner is already active - restarting...");
				StopStoredProcedureRunner();
			}

			try
			{
				// When the stored procedure settings cannot be read, the controller's constructor
				// throws ConfigurationErrorsException, which the first catch below logs. In that
				// case the field stays null, or is left as it was reset by the stop above.
				m_StoredProcedureController = m_UnityContainer.Resolve<IScheduledStoredProcedureController>();
				m_StoredProcedureController.Start();
			}
			catch (ConfigurationErrorsException ex)
			{
				Logger.Error("A configuration exception occured creating the ScheduledStoredProcedureController: " + ex);
			}
			catch (Exception ex)
			{
				Logger.Error("An unexpected  exception occured when creating the ScheduledStoredProcedureController: " + ex);
			}
		}

		private void StopStoredProcedureRunner()
		{
			if (m_StoredProcedureController == null)
				return;

			Logger.Info("Stopping scheduled stored procedure runner...");
			m_StoredProcedureController.Stop();
			// Clearing the field lets the next Start method see that no controller is active, so
			// it does not stop this one again.
			m_StoredProcedureController = null;
			Logger.Info("Scheduled stored procedure runner stopped");
		}

		private void StartStandingDataDownloader()
		{
			Logger.Info("Starting up standing data download controller");
			if (m_StandingDataDownloadController != null)
			{
				Logger.Info("Standing data download controller is already active - restarting...");
				StopStandingDataDownloader();
			}

			try
			{
				m_StandingDataDownloadController = m_UnityContainer.Resolve<IStandingDataDownloadController>();
				m_StandingDataDownloadController.Start();
			}
			catch (Exception ex)
			{
				Logger.Error("An unexpected  exception occured when creating the StandingDataDownloadController: " + ex);
			}
		}

		private void StartResetSerialNumber()
		{
			Logger.Info("Starting up Reset Serial Number controller");
			if (m_ResetSerialNumberController != null)
			{
				Logger.Info("Reset Serial Number Controller is already active - restarting...");
				StopResetSerialNumber();
			}

			try
			{
				m_ResetSerialNumberController = m_UnityContainer.Resolve<ResetSerialNumber.IResetSerialNumberController>();
				m_ResetSerialNumberController.Start();
			}
			catch (Exception ex)
			{
				Logger.Error("An unexpected  exception occured when creating the ResetSerialNumberController: " + ex);
			}
		}

		private void StartInterrogateUnclearedImportDeclarationsController()
		{
			Logger.Info("Starting up Interrogate Uncleared Import Declarations controller");
			if (m_InterrogateUnclearedImportDeclarationsController != null)
			{
				Logger.Info("Interrogate Uncleared Import Declarations Controller is already active - restarting...");
				StopInterrogateUnclearedImportDeclarationsController();
			}

			try
			{
				m_InterrogateUnclearedImportDeclarationsController = m_UnityContainer.Resolve<IInterrogateUnclearedImportDeclarationsController>();
				m_InterrogateUnclearedImportDeclarationsController.Start();
			}                                               
			catch (Exception ex)
			{
				Logger.Error("An unexpected  exception occured when creating the Interrogate Uncleared Import Declarations Controller: " + ex);
			}
		}

		private void StopInterrogateUnclearedImportDeclarationsController()
		{
			if (m_InterrogateUnclearedImportDeclarationsController == null)
				return;

			Logger.Info("Stopping Interrogate Uncleared Import Declarations controller...");
			m_InterrogateUnclearedImportDeclarationsController.Stop();
			m_InterrogateUnclearedImportDeclarationsController = null;
			Logger.Info("Interrogate Uncleared Import Declarations controller stopped");
		}

		private void StopResetSerialNumber()
		{
			if (m_ResetSerialNumberController == null)
				return;

			Logger.Info("Stopping Reset Serial Number controller...");
			m_ResetSerialNumberController.Stop();
			m_ResetSerialNumberController = null;
			Logger.Info("Reset Serial Number controller stopped");
		}

		private void StopStandingDataDownloader()
		{
			if (m_StandingDataDownloadController == null)
				return;

			Logger.Info("Stopping standing data download controller...");
			m_StandingDataDownloadController.Stop();
			// Once the field is null, the event handler ignores any published download request
			// that arrives after the stop.
			m_StandingDataDownloadController = null;
			Logger.Info("Standing data download controller stopped");
		}

		/// <summary>
		/// The subscription service is resolved only on the first call. Any earlier subscription is
		/// removed before subscribing again, so a second OnStart without an OnStop still leaves
		/// exactly one handler bound.
		/// </summary>
		private void BindToEvents()
		{
			if (m_SubscriptionService == null)
				m_SubscriptionService = m_UnityContainer.Resolve<ISubscriptionService>();

			//make sure we are not bound to an event more than once due to
			//multiple starts without a stop.
			UnbindEvents();

			if (m_StandingDataDownloadSubscriptionToken == null)
				m_StandingDataDownloadSubscriptionToken = new SubscriptionServiceToken("downloadStandingData");

			m_SubscriptionService.Subscribe(m_StandingDataDownloadSubscriptionToken, DownloadStandingDataHandler);
		}

		private void DownloadStandingDataHandler(object sender, MessageReceivedEventArgs e)
		{
			Logger.Debug(x => x.Message("Received published event '{0}'; invoking the " +
				"standing data download controller...", e.EventOperation));

			// When the controller failed to start or has been stopped, the event is only logged
			// and nothing else happens.
			if (m_StandingDataDownloadController != null)
				m_StandingDataDownloadController.InitiateDownload();
		}

		private void UnbindEvents()
		{
			// The token is set only after BindToEvents has resolved the subscription service. A
			// non-null token therefore means the service is available, and if binding never ran
			// there is nothing to remove.
			if (m_StandingDataDownloadSubscriptionToken != null)
			{
				m_SubscriptionService.Unsubscribe(m_StandingDataDownloadSubscriptionToken);
			}
		}

		protected override void OnStop()
		{
			try
			{
				// Stops run in sequence. If any of them throws, the exception is logged and
				// rethrown, and the steps after it are skipped.
				StopStoredProcedureRunner();
				StopStandingDataDownloader();
				StopResetSerialNumber();
				StopInterrogateUnclearedImportDeclarationsController();
				UnbindEvents();
			}
			catch (Exception ex)
			{
				Logger.Error("Error in OnStop LongRunningProcessHostingService", ex);
				throw;
			}
		}
	}

	/// <summary>
	/// RunInstaller(true) lets the installation tools find this installer in the assembly and run
	/// it.
	/// </summary>
	[RunInstaller(true)]
	public class LongRunningProcessHostingServiceHostInstaller : Installer
	{
		public LongRunningProcessHostingServiceHostInstaller()
		{
			// The service runs under the built-in NetworkService account, so no user name or
			// password is given.
			var processInstaller = new ServiceProcessInstaller
			{
				Account = ServiceAccount.NetworkService,
				Password = null,
				Username = null
			};

			var serviceInstaller = new ServiceInstaller
			{
				Description = "Long running process hosting service",
				ServiceName = "asmlrphsvc",
				DisplayName = "CYRETIX Sequoia Long Running Process Hosting Service"
			};

			Installers.AddRange(new Installer[]
			    {
			        processInstaller,
			        serviceInstaller
			    });
		}
	}
}
