/*
 * Sends one publication: it checks the recipient and the event operation, builds a
 * PublicationMessage with a fixed sender name and the given content, and passes it to
 * PublishMessageSync on a PublisherServiceClient created for this call alone.
 */
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.QuanebexService.Proxies
{
    public class PublisherServiceProxy : IPublisherServiceProxy
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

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

            // A failure while creating the client or sending is logged and rethrown with throw, so
            // callers still receive the original exception.
            try
            {
                Logger.Debug("Creating client");
                var publicationServiceClient = new PublisherServiceClient();

                Logger.Debug("Sending message async");
                publicationServiceClient.PublishMessageSync(message);
            }
            catch (System.Exception ex)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", ex, message);
                throw;
            }
        }
    }
}
