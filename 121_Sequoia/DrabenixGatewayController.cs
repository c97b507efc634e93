/*
 * Builds a gateway from configuration. The constructor limits the process-wide TLS protocols to
 * 1.1 and 1.2, loads the gateway settings and throws if they cannot be read. It then tries to
 * build a polling process and a queue listener from those same settings. Each component is
 * optional: a missing poll interval, queue name or badge list, or an exception while building it,
 * is logged and leaves that component null, and construction still succeeds. Start and Stop
 * forward to whichever components exist, and each component's status changes are cached in a
 * public property and then re-raised through the controller's own events.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.Constants;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;

namespace CYRETIX.Sequoia.Gateways.Drabenix
{
    /// <summary>
    /// Drabenix Gateway Controller
    /// </summary>
    public class DrabenixGatewayController
    {
        /// <summary>
        /// One logger is shared by all instances; the reflected declaring type makes log entries
        /// carry this class's name.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Properties

        /// <summary>
        /// Gets the queue listener.
        /// </summary>
        protected IQueueListener QueueListener { get; private set; }

        /// <summary>
        /// Gets the polling process.
        /// </summary>
        protected IPollingProcess PollingProcess { get; private set; }

        /// <summary>
        /// Gets the gateway configuration.
        /// </summary>
        protected IGatewaySettings GatewaySettings { get; private set; }

        /// <summary>
        /// Gets the queue listener status.
        /// </summary>
        public DrabenixGatewayStatus ListeningCommunicationStatus { get; private set; }

        /// <summary>
        /// Gets the polling communication status.
        /// </summary>
        public DrabenixGatewayStatus PollingCommunicationStatus { get; private set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initialises a new instance of the <see cref="DrabenixGatewayController"/> class.
        /// </summary>
        /// <exception cref="ConfigurationErrorsException">If the configuration of the gateway was not set</exception>
        public DrabenixGatewayController()
        {
            // Setup SSL for the ftp calls.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            // Settings must be assigned and read before the two helper calls below, because both
            // read PollInterval, the queue name and the badge collection from this object.
            GatewaySettings = new DrabenixGatewaySettings();
            // A failed read is the only setup failure that aborts construction; problems in the
            // polling or queue setup are only logged.
            if (!GatewaySettings.ReadSettings())
            {
                Logger.Error("Gateway configuration settings not found");
                throw new ConfigurationErrorsException("Gateway configuration settings not found");
            }
            GetPollingProcess();
            GetQueueProcess();            
        }

        #endregion Constructor

        #region Helper Methods

        /// <summary>
        /// Gets the polling process.
        /// </summary>
        private void GetPollingProcess()
        {
            // Any value below 1, for example 0 or -5, skips polling entirely, so PollingProcess
            // stays null and Start and Stop ignore it.
            if (GatewaySettings.PollInterval < 1)
            {
                Logger.Error("Poll interval not configured - gateway will not poll for messages.");
                return;
            }

            // A valid interval is not enough on its own; at least one badge configuration is also
            // required before a polling process is created.
            if (GatewaySettings.BadgeConfigurationCollection.Count > 0)
            {
                // Initialise the polling process
                try
                {
                    // If the constructor throws, the assignment never happens, so PollingProcess
                    // remains null and the exception is only logged.
                    PollingProcess = new PollingProcess(GatewaySettings);
                    PollingProcess.StatusChanged += OnPollingCommunicationStatusChanged;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
            else
            {
                Logger.Error("No badges have been configured for polling.");
            }
        }

        /// <summary>
        /// Raises the <see cref="PollingCommunicationStatusChanged"/> event.
        /// </summary>
        /// <param name="gatewayStatus">The new gateway status.</param>
        private void OnPollingCommunicationStatusChanged(DrabenixGatewayStatus gatewayStatus)
        {
            // The cached status is updated before subscribers are notified, so a handler that
            // reads PollingCommunicationStatus sees the new value.
            PollingCommunicationStatus = gatewayStatus;
            // The event field is null when nobody has subscribed, so invoking it without this
            // check would throw a NullReferenceException.
            if (PollingCommunicationStatusChanged != null)
            {
                PollingCommunicationStatusChanged.Invoke(gatewayStatus);
            }
        }

        /// <summary>
        /// Gets the queue process.
        /// </summary>
        private void GetQueueProcess()
        {
            // A null or empty queue name means no listener is built and QueueListener stays null.
            if (string.IsNullOrEmpty(GatewaySettings.OrchestrationEngineQueueName))
            {
                Logger.Error("Message queue not defined in configuration - unable to receive any messages.");
                return;
            }

            // Like polling, listening requires at least one badge configuration. Both checks use
            // the same collection, so an empty one disables both components.
            if (GatewaySettings.BadgeConfigurationCollection.Count == 0)
            {
                Logger.Error("No badge codes configured for gateway.");
                return;
            }
            
            try
            {
                // A constructor exception leaves QueueListener null and unsubscribed, and the
                // controller carries on without a listener.
                QueueListener = new QueueListener(GatewaySettings);
                QueueListener.StatusChanged += OnListeningCommunicationStatusChanged;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Raises the <see cref="ListeningCommunicationStatusChanged"/> event.
        /// </summary>
        /// <param name="gatewayStatus">The new gateway status.</param>
        private void OnListeningCommunicationStatusChanged(DrabenixGatewayStatus gatewayStatus)
        {
            // As with polling, the property is set first so that handlers invoked below can read
            // the current listening status from the controller.
            ListeningCommunicationStatus = gatewayStatus;
            if (ListeningCommunicationStatusChanged != null)
            {
                ListeningCommunicationStatusChanged.Invoke(gatewayStatus);
            }
        }

        /// <summary>
        /// Logs the user settings, specifically for troubleshooting purposes.
        /// </summary>
        private void LogUserSettings()
        {
            // Writes the gateway-wide settings followed by one dashed block per badge, all into a
            // single string. Password fields always print a fixed mask rather than the configured
            // value.
            var settingsBuilder = new StringBuilder();
            settingsBuilder.AppendLine("(Debug) Full Configuration ---");
            settingsBuilder.AppendFormat("Inbound Queue: {0}{1}", GatewaySettings.OrchestrationEngineQueueName, Environment.NewLine);
            settingsBuilder.AppendFormat("Poll Interval: {0}{1}", GatewaySettings.PollInterval, Environment.NewLine);
            settingsBuilder.AppendFormat("Proxy port: {0}{1}", GatewaySettings.ProxyPort, Environment.NewLine);
            settingsBuilder.AppendFormat("Proxy Server: {0}{1}", GatewaySettings.ProxyServer, Environment.NewLine);
            settingsBuilder.AppendFormat("Proxy login name: {0}{1}", GatewaySettings.ProxyLoginName, Environment.NewLine);
            settingsBuilder.AppendFormat("Proxy login password: {0}{1}", "********", Environment.NewLine);
            settingsBuilder.AppendFormat("Use proxy?: {0}{1}", GatewaySettings.UseProxy, Environment.NewLine);

            // With an empty badge collection, only the header, the gateway lines and the closing
            // dashed line are written.
            foreach (var badgeConfiguration in GatewaySettings.BadgeConfigurationCollection)
            {
                settingsBuilder.AppendLine("----------------------------------");
                settingsBuilder.AppendFormat("Badge Code: {0}{1}", badgeConfiguration.ChiefRole, Environment.NewLine);
                settingsBuilder.AppendFormat("Company Name: {0}{1}", badgeConfiguration.CompanyName, Environment.NewLine);
                settingsBuilder.AppendFormat("FTP Login Name: {0}{1}", badgeConfiguration.LoginName, Environment.NewLine);
                settingsBuilder.AppendFormat("Login Password: {0}{1}", "********", Environment.NewLine);
                settingsBuilder.AppendFormat("Inbound FTP Server URI: {0}{1}", badgeConfiguration.InboundFtpServiceUriName, Environment.NewLine);
                settingsBuilder.AppendFormat("Outbound FTP Server URI: {0}{1}", badgeConfiguration.OutboundFtpServiceUriName, Environment.NewLine);
                settingsBuilder.AppendFormat("Response queue name: {0}{1}", badgeConfiguration.ResponseMessageQueueName, Environment.NewLine);
            }
            settingsBuilder.AppendLine("----------------------------------");

            // The whole report goes out as a single Info entry, so its lines stay together in the
            // log.
            Logger.Info(settingsBuilder.ToString());
        }
        #endregion Helper Methods

        #region Controls
        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            // The listener is started before the polling process. A component whose setup was
            // skipped or failed is null and is silently passed over.
            Logger.Info("Start Requested");

            // Start the queue listener
            if (QueueListener != null)
            {
                QueueListener.Start();
            }

            // Start the polling process
            if (PollingProcess != null)
            {
                PollingProcess.Start();
            }
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            // Stop logs at Debug level while Start logs at Info, so a stop request may not appear
            // under a configuration that logs only Info and above.
            Logger.Debug("Stop Requested");

            if (QueueListener != null)
            {
                QueueListener.Stop();
            }

            // Stop the polling process
            if (PollingProcess != null)
            {
                PollingProcess.Stop();
            }
        }
        #endregion Controls

        #region Events

        /// <summary>
        /// The polling communication status changed event.
        /// </summary>
        public event Action<DrabenixGatewayStatus> PollingCommunicationStatusChanged;

        /// <summary>
        /// The client communication status changed event.
        /// </summary>
        public event Action<DrabenixGatewayStatus> ListeningCommunicationStatusChanged;

        #endregion Events
    }
}
