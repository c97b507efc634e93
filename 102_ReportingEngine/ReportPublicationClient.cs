/*
 * Builds a publication message from a recipient, an operation name and a payload, with "Report
 * Engine" as sender, and delivers it through a new publisher service client. Any failure during
 * delivery is logged with the message and rethrown.
 */
using System;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
	public class ReportPublicationClient : IReportPublicationClient
	{
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ReportPublicationClient));

		public void PublishMessage (string recipient, string eventOperation, object content)
		{
	        // Recipient and operation are checked before any logging or client work; content is
	        // not checked, so a null payload is passed on as is.
	        Check.ArgumentNotNullString(recipient, "recipient");
            Check.ArgumentNotNullString(eventOperation, "EventOperation");

            Logger.DebugFormat("Creating message for {0}", eventOperation);
            var message = new PublicationMessage
                {
                    Sender = "Report Engine",
                    Recepient = recipient,
                    EventOperation = eventOperation,
                    Content = content
                };
            // Exceptions from creating the client or publishing are logged and then rethrown
            // unchanged, so the caller sees every delivery failure.
            try
            {
                Logger.Debug("Creating client");
                var client = new PublisherServiceClient();

                Logger.Debug("Sending message async");
                client.PublishMessageSync(message);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat(
                    "Unexpected exception while Publishing Message: [{0}]", ex, message);
                throw;
            }
		}
	}
}
