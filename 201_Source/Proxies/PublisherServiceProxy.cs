/*
 * Wraps a single publish call to the publication service. It checks the recipient and operation
 * strings with the guard helper, builds a PublicationMessage with the fixed sender name
 * "WorksheetService", and sends it synchronously through a new client. Any failure is logged and
 * rethrown, so callers still see the error.
 */
using System;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using System.Reflection;

namespace CYRETIX.Sequoia.WorksheetService.Proxies
{
    public class PublisherServiceProxy : IPublisherServiceProxy
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void PublishMessage(string recipient, string eventOperation, object content)
        {
            Check.ArgumentNotNullString(recipient, "recipient");
            Check.ArgumentNotNullString(eventOperation, "EventOperation");
            Logger.DebugFormat("Creating message for {0}", eventOperation);
            var publicationMessage = new PublicationMessage { Sender = "WorksheetService", EventOperation = eventOperation, Recepient = recipient, Content = content };

            try
            {
                Logger.Debug("Creating client");
                // A new client is created for every message; no client is kept or shared between
                // calls.
                var client = new PublisherServiceClient();
                Logger.Debug("Sending message async");
                client.PublishMessageSync(publicationMessage);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", ex, publicationMessage);
                // A bare throw rethrows the original exception with its stack trace unchanged,
                // after the failure has been logged.
                throw;
            }
        }
    }
}
