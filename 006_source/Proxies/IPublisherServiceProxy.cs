namespace CYRETIX.Sequoia.JobService.Proxies
{
    /// <summary>
    /// Represents interface for proxy to publisher service
    /// </summary>
    public interface IPublisherServiceProxy
    {
        /// <summary>
        /// Publish message to the recipient.
        /// </summary>
        /// <param name="recipient">Recipient. If null or empty - message will be sent to all client</param>
        /// <param name="eventOperation">Event operation</param>
        /// <param name="content">Content</param>
        void PublishMessage(string recipient, string eventOperation, object content);
    }
}
