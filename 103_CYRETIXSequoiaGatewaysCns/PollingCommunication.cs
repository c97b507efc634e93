/*
 * Runs the mailbox check for the badges on a timer. The timer is created disarmed, and Start
 * creates the shared web client on first use and fires the timer at once. Each tick disarms the
 * timer and starts a background worker. The worker runs a new MailboxChecker over every badge with
 * ProcessChiefPrints set and relays its statuses through StatusChanged. After a run ends with a
 * true result, the timer is rearmed for PollInterval minutes, so the next poll starts that long
 * after the previous one ends.
 */
using System;
using System.ComponentModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.Constants;
using CYRETIX.Sequoia.Gateways.Cns.MailboxWebService;

namespace CYRETIX.Sequoia.Gateways.Cns
{
	internal class PollingCommunication
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(PollingCommunication));

		protected CnsGatewaySettings Configuration { get; private set; }
		protected MailBoxPortImpl WebService { get; private set; }
		public Timer PollingTimer { get; private set; }

		public event Action<CnsGatewayStatus> StatusChanged;
		protected CnsGatewayStatus Status { get; private set; }

		protected IBackgroundWorker BackgroundWorker { get; private set; }

		public PollingCommunication(CnsGatewaySettings configuration)
		{
			Configuration = configuration;

			BackgroundWorker = new WrappedBackgroundWorker();

			BackgroundWorker.DoWork += OnDoWork;
			BackgroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
			BackgroundWorker.WorkerSupportsCancellation = true;

			// Infinite due time and period leave the timer disarmed until Start.
			PollingTimer = new Timer(CheckCnsMailbox, null, Timeout.Infinite, Timeout.Infinite);
		}

		/// <summary>
		///  Starts the requesting of new message for each badge.
		/// </summary>
		public void Start()
		{
			Logger.Info("Starting up polling service...");
			if (WebService == null)
			{
				WebService = new MailBoxPortImpl();
			}

			Logger.InfoFormat("Poll interval set to {0} minute(s).", Configuration.PollInterval);
			// The period given here does not matter in practice, because CheckCnsMailbox disarms
			// the timer on entry. For example, with PollInterval 5 the first check runs at once
			// and the next one 5 minutes after the run completes.
			PollingTimer.Change(TimeSpan.Zero, TimeSpan.FromMinutes(Configuration.PollInterval));
			Logger.Info("Polling service started.");
		}

		/// <summary>
		///  Stops the requesting of new messages for each badge.
		/// </summary>
		public void Stop()
		{
			Logger.Info("Stopping polling service...");
			PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);
			Logger.Info("Polling service stopped.");

			// Cancellation is only seen between badges, so a badge check already in progress
			// finishes first.
			if (BackgroundWorker.IsBusy)
			{
				Logger.Warn("Requested cancellation of mailbox query which is currently in progress.");
				BackgroundWorker.CancelAsync();
			}
		}

		private void CheckCnsMailbox(object state)
		{
			PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);

			if (BackgroundWorker.IsBusy)
			{
				// If a run is still going, the tick is skipped and retried one interval later.
				PollingTimer.Change(TimeSpan.FromMinutes(Configuration.PollInterval), TimeSpan.FromMinutes(Configuration.PollInterval));
				return;
			}

			Logger.Debug("Kicking off mailbox interrogation process on new thread...");

			BackgroundWorker.RunWorkerAsync();
		}

		private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bool? result = e.Result as bool?;

			// A false result means the run was cancelled, so the timer is left disarmed.
			if (result == null || !result.Value)
			{
				// not interested, it was deliberately cancelled...
				return;
			}

			Logger.Debug("Interrogation process ended, restarting polling timer.");

			PollingTimer.Change(TimeSpan.FromMinutes(Configuration.PollInterval), TimeSpan.FromMinutes(Configuration.PollInterval));
		}

		private void OnDoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			if (backgroundWorker == null)
			{
				Logger.Warn("Background thread kicked off, but is nto an asynchronous operation. Something may be wrong.");
			}

			var checker = new MailboxChecker(WebService, Configuration);
			checker.StatusChanged += OnPollingCommunicationStatusChanged;

			try
			{
				foreach (BadgeConfiguration badgeConfiguration in Configuration.BadgeConfigurationCollection)
				{
					// When the sender is not a BackgroundWorker, this check is skipped and
					// cancellation is never seen.
					if (backgroundWorker != null && backgroundWorker.CancellationPending)
					{
						Logger.Debug("Background mailbox interrogation cancelled.");
						e.Result = false;
						return;
					}

					if (badgeConfiguration.ProcessChiefPrints)
					{
						checker.CheckForMessages(badgeConfiguration);
					}
				}

				e.Result = true;
			}
			catch (Exception ex)
			{
				Logger.Error("An unexpected exception occured - please see the event log for further details.", ex);
				// The result is still true so that polling is rearmed after an unexpected failure.
				e.Result = true;
			}
			finally
			{
				checker.StatusChanged -= OnPollingCommunicationStatusChanged;
			}
		}

		private void OnPollingCommunicationStatusChanged(CnsGatewayStatus gatewayStatus)
		{
			SetStatus(gatewayStatus);
		}

		private void SetStatus(CnsGatewayStatus statusToSet)
		{
			Status = statusToSet;
			if (StatusChanged != null)
			{
				StatusChanged(statusToSet);
			}
		}
	}
}
