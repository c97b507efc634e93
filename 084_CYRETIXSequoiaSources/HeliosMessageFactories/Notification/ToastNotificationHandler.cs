/*
 * Handles a fetched Helios toast notification. It logs the conversation id and message version
 * from the payload's metadata, then sends the same payload object on to the callback queue.
 * HeliosNotification is a plain holder for an event name and its message text.
 */
using System.Reflection;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class ToastNotificationHandler : IFetchHeliosNotificationHandler
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The method is marked async but has no await, so it runs to completion on the caller's
        /// thread. Any exception from Send is stored in the returned Task instead of being thrown
        /// at the call site.
        /// </summary>
        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            Logger.Info(x => x.Message("Handling unread ToastNotification with conversation ID [{0}] and message version [{1}]",
                messagePayload.GetMetaDataValue("ToastConversationId"),
                messagePayload.GetMetaDataValue("ToastMessageVersion")));

            callbackQueue.Send(messagePayload);
        }
    }


    public class HeliosNotification
    {
        public string EventName { get; set; }
        public string Message { get; set; }
    }
}
