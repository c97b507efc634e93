/*
 * Gathers the fixed names the MCP gateway uses: exception policy names and logging categories, the
 * status values it reports while it runs, names for logging and performance counters, and the
 * identity of its configuration snap-in. Every member is a compile-time constant or an enum value,
 * so nothing here holds state.
 */
using System;

namespace CYRETIX.Sequoia.Gateways.Mcp.Common.Constants
{
    internal static class EnterpriseLibraryConstants
    {
        internal const string GatewayDefaultPolicy = "Gateway Default Policy";
        internal const string GatewayConfigurationPolicy = "Gateway Configuration Policy";
        internal const string GatewaySoapExceptionPolicy = "Gateway Soap Exception Policy";
        internal const string ErrorCategory = "Error";
        internal const string InformationCategory = "TraceInformation";
    }

    /// <summary>
    /// No member has an explicit value, so each one's number is its position, counting from None at
    /// zero. Inserting or reordering members shifts the numbers of every member after that point,
    /// which matters wherever a status is stored or compared as a number.
    /// </summary>
    public enum McpGatewayStatus
    {
        None,
        GettingChiefRoleConfiguration,
        PreparingToLogOn,
        AboutToSend,
        MessageSent,
        ConfigurationError,
        Waiting,
        ResponseQueueFaulted,
        ReceiveQueueFaulted,
        MessageNotSent,
        Errored,
        PreparingToCheckMailbox,
        CheckingMailbox,
        FinishedCheckingMailbox,
        PreparingToSendResponse,
        ResponseMessageSent,
        AboutToSendBatchAcknowledgement,
        BatchAcknowledgementSent,
        // the states the MCP gateway (040) reports
        SettingsValidation,
        RetrieveMessages,
        RetrieveMessagesCompleted,
        RetrieveMessagesFailedSoapException,
        RetrieveMessagesFailedWebException,
        CheckingMailboxForMessagesFailed,
        AcknowledgeBatch,
        AcknowledgeBatchCompleted,
        SendingResponseViaMsmq,
        SendingResponseViaMsmqCompleted,
        SendingResponseViaMsmqFailed,
        SendingResponseGetListeningQueueErrorFaulted,
        PreparingResponse,
        PreparingToSendResponseToMcp,
        SendingResponseToMcp,
        SentResponseToMcpWithoutError,
        SendingResponseToOrchestrationEngine,
        SendingResponseToOrchestrationEngineErrorFaulted,
        SentResponseToOrchestrationEngineWithoutError,
        InvalidGatewayConfigurationSettings,
        InvalidMcpResponseError,
        CommsCycleError
    }

    internal static class MetricConstants
    {
        #region Gateway Constants

        /// <summary>
        /// Same text as CategoryName, but the two are separate constants and can be changed
        /// independently.
        /// </summary>
        public const string GatewayLoggingName = "CYRETIX MCP Gateway Service";

        #endregion

        #region Performance Counter Constants

        /// <summary>
        /// Name of the performance counter category that the two counter names below belong to.
        /// </summary>
        public const string CategoryName = "CYRETIX MCP Gateway Service";
        public const string PerformanceCounterMessageSentCounterName = "Message Sent";
        public const string PerformanceCounterMessageReceivedCounterName = "Message Received";

        #endregion

        #region Generic Counter Constants

        /// <summary>
        /// Counter names without spaces, kept apart from the performance counter display names
        /// above.
        /// </summary>
        public const string GenericNameMessageSent = "McpMessageSent";
        public const string GenericNameMessageReceived = "McpMessageReceived";

        #endregion
    }

    public static class SnapInConstants
    {
        /// <summary>
        /// Kept as a string with braces, not as a Guid value.
        /// </summary>
        public const string McpGatewayConfigurationSnapInId = "{2A580EE2-B6A2-4091-896F-56AE489DD5FB}";
        public const string McpGatewayConfigurationSnapInDisplayName = "CYRETIX MCP Gateway Configuration Snap In";
        public const string McpGatewayConfigurationSnapInDescription = "CYRETIX Sequoia MCP Gateway configuration for the Sequoia Management Console";
    }

}
