namespace CYRETIX.Sequoia.Reporting.Common
{
    public interface IReportPublicationClient
    {
        /// <summary>
        /// Sends Inbox message containing event information with span help
        /// </summary>
        void PublishMessage(string recipient, string eventOperation, object content);
    }
}
