/*
 * Sends a message from the long-running host to the publication service: each call logs the
 * operation and recipient, then builds a PublicationMessage with a fixed sender name and sends it
 * synchronously.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using System.Reflection;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.Proxies
{
    // written for the build: hands the host's messages on to the Publisher Service
    public class PublisherServiceProxy : IPublisherServiceProxy
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void PublishMessage(string recipient, string eventOperation, object content)
        {
            Logger.DebugFormat("Publishing {0} to {1}", eventOperation, recipient);
            // A new client is created for every message, and no exception is caught here, so a
            // failed send reaches the caller of PublishMessage.
            new PublisherServiceClient().PublishMessageSync(new PublicationMessage
            {
                Sender = "LongRunningProcessHostingService",
                EventOperation = eventOperation,
                Recepient = recipient,
                Content = content
            });
        }
    }
}
