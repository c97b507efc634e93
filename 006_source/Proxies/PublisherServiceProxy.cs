namespace CYRETIX.Sequoia.JobService.Proxies
{
    using System;
    using System.Reflection;

    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Client.PublicationService;

    /// <summary>
    /// Serves as a proxy to the Publisher Service.
    /// Marshals requests and responses to and from the
    /// service level.
    /// </summary>
    public class PublisherServiceProxy : IPublisherServiceProxy
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Publishes a message for the specified module to the service.
        /// </summary>
        /// <param name="recipient">
        /// Name of the receiving module
        /// </param>
        /// <param name="eventOperation">
        /// Name of a client method to be called when the message is received on the client
        /// </param>
        /// <param name="content">
        /// The contents of the message
        /// </param>
        public void PublishMessage(string recipient, string eventOperation, object content)
        {
            Check.ArgumentNotNullString(recipient, "recipient");
            Check.ArgumentNotNullString(eventOperation, "EventOperation");

            Logger.DebugFormat("Creating message for {0}", eventOperation);

            var message = new PublicationMessage
                {
                    Sender = "DataRepositoryService",
                    EventOperation = eventOperation,
                    Recepient = recipient,
                    Content = content
                };

            try
            {
                Logger.Debug("Creating client");
                var publisherServiceClient = new PublisherServiceClient();

                Logger.Debug("Sending message async");
                publisherServiceClient.PublishMessageSync(message);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", ex, message);
                throw;
            }
        }
    }
}
