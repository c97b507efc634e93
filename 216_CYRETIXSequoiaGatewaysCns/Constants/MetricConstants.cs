/*
 * Collects the gateway's logging source name, performance counter category and counter names, and
 * generic names for sent and received message metrics.
 */
namespace CYRETIX.Sequoia.Gateways.Cns.Common.Constants
{
    internal static class MetricConstants
    {
        /// <summary>
        /// This constant and CategoryName hold the same text but are separate constants, so
        /// changing one leaves the other unchanged.
        /// </summary>
        public const string GatewayLoggingName = "CYRETIX CNS Gateway Service";
        public const string CategoryName = "CYRETIX CNS Gateway Service";
        public const string PerformanceCounterMessageSentCounterName = "Message Sent";
        public const string PerformanceCounterMessageReceivedCounterName = "Message Received";
        public const string GenericNameMessageSent = "CnsMessageSent";
        public const string GenericNameMessageReceived = "CnsMessageReceived";
    }
}
