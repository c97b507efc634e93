/*
 * Publishes list-update notifications to the pub/sub publisher service without making the caller
 * wait. BroadCastListUpdate packs the event name and a formatted time into a MessageDetail and
 * queues DoBroadcast on the thread pool. DoBroadcast binary-serializes the body and hands it to
 * PublishMessage, which builds a PublicationMessage addressed to "multicast" and sends it through
 * a new PublisherServiceClient. Send failures are logged, not rethrown.
 */
namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco
{
    using System;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Client.PublicationService;

    public class PublicationClient
    {
        private static readonly ILoggingService Logger;
        private static PublicationClient m_Instance;

        public static PublicationClient Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// The single instance and its logger are created here once, before Instance is first read.
        /// </summary>
        static PublicationClient()
        {
            LoggerFactory factory = new LoggerFactory();
            Logger = factory.GetLoggingService(typeof(PublicationClient));
            m_Instance = new PublicationClient();
        }

        private PublicationClient()
        {
        }

        public void BroadCastListUpdate(string listName, DateTime updateTime)
        {
            // No culture is passed, so the month part of the time text follows the current
            // culture.
            System.Threading.ThreadPool.QueueUserWorkItem(DoBroadcast,
                                                          new MessageDetail() { EventName = listName, MessageBody = updateTime.ToString("yyyy-MMM-dd HH:mm:ss") });
        }

        private void DoBroadcast(object state)
        {
            MessageDetail messageDetail = (MessageDetail)state;
            // This check runs before the try block, so anything it throws is not handled by the
            // catch below.
            Check.PropertyNotNullString(messageDetail.EventName, "eventName");

            Logger.DebugFormat("Serializing content for message {0}", messageDetail.EventName);
            byte[] content = GetContentToSend(messageDetail.MessageBody);

            try
            {
                Logger.DebugFormat("About to send {0} to everyone", messageDetail.EventName);
                PublishMessage("multicast", messageDetail.EventName, content);
                Logger.DebugFormat("Sent message {0}", messageDetail.EventName);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception while sending message to pub/sub", ex);
            }
        }

        /// <summary>
        /// Returns null for a null body; on the BroadCastListUpdate path the body is always a
        /// non-null string.
        /// </summary>
        private byte[] GetContentToSend(object contentToSend)
        {
            byte[] content = null;
            if (contentToSend != null)
            {
                content = Utilities.BinarySerializeObject(contentToSend);
            }
            return content;
        }

        private void PublishMessage(string recipient, string eventOperation, object content)
        {
            // These checks sit outside the inner try, so a failure here reaches DoBroadcast's
            // catch instead.
            Check.ArgumentNotNullString(recipient, "recipient");
            Check.ArgumentNotNullString(eventOperation, "EventOperation");

            Logger.DebugFormat("Creating message for {0}", eventOperation);
            PublicationMessage message = new PublicationMessage()
                                             {
                                                 Sender = "List Service",
                                                 Recepient = recipient,
                                                 EventOperation = eventOperation,
                                                 Content = content
                                             };

            try
            {
                Logger.Debug("Creating client");
                // A new client is created for each message; none is kept between broadcasts.
                PublisherServiceClient client = new PublisherServiceClient();
                Logger.Debug("Sending message async");
                client.PublishMessageSync(message);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", ex, message);
            }
        }

        /// <summary>
        /// Carries the event name and body through the thread pool's single object state argument.
        /// </summary>
        class MessageDetail
        {
            public string EventName { get; set; }

            public object MessageBody { get; set; }
        }
    }
}
