/*
 * Runs the MCP mailbox check on a timer. Each tick starts a background worker that walks the
 * configured badges and hands those marked ProcessChiefPrints to a fresh MailboxChecker, whose
 * status changes are passed on through this class's StatusChanged. The timer is stopped while a
 * check runs and re-armed when the worker completes, so each interval counts from the end of the
 * previous run. Start must be called first, because it arms the timer and creates the shared web
 * service client. Stop halts the timer and asks a running check to cancel between badges.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp
{
    using System;
    using System.ComponentModel;
    using System.Threading;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;
    using CYRETIX.Sequoia.Gateways.Mcp.ChiefEdiWebService;
    using CYRETIX.Sequoia.Gateways.Mcp.Common.Constants;

    internal class PollingCommunication
    {
        #region Private Properties
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(PollingCommunication));

        protected McpGatewaySettings Configuration
        {
            get;
            private set;
        }

        protected ChiefEDI WebService
        {
            get;
            private set;
        }

        #endregion

        #region Constructor

        public PollingCommunication(McpGatewaySettings configuration)
        {
            Configuration = configuration;

            //Setup polling timer.
            BackgroundWorker = new WrappedBackgroundWorker();
            BackgroundWorker.DoWork += this.OnDoWork;
            BackgroundWorker.RunWorkerCompleted += this.OnRunWorkerCompleted;            

            BackgroundWorker.WorkerSupportsCancellation = true;

            // Created disabled, with infinite due time and period; Start arms it.
            PollingTimer = new Timer(this.CheckMcpMailbox, null, Timeout.Infinite, Timeout.Infinite);
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            Logger.Info("Starting up polling service...");

            // Auto-redirect is off, so a redirect reaches MailboxChecker as a WebException, and
            // only same-host targets are followed there. This client is handed to every
            // MailboxChecker created later.
            WebService = new ChiefEDI { AllowAutoRedirect = false };

            Logger.DebugFormat("Poll interval set to {0} minute(s).", Configuration.PollInterval);

            // The first tick fires at once, then the interval is PollInterval minutes. Example:
            // with PollInterval 5, a check runs now and the next one starts five minutes after
            // that run ends, because each tick stops the timer.
            PollingTimer.Change(TimeSpan.Zero, TimeSpan.FromMinutes(Configuration.PollInterval));

            Logger.Info("Polling service started.");
        }

        public void Stop()
        {            
            Logger.Info("Stopping polling service...");

            // Stop timer.
           PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);

            Logger.Info("Polling service stopped.");

            // Cancellation is cooperative: OnDoWork checks for it only before each badge, so a
            // badge already being checked runs to completion.
            if (BackgroundWorker.IsBusy)
            {
                Logger.Warn("Requested cancellation of mailbox query which is currently in progress.");
                BackgroundWorker.CancelAsync();
            }
        }

        #endregion

        #region Private Methods

        private void CheckMcpMailbox(object state)
        {
            // Stop timer and we will restart it after shredding has completed.
            PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);

            // While a previous run is still busy, this tick is skipped and the timer is re-armed
            // for another full interval.
            if (BackgroundWorker.IsBusy)
            {
                PollingTimer.Change(TimeSpan.FromMinutes(Configuration.PollInterval), TimeSpan.FromMinutes(Configuration.PollInterval));
                return;
            }

            Logger.Debug("Kicking off mailbox interrogation process on new thread...");

            // a much better units of work for this would be one badge.
            BackgroundWorker.RunWorkerAsync();
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A Result of false marks a cancelled run and leaves the timer stopped. A Result of
            // true re-arms it, and so does a non-bool Result, as after a caught exception.
            if (!(e.Result is bool) || (bool)e.Result)
            {
                Logger.Debug("Interrogation process ended, restarting polling timer.");

                // Mailbox may have been cancelled - only restart if it wasn't.
                PollingTimer.Change(TimeSpan.FromMinutes(Configuration.PollInterval), TimeSpan.FromMinutes(Configuration.PollInterval));
            }
        }

        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            // If the sender is not a BackgroundWorker, cancellation cannot be checked and every
            // badge is processed.
            BackgroundWorker check = sender as BackgroundWorker;
            if (check == null)
            {
                Logger.Warn("Background thread kicked off, but is nto an asynchronous operation. Something may be wrong.");
            }
            
            // Each run gets a new checker built on the shared client, so a redirect followed
            // during one run applies only to the later badges of that run.
            IMailboxChecker mailboxChecker = new MailboxChecker(WebService, Configuration);
            
            mailboxChecker.StatusChanged += this.OnPollingCommunicationStatusChanged;

            try
            {
                // For each badge configured, process Chief Prints
                foreach (var badgeConfiguration in Configuration.BadgeConfigurationCollection)
                {
                    if (check != null && check.CancellationPending)
                    {
                        Logger.Debug("Background mailbox interrogation cancelled.");
                        // False tells OnRunWorkerCompleted not to restart the timer.
                        e.Result = false;
                        return;
                    }

                    if (badgeConfiguration.ProcessChiefPrints)
                    {
                        // There may be multiple chief prints waiting at mailbox for the one badge - we will process each one.
                        mailboxChecker.CheckForMessages(badgeConfiguration);
                    }
                }

                e.Result = true;
            }
            catch (Exception ex)
            {
                // The exception skips the remaining badges of this run. Result stays unset, so the
                // timer is still re-armed.
                Logger.Error("An unexpected exception occured - please see the event log for further details.", ex);
            }
            finally
            {
                // Detaches the forwarding handler from the checker built for this run.
                mailboxChecker.StatusChanged -= this.OnPollingCommunicationStatusChanged;
            }
        }

        #endregion

        #region Event Handlers

        private void OnPollingCommunicationStatusChanged(McpGatewayStatus gatewayStatus)
        {
            this.SetStatus(gatewayStatus);
        }

        #endregion
        #region Events And Handlers

        public event Action<McpGatewayStatus> StatusChanged;

        /// <summary>
        /// Runs on the background worker's thread, because it is reached only through the checker's
        /// status events during OnDoWork.
        /// </summary>
        private void SetStatus(McpGatewayStatus statusToSet)
        {
            this.Status = statusToSet;

            if (this.StatusChanged != null)
            {
                this.StatusChanged(statusToSet);
            }
        }

        #endregion
        public System.Threading.Timer PollingTimer { get; private set; }

        protected McpGatewayStatus Status { get; private set; }

        protected IBackgroundWorker BackgroundWorker { get; private set; }
    }
}
