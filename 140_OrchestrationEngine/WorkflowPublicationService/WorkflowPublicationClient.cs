// Written for the build: the publication client that OrchestrationService adds to the workflow runtime
// (IWorkflowPublicationClient of 132), sending through the publisher service client of 173 as the other services' proxies do.
using System;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.OrchestrationEngine.WorkflowPublicationService
{
    /// <summary>
    /// Implements IWorkflowPublicationClient by building a PublicationMessage with a fixed sender
    /// and sending it synchronously through a publisher service client, so the call returns only
    /// after that send completes or throws.
    /// </summary>
    public class WorkflowPublicationClient : IWorkflowPublicationClient
    {
        /// <summary>
        /// The logger is keyed by the declaring type, which reflection resolves to
        /// WorkflowPublicationClient when the static field is first initialised.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void PublishMessage(string recipient, string eventOperation, object content)
        {
            // Both arguments are checked before the message is built, so a failed check raises
            // before any service call is made.
            Check.ArgumentNotNullString(recipient, "recipient");
            Check.ArgumentNotNullString(eventOperation, "eventOperation");

            var message = new PublicationMessage
                {
                    Sender = Constants.WfPublishNotificationActivitySender,
                    EventOperation = eventOperation,
                    Recepient = recipient,
                    Content = content
                };

            try
            {
                // A fresh client is created for every message, so no client state carries over
                // from one publish to the next.
                new PublisherServiceClient().PublishMessageSync(message);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", ex, message);
                // Logging and then using a bare throw keeps the original exception and stack trace
                // for the caller.
                throw;
            }
        }
    }
}
