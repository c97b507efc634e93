// Written for the build: the publisher service proxy that SdfRemovalRowProcessor creates and the service host's <unity>
// container maps IPublisherServiceProxy to (no file of this part held it); it sends the message to the publisher service
// (endpoint endPointPublisherServiceNetTcp of the .exe.config), as the other services' proxies of the commit do.
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.CustomsWarehousingService.Proxies
{
    public class PublisherServiceProxy : IPublisherServiceProxy
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void PublishMessage(string recipient, string eventOperation, object content)
        {
            Check.ArgumentNotNullString(recipient, "recipient");
            Check.ArgumentNotNullString(eventOperation, "eventOperation");
            Logger.DebugFormat("Creating message for {0}", eventOperation);
            var publicationMessage = new PublicationMessage { Sender = "CustomsWarehousingService", EventOperation = eventOperation, Recepient = recipient, Content = content };

            try
            {
                var client = new PublisherServiceClient();
                client.PublishMessageSync(publicationMessage);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", ex, publicationMessage);
                throw;
            }
        }
    }
}
