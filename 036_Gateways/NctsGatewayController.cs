/*
 * Builds and runs the gateway's two inbound paths from one settings read: a queue listener and a
 * timed polling process. Each worker is created only when its required settings are present. The
 * constructor throws ConfigurationErrorsException when the settings cannot be read, so every
 * constructed instance holds settings, though either worker may be null. Start and Stop forward to
 * whichever workers exist, listener first and poller second. Status changes from each worker are
 * stored in the matching status property and then re-raised through the matching public event, so
 * callers subscribe here rather than to the workers.
 */
namespace CYRETIX.Sequoia.Gateways.Ncts {
    using System;
    using System.Configuration;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Text;

    using CYRETIX.Common.Logging;

    using CYRETIX.Sequoia.Gateways.Ncts.Common;
    using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
    using CYRETIX.Sequoia.Gateways.Ncts.NctsWeb;
   

    /// <summary>
    /// Use it by constructing, subscribing to the two status events, then calling Start and later
    /// Stop. A handler attached after Start misses any status change raised before it was attached.
    /// </summary>
    public class NctsGatewayController
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(NctsGatewayController));

        /// <summary>
        /// The m_ configuration
        /// </summary>
        private readonly NctsGatewaySettings m_Configuration;
        /// <summary>
        /// Gets or sets the queue listener.
        /// </summary>
        /// <value>The queue listener.</value>
        protected ListeningController QueueListener { get; set; }

        /// <summary>
        /// Gets or sets the polling process.
        /// </summary>
        /// <value>The polling process.</value>
        protected PollingProcessController PollingProcess { get; set; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <value>The status.</value>
        public Common.Constants.NctsGatewayStatus ListeningCommunicationStatus { get; private set; }
        /// <summary>
        /// Holds the last status relayed from the polling process. It keeps the enum's default
        /// value until the first change arrives, and keeps it for good if no polling process was
        /// built.
        /// </summary>
        public Common.Constants.NctsGatewayStatus PollingCommunicationStatus { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsGatewayController"/> class.
        /// </summary>
        /// <exception cref="System.Configuration.ConfigurationErrorsException"></exception>
        public NctsGatewayController()
        {
            // Settings are read once, here. A false result from ReadSettings stops construction,
            // so callers never receive an instance without settings.
            var config = new NctsGatewaySettings();
            if (!config.ReadSettings())
            {
                // Logged before the throw, so the cause is in the log whatever the caller does
                // with the exception.
                Logger.Error("Gateway configuration settings not found");
                throw new ConfigurationErrorsException("Gateway configuration settings not found");
            }
            
            // Kept for the life of the instance. Both builders below receive the same object, so
            // this controller and both workers share one settings instance.
            this.m_Configuration = config;

            // Neither builder throws on missing settings. Each logs an error and leaves its
            // property null, so construction succeeds with zero, one or two workers.
            this.GetListeningCommunicationController(config);
            // Runs after the listener builder, so when settings are missing the listener's error
            // appears in the log before the poller's.
            this.GetPollingCommunicationController(config);
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            Logger.Info("Start Requested");

            // Null here means the listener was not built at construction. Start then skips it
            // without a further log, leaving only the earlier error as a trace.
            if (this.QueueListener != null)
            {
                this.QueueListener.Start();
            }

            // If both workers are null, Start writes its log line and does nothing else.
            if (this.PollingProcess != null)
            {
                this.PollingProcess.Start();
            }
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            // This is logged at Debug while Start logs at Info, so a log filtered to Info shows
            // the start request but not the stop request.
            Logger.Debug("Stop Requested");

            // Same null guards and order as Start. Calling Stop again forwards the call again to
            // each built worker.
            if (this.QueueListener != null)
            {
                this.QueueListener.Stop();
            }

            if (this.PollingProcess != null)
            {
                this.PollingProcess.Stop();
            }
        }

        /// <summary>
        /// Logs the user settings.
        /// </summary>
        private void LogUserSettings()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("(Debug) Full Configuration ---");
            stringBuilder.AppendFormat("Webservice URI: {0}{1}", this.m_Configuration.ChiefEdiWebServiceUri,
                                       Environment.NewLine);
            stringBuilder.AppendFormat("Inbound Queue: {0}{1}", this.m_Configuration.OrchestrationEngineQueueName,
                                       Environment.NewLine);
            stringBuilder.AppendFormat("Poll Interval: {0}{1}", this.m_Configuration.PollInterval, Environment.NewLine);
            stringBuilder.AppendFormat("Proxy port: {0}{1}", this.m_Configuration.ProxyPort, Environment.NewLine);
            stringBuilder.AppendFormat("Proxy Server: {0}{1}", this.m_Configuration.ProxyServer, Environment.NewLine);
            stringBuilder.AppendFormat("Proxy login name: {0}{1}", this.m_Configuration.ProxyLoginName,
                                       Environment.NewLine);
            stringBuilder.AppendFormat("Proxy login password: {0}{1}", "********",
                                       Environment.NewLine);
            stringBuilder.AppendFormat("Use proxy?: {0}{1}", this.m_Configuration.UseProxy, Environment.NewLine);
            foreach (BadgeConfiguration badgeConfiguration in this.m_Configuration.BadgeConfigurationCollection)
            {
                stringBuilder.AppendLine("----------------------------------");
                stringBuilder.AppendFormat("Badge Code: {0}{1}", badgeConfiguration.BadgeCode, Environment.NewLine);
                stringBuilder.AppendFormat("TID: {0}{1}", badgeConfiguration.TradersIdentifier, Environment.NewLine);
                stringBuilder.AppendFormat("Company Name: {0}{1}", badgeConfiguration.CompanyName, Environment.NewLine);
                stringBuilder.AppendFormat("Login Name: {0}{1}", badgeConfiguration.LoginName, Environment.NewLine);
                stringBuilder.AppendFormat("Login Password: {0}{1}", "********", Environment.NewLine);
                stringBuilder.AppendFormat("Response queue name: {0}{1}", badgeConfiguration.ResponseMessageQueueName,
                                           Environment.NewLine);
            }
            stringBuilder.AppendLine("----------------------------------");
            Logger.Debug(stringBuilder.ToString());
        }

        /// <summary>
        /// Gets the listening communication controller.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <remarks>Queue listening</remarks>
        private void GetListeningCommunicationController(NctsGatewaySettings settings) {
            // Checked first: a null or empty queue name disables the listener even when badges are
            // configured, and only this error is logged in that case.
            if (string.IsNullOrEmpty(settings.OrchestrationEngineQueueName)) {
                Logger.Error("Message queue not defined in configuration - unable to receive any messages.");
                return;
            }

            // With a queue name but no badge entries the listener is also skipped. The polling
            // builder makes its own badge check independently.
            if (settings.BadgeConfigurationCollection.Count == 0) {
                Logger.Error("No badge codes configured for gateway.");
                return;
            }

            this.QueueListener = new ListeningController(settings);
            // Routes every listener status change through this controller's handler, which updates
            // ListeningCommunicationStatus and re-raises it.
            this.QueueListener.StatusChanged += OnListeningCommunicationStatusChanged;
        }

        /// <summary>
        /// Called when [listening communication status changed].
        /// </summary>
        /// <param name="gatewayStatus">The gateway status.</param>
        private void OnListeningCommunicationStatusChanged(Common.Constants.NctsGatewayStatus gatewayStatus)
        {
            // Stored before the event is raised, so a subscriber that reads
            // ListeningCommunicationStatus inside its handler sees the value it was passed.
            this.ListeningCommunicationStatus = gatewayStatus;
            // Without subscribers the event is null, and invoking it would throw
            // NullReferenceException.
            if (this.ListeningCommunicationStatusChanged != null)
            {
                this.ListeningCommunicationStatusChanged(gatewayStatus);
            }
        }

        /// <summary>
        /// Gets the polling communication controller.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <remarks>Mailbox polling</remarks>
        private void GetPollingCommunicationController(NctsGatewaySettings settings)
        {
            // PollingProcessController turns PollInterval into minutes with TimeSpan.FromMinutes.
            // A value of 0 or below disables polling here, while 1 polls once a minute.
            if (settings.PollInterval < 1)
            {
                Logger.Error("Poll interval not configured - gateway will not poll for messages.");
                return;
            }

            // The interval is checked before badges. With an interval below 1 and no badges, only
            // the interval error is logged.
            if (settings.BadgeConfigurationCollection.Count > 0)
            {
                this.PollingProcess = new PollingProcessController(settings);
                this.PollingProcess.StatusChanged += OnPollingCommunicationStatusChanged;
                // Returning here means the error below is reached only with a valid interval and
                // zero badges.
                return;
            }

            Logger.Error("No badges have been configured for polling.");
        }

        /// <summary>
        /// Called when [polling communication status changed].
        /// </summary>
        /// <param name="gatewayStatus">The gateway status.</param>
        private void OnPollingCommunicationStatusChanged(Common.Constants.NctsGatewayStatus gatewayStatus)
        {
            // Same store-then-raise order as the listening handler, so handlers reading
            // PollingCommunicationStatus see the new value.
            this.PollingCommunicationStatus = gatewayStatus;
            if (this.PollingCommunicationStatusChanged != null)
            {
                this.PollingCommunicationStatusChanged(gatewayStatus);
            }
        }

        /// <summary>
        /// Occurs when [polling communication status changed].
        /// </summary>
        public event Action<Common.Constants.NctsGatewayStatus> PollingCommunicationStatusChanged;

        /// <summary>
        /// Occurs when [listening communication status changed].
        /// </summary>
        public event Action<Common.Constants.NctsGatewayStatus> ListeningCommunicationStatusChanged;
    }
}
