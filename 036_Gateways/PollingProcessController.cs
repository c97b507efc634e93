namespace CYRETIX.Sequoia.Gateways.Ncts
{
    using System;
    using System.ComponentModel;
    using System.Threading;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Gateways.Ncts.Common;
    using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
    using CYRETIX.Sequoia.Gateways.Ncts.NctsWeb;

    /// <summary>
    /// Manages the polling and communication with the MRN web gateway functionality.
    /// </summary>
    public class PollingProcessController
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(PollingProcessController));

        /// <summary>
        /// Gets the gateway configuration.
        /// </summary>
        protected NctsGatewaySettings GatewayConfiguration { get; private set; }

        /// <summary>
        /// Gets the web service.
        /// </summary>
        protected nctsPortClient WebService { get; private set; }

        /// <summary>
        /// Gets the polling timer.
        /// </summary>
        public Timer PollingTimer { get; private set; }

        /// <summary>
        /// Gets the background worker.
        /// </summary>
        protected IBackgroundWorker BackgroundWorker { get; private set; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        protected Common.Constants.NctsGatewayStatus Status { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PollingProcessController"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public PollingProcessController(NctsGatewaySettings configuration)
        {
            this.GatewayConfiguration = configuration;
            this.BackgroundWorker = new WrappedBackgroundWorker();
            this.BackgroundWorker.DoWork += OnDoWork;
            this.BackgroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
            this.BackgroundWorker.WorkerSupportsCancellation = true;
            this.PollingTimer = new Timer(this.CheckNctsMailbox, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Occurs when [status changed].
        /// </summary>
        public event Action<Common.Constants.NctsGatewayStatus> StatusChanged;

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            Logger.Info("Starting up polling service...");

            if (this.WebService == null)
            {
                this.WebService = new nctsPortClient();
            }

            Logger.DebugFormat("Poll interval set to {0} minute(s).", this.GatewayConfiguration.PollInterval);
            this.PollingTimer.Change(TimeSpan.Zero, TimeSpan.FromMinutes(this.GatewayConfiguration.PollInterval));
            Logger.Info("Polling service started.");
        }

        /// <summary>
        /// Polling callback to query mailboxes.
        /// </summary>
        /// <param name="state">The state.</param>
        private void CheckNctsMailbox(object state)
        {
            // Disable the timer.
            this.PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);

            Logger.Debug("Kicking off mailbox interrogation process on new thread...");
            //enable the bg worker
            this.BackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Called when [polling background process is complete].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!(e.Result is bool) || !(bool)e.Result) return; //no restart

            Logger.Debug("Interrogation process ended, restarting polling timer.");

            // Re-enable the timer.
            this.PollingTimer.Change(TimeSpan.FromMinutes(this.GatewayConfiguration.PollInterval), TimeSpan.FromMinutes(this.GatewayConfiguration.PollInterval));
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            Logger.Info("Stopping polling service...");
            this.PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);
            Logger.Info("Polling service stopped.");

            if (this.BackgroundWorker.IsBusy)
            {
                Logger.Warn("Requested cancellation of mailbox query which is currently in progress.");
                this.BackgroundWorker.CancelAsync();
            }
        }
        
        /// <summary>
        /// Called when [do work].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            if (worker == null)
            {
                Logger.Warn("Background thread kicked off, but is not an asynchronous operation. Something may be wrong.");
            }

            var checker = new MailboxChecker(this.WebService, this.GatewayConfiguration);
            checker.StatusChanged += OnPollingCommunicationStatusChanged;

            try {
                foreach (BadgeConfiguration badEntry in GatewayConfiguration.BadgeConfigurationCollection) {
                    if (worker != null) {
                        if (worker.CancellationPending) {
                            Logger.Debug("Background mailbox interrogation cancelled.");
                            e.Result = false;
                            return;
                        }
                    }
                    checker.CheckForMessages(badEntry);

                }
                e.Result = true;
            } catch (Exception ex) {
                Logger.Error("An unexpected exception occured - please see the event log for further details.", ex);
                e.Result = worker == null || !worker.CancellationPending;
            } finally {
                checker.StatusChanged -= OnPollingCommunicationStatusChanged;
            }
        }

        /// <summary>
        /// Called when [polling communication status changed].
        /// </summary>
        /// <param name="gatewayStatus">The gateway status.</param>
        private void OnPollingCommunicationStatusChanged(Common.Constants.NctsGatewayStatus gatewayStatus)
        {
            this.SetStatus(gatewayStatus);
        }

        /// <summary>
        /// Sets the status.
        /// </summary>
        /// <param name="statusToSet">The status to set.</param>
        private void SetStatus(Common.Constants.NctsGatewayStatus statusToSet)
        {
            this.Status = statusToSet;
            if (this.StatusChanged != null)
            {
                this.StatusChanged(statusToSet);
            }
        }
    }
}
