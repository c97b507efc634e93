/*
 * Publishes a message from the document store to the publication service. The recipient and
 * operation are checked before anything is built, the message carries a fixed sender name, and it
 * is sent synchronously on a client created for that call. A failure during the send is logged
 * together with the message and rethrown to the caller.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.DocumentStoreService.Proxies
{
    public class PublisherServiceProxy : IPublisherServiceProxy
    {
        

        public void PublishMessage(string recipient, string eventOperation, object content)
        {
            // Both arguments are checked first, before the message is built or any client is
            // created.
            Check.ArgumentNotNullString(recipient, "recipient");
            Check.ArgumentNotNullString(eventOperation, "EventOperation");

            Logger.DebugFormat("Creating message for {0}", eventOperation);
            var message = new PublicationMessage
            {
                Sender = "DocumentStoreService",
                EventOperation = eventOperation,
                Recepient = recipient,
                Content = content
            };
            
            try
            {
                Logger.Debug("Creating client");
                var client = new PublisherServiceClient();
                Logger.Debug("Sending message async");
                client.PublishMessageSync(message);

            }
            catch (Exception exception)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", exception, message);
                // A bare throw keeps the original exception and stack trace, so the caller sees
                // the send failure itself and not a wrapper.
                throw;
            }
        }
        /// <summary>
        /// Static, so it is set when the type is initialized, before PublishMessage can run, even
        /// though it is declared below the method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
