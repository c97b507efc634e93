/*
 * Holds names shared across the reporting engine: three container names, a net.msmq URI format
 * whose placeholder takes the host of a private queue, a performance counter category with four
 * counter names, and the multicast recipient and sender names. The sender name equals the literal
 * that ReportPublicationClient puts on its messages.
 */
namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    /// <summary>
    /// Constants class for constants used througout the reportingengine
    /// </summary>
    internal static class ReportingEngineConstants
    {
        internal const string GeneralContainerName = "GeneralContainer";
        internal const string ReportContainerName = "ReportContainer";
        internal const string ReportDocumentStoreContainerName = "ReportDocumentStoreContainer";

        internal const string UriFormat = "net.msmq://{0}/private/sequoiaReportingQueue";
        internal const string PerformanceCounterCategoryName = "CYRETIX Report Engine";
        internal const string SubscribePerformanceCounterName = "Subscribe";
        internal const string UnsubscribePerformanceCounterName = "Unsubscribe";
        internal const string MessageArrivedPerformanceCounterName = "Message Arrived";
        internal const string PrintReportPerformanceCounterName = "Print Report";
        internal const string MulticastRecipientName = "multicast";
        internal const string SenderName = "Report Engine";
    }
}
