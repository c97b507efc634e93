/*
 * Names for the gateway's logging source, its performance-counter category, the sent and received
 * counters, and generic message names. GatewayLoggingName and CategoryName hold the same text.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.Constants
{
    internal static class MetricConstants
    {
        public const string GatewayLoggingName = "CYRETIX CCSUK Gateway Service";
        public const string CategoryName = "CYRETIX CCSUK Gateway Service";
        public const string PerformanceCounterMessageSentCounterName = "Message Sent";
        public const string PerformanceCounterMessageReceivedCounterName = "Message Received";
        public const string GenericNameMessageSent = "CcsukMessageSent";
        public const string GenericNameMessageReceived = "CcsukMessageReceived";
    }
}
