/*
 * Sends one outgoing notification from the entity linking service. It checks the recipient and
 * operation strings, then packs them with the content into a PublicationMessage whose sender is
 * fixed. The message goes to a newly created PublisherServiceClient. Any failure while creating
 * the client or sending is logged together with the message and then rethrown to the caller.
 */
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.EntityLinkingService.Proxies
{
    public class PublisherServiceProxy : IPublisherServiceProxy
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Only recipient and eventOperation are checked; content is passed on as given, including
        /// null.
        /// </summary>
        public void PublishMessage(string recipient, string eventOperation, object content)
        {
            Check.ArgumentNotNullString(recipient, "recipient");
            Check.ArgumentNotNullString(eventOperation, "EventOperation");

            Logger.DebugFormat("Creating message for {0}", eventOperation);

            var publicationMessage = new PublicationMessage
            {
                Sender = "EntityLinkingService",
                EventOperation = eventOperation,
                Recepient = recipient,
                Content = content
            };

            try
            {
                Logger.Debug("Creating client");
                // A new client is created on every call, so nothing is kept between calls.
                var publisherServiceClient = new PublisherServiceClient();

                Logger.Debug("Sending message async");
                publisherServiceClient.PublishMessageSync(publicationMessage);
            }
            catch (System.Exception exception)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", exception, publicationMessage);
                throw;
            }
        }
    }
}
