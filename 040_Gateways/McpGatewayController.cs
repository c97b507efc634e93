/*
 * Reads gateway settings once at construction and, depending on them, creates up to two
 * communication components: a synchronous one that needs a queue name, and a polling one. The
 * constructor throws when settings cannot be read; otherwise each component is skipped with a
 * logged reason, so either property may stay null. Start and Stop forward to whichever components
 * exist. Each component's status changes are stored in the matching status property and then
 * raised again through the controller's own events, so a host can watch status without reaching
 * the internal components.
 */
using System;
using System.Configuration;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Constants;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;


namespace CYRETIX.Sequoia.Gateways.Mcp
{
    /// <summary>
    /// Provides control of the MCP gateway.
    /// This class is intended to be instantiated by another class in order
    /// Initialisation and management of various state is handled here.
    /// </summary>
    /// <remarks>
    /// In this case, the implementation is a Windows Service wrapping the 
    /// MCP gateway, but as this class is separate, replacing that with a standalone
    /// application instead is easy to achieve.
    /// </remarks>
    public class McpGatewayController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(McpGatewayController));

        /// <summary>
        /// Null when the settings ruled the synchronous path out, which is why Start and Stop test
        /// it.
        /// </summary>
        internal SynchronousCommunication SynchronousCommunication { get; private set; }

        internal PollingCommunication PollingCommunication { get; private set; }

        /// <summary>
        /// Holds the last status reported. It keeps its default until the component first raises
        /// StatusChanged, and stays at that default if the component was never built.
        /// </summary>
        public McpGatewayStatus SynchronousCommunicationStatus { get; private set; }
        public McpGatewayStatus PollingCommunicationStatus { get; private set; }
        /// <summary>
        /// Both components are built here but only started by Start, so a host can subscribe to the
        /// status events in between.
        /// </summary>
        public McpGatewayController()
        {
            var settings = new McpGatewaySettings();
            if (!settings.ReadSettings())
            {
                Logger.Error("Gateway configuration settings not found");
                throw new ConfigurationErrorsException("Gateway configuration settings not found");
            }

            GetSynchronousCommunicationController(settings);
            GetPollingCommunicationController(settings);
        }

        /// <summary>
        /// If neither component was built, Start only logs. Stop behaves the same way.
        /// </summary>
        public void Start()
        {
            Logger.Info("Start Requested");
            if (SynchronousCommunication != null) SynchronousCommunication.Start();
            if (PollingCommunication != null) PollingCommunication.Start();
        }

        public void Stop()
        {
            Logger.Debug("Stop Requested");
            if (SynchronousCommunication != null) SynchronousCommunication.Stop();
            if (PollingCommunication != null) PollingCommunication.Stop();
        }

        private void GetPollingCommunicationController(McpGatewaySettings settings)
        {
            // A PollInterval below 1, for example 0, disables polling whatever the badges say.
            if (settings.PollInterval < 1)
            {
                Logger.Warn("Poll interval not configured - gateway will not check the mailbox.");
                return;
            }

            // Polling is built only when at least one badge has ProcessChiefPrints set. An empty
            // badge collection also leads to the warning below.
            if (settings.BadgeConfigurationCollection.Any(badgeSettings => badgeSettings.ProcessChiefPrints))
            {
                PollingCommunication = new PollingCommunication(settings);
                // Subscribed before Start runs, so status raised once polling starts reaches the
                // controller.
                PollingCommunication.StatusChanged += OnPollingCommunicationStatusChanged;
            }
            else
            {
                Logger.Warn("No badges have been configured for polling.");
            }
        }

        /// <summary>
        /// Needs a non-empty queue name and at least one badge of any kind. Unlike polling, the
        /// ProcessChiefPrints flag is not checked here.
        /// </summary>
        private void GetSynchronousCommunicationController(McpGatewaySettings settings)
        {
            if (string.IsNullOrEmpty(settings.OrchestrationEngineQueueName))
            {
                Logger.Error(
                    "Message queue not defined in configuration - unable to receive any messages.");
                return;
            }

            if (settings.BadgeConfigurationCollection.Count == 0)
            {
                Logger.Error("No badge codes configured for gateway.");
                return;
            }

            SynchronousCommunication = new SynchronousCommunication(settings);
            SynchronousCommunication.StatusChanged += OnSynchronousCommunicationStatusChanged;
        }

        private void OnPollingCommunicationStatusChanged(McpGatewayStatus gatewayStatus)
        {
            // Stores the status before notifying listeners, so a handler that reads
            // PollingCommunicationStatus sees the new value.
            PollingCommunicationStatus = gatewayStatus;
            if (PollingCommunicationStatusChanged != null) PollingCommunicationStatusChanged(gatewayStatus);
        }

        private void OnSynchronousCommunicationStatusChanged(McpGatewayStatus gatewayStatus)
        {
            SynchronousCommunicationStatus = gatewayStatus;
            if (SynchronousCommunicationStatusChanged != null) SynchronousCommunicationStatusChanged(gatewayStatus);
        }

        /// <summary>
        /// Raised after the matching status property is updated. A component that was never built
        /// never raises it.
        /// </summary>
        public event Action<McpGatewayStatus> PollingCommunicationStatusChanged;
        public event Action<McpGatewayStatus> SynchronousCommunicationStatusChanged;
    }
}
