using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.Constants;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;

namespace CYRETIX.Sequoia.Gateways.Drabenix
{
    /// <summary>
    /// Drabenix polling process class.
    /// </summary>
    public class PollingProcess : IPollingProcess
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Properties
        /// <summary>
        /// Asynchronous worker used to kick off mailbox queries on a separate thread.
        /// </summary>
        protected WrappedBackgroundWorker BackgroundWorker { get; private set; }

        /// <summary>
        /// Gets the gateway configuration.
        /// </summary>
        protected IGatewaySettings GatewayConfiguration { get; private set; }

        /// <summary>
        /// Current status of the gateway.
        /// </summary>
        protected DrabenixGatewayStatus Status { get; private set; }

        /// <summary>
        /// Gets the polling timer.
        /// </summary>
        protected Timer PollingTimer { get; private set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initialises a new instance of the <see cref="PollingProcess" /> class.
        /// </summary>
        public PollingProcess(IGatewaySettings gatewaySettings)
        {
            GatewayConfiguration = gatewaySettings;

            BackgroundWorker = new WrappedBackgroundWorker();
            BackgroundWorker.DoWork += OnDoWork;
            BackgroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
            BackgroundWorker.WorkerSupportsCancellation = true;

            PollingTimer = new Timer(CheckMailbox, null, Timeout.Infinite, Timeout.Infinite);
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// The StatusChanged event is used by the Mediator to subscribe to status changes in
        /// the polling process, and respond to those status changes.
        /// </summary>
        public event Action<DrabenixGatewayStatus> StatusChanged;

        #endregion Events

        #region Delegate Handlers

        /// <summary>
        /// Called when [run worker completed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled
            if (e.Result is bool && !(bool)e.Result)
            {
                return;
            }

            // Complete
            Logger.Debug("Interrogation process ended, restarting polling timer.");

            // Restart the timer.
            PollingTimer.Change(TimeSpan.FromMinutes(GatewayConfiguration.PollInterval), TimeSpan.FromMinutes(GatewayConfiguration.PollInterval));
        }
        /// <summary>
        /// Called when [do work].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
// ReSharper disable once SuspiciousTypeConversion.Global
            var worker = sender as BackgroundWorker;
            if (worker == null)
            {
                Logger.Warn("Background thread kicked off, but is nto an asynchronous operation. Something may be wrong.");
            }

            // Check each badge code: we do so within the same AppDomain
            // so that connections remain open between badge codes.
            var mailboxChecker = new MailboxChecker(GatewayConfiguration);
            mailboxChecker.StatusChanged += OnPollingCommunicationStatusChanged;

            try
            {
                foreach (var badgeConfiguration in GatewayConfiguration.BadgeConfigurationCollection)
                {
                    if (worker != null && worker.CancellationPending)
                    {
                        Logger.Debug("Background mailbox interrogation cancelled.");
                        e.Result = false;
                        return;
                    }
                    mailboxChecker.CheckForMessages(badgeConfiguration);
                }

                e.Result = true;
            }
            catch (Exception ex)
            {
                Logger.Error("An unexpected exception occured - please see the event log for further details.", ex);
            }
            finally
            {
                mailboxChecker.StatusChanged -= OnPollingCommunicationStatusChanged;
            }
        }
        /// <summary>
        /// Called when [polling communication status changed].
        /// </summary>
        /// <param name="gatewayStatus">The gateway status.</param>
        private void OnPollingCommunicationStatusChanged(DrabenixGatewayStatus gatewayStatus)
        {
            SetStatus(gatewayStatus);
        }

        #endregion Delegate Handlers

        #region Helper Methods
        /// <summary>
        /// Actions the gateway command.
        /// </summary>
        /// <param name="statusToSet">The gateway status.</param>
        private void SetStatus(DrabenixGatewayStatus statusToSet)
        {
            Status = statusToSet;
            if (StatusChanged != null)
            {
                StatusChanged.Invoke(statusToSet);
            }
        }

        /// <summary>
        /// Gets invoked when timer expires to start interrogation process.
        /// </summary>
        /// <remarks>Does so asynchronously, on a separate thread.</remarks>
        private void CheckMailbox(Object state)
        {
            // Disable the timer.
            PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);

            Logger.Debug("Kicking off mailbox interrogation process on new thread...");
            BackgroundWorker.RunWorkerAsync();
        }
        #endregion Helper Methods

        #region Controls

        /// <summary>
        /// Used to initialise the polling process.
        /// </summary>
        public void Start()
        {
            Logger.Info("Starting up polling service...");
            
            Logger.DebugFormat("Poll interval set to {0} minute(s).", GatewayConfiguration.PollInterval);
            PollingTimer.Change(TimeSpan.Zero, TimeSpan.FromMinutes(GatewayConfiguration.PollInterval));

            Logger.Info("Polling service started.");
        }

        /// <summary>
        /// Used to stop the polling process.
        /// </summary>
        public void Stop()
        {
            Logger.Info("Stopping polling service...");

            // Stop the timer.
            PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);

            Logger.Info("Polling service stopped.");

            // Poll the background worker to see if it's currently querying the mailbox.
            if (BackgroundWorker.IsBusy)
            {
                Logger.Warn("Requested cancellation of mailbox query which is currently in progress.");
                BackgroundWorker.CancelAsync();
            }
        }

        #endregion Controls
    }
}
