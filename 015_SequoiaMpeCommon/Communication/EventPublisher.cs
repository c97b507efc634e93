/*
 * Turns an event name and content into a publication message, then either sends it at once over a
 * new publisher service client or queues it on this instance. SendAllQueuedNotifications later
 * sends the whole queue in order over one client. Domain entities become an Id summary, null
 * becomes an empty array, and other content is binary serialized. Queueing and flushing must be
 * done on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Mpe.Common.Communication
{
    public class EventPublisher
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(EventPublisher));
        /// <summary>
        /// PublishToRecipient adds to this queue when the action is CacheForSendingLater, and
        /// SendAllQueuedNotifications empties it first-in first-out.
        /// </summary>
        private readonly Queue<PublicationInfo> m_UnsentNotifications = new Queue<PublicationInfo>();

        /// <summary>
        /// Publish and Created share CacheForSendingLater's underlying value, so passing either one
        /// takes the caching branch of the switch in PublishToRecipient.
        /// </summary>
        public enum SendAction
        {
            Send,
            CacheForSendingLater,
            // The names that the QUANEBEX MPE (200) queues its notifications under; its updaters send them all at the end.
            Publish = CacheForSendingLater,
            Created = CacheForSendingLater
        }

        public void PublishToRecipient(string eventName, string recipient, object contentToSend, SendAction sendAction)
        {
            Check.ArgumentNotNullString(eventName, "eventName");
            Check.ArgumentNotNullString(recipient, "clientName");

            // Null content and domain entities pass. Any other type not marked serializable is
            // logged at debug level and dropped, so nothing is sent or queued and the caller gets
            // no error.
            if (contentToSend != null && !(contentToSend is ISequoiaEntity) && !contentToSend.GetType().IsSerializable)
            {
                Logger.DebugFormat("Unable to serialize type {0}", contentToSend.GetType());
                return;
            }
            
            // Serialization runs before the switch, so an entity type that
            // ConvertToBusinessObjectSummary does not support throws here, before anything is
            // queued or sent.
            var serialisedContent = SerialisedContent(contentToSend);
            Logger.DebugFormat("Creating message for {0}",eventName);
            
            var publicationMessage = new PublicationMessage
                                     {
                                         Sender = "Message Processing Engine",
                                         Recepient = recipient,
                                         EventOperation = eventName,
                                         Content = serialisedContent
                                     };

            var info = new PublicationInfo
                       {
                           Message = publicationMessage,
                           Recipient = recipient
                       };

            switch (sendAction)
            {
                    case SendAction.Send:
                        {
                            var client = MakePublisherClient();

                            SendMessage(info, client);
                            break;
                        }
                    case SendAction.CacheForSendingLater:
                        {
                            m_UnsentNotifications.Enqueue(info);
                            break;
                        }
                    // Only an integer cast to SendAction outside the defined values reaches this,
                    // since every named member equals Send or CacheForSendingLater.
                    default:
                    throw new ArgumentOutOfRangeException("sendAction");
            }
        }

        public void SendAllQueuedNotifications()
        {
            var client = MakePublisherClient();

            // If SendMessage throws, the exception leaves the loop. The message just dequeued is
            // not put back, and the later ones stay queued for the next call.
            while (m_UnsentNotifications.Any())
            {
                var info = m_UnsentNotifications.Dequeue();

                SendMessage(info, client);
            }
        }

        private PublisherServiceClient MakePublisherClient()
        {
            try
            {
                Logger.Debug("Creating client");
                return new PublisherServiceClient();
            }
            catch (Exception ex)
            {
                Logger.Error(m => m("Unexpected exception while creating publisher client: [{0}]", ex).Exception(ex));
                throw;
            }
        }

        private void SendMessage(PublicationInfo info, PublisherServiceClient publisherServiceClient)
        {
            try
            {
                Logger.Debug(m => m("Publishing message syncronously to '{0}'", info.Recipient));
                publisherServiceClient.PublishMessageSync(info.Message);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unexpected exception while Publishing Message: [{0}]", ex, info.Message);
                throw;
            }
        }

        /// <summary>
        /// Pairs a message with its recipient. Recipient repeats the message's Recepient and is
        /// read only for logging in SendMessage.
        /// </summary>
        private class PublicationInfo
        {
            public PublicationMessage Message { get; set; }

            public string Recipient { get; set; }
        }

        /// <summary>
        /// Sends to the fixed recipient "multicast", and unlike PublishToRecipient it queues by
        /// default unless an action is passed.
        /// </summary>
        public void PublishToMulticast(string eventName, object contentToSend, SendAction sendAction = SendAction.CacheForSendingLater)
        {
            PublishToRecipient(eventName, "multicast", contentToSend, sendAction);
        }

        private byte[] SerialisedContent(object contentToSend)
        {
            // convert domain entities to business object models
            if(contentToSend is ISequoiaEntity)
            {
                contentToSend = ConvertToBusinessObjectSummary(contentToSend);
            }

            // convert empty content to something usable
            if (contentToSend == null)
            {
                // Null content yields a zero-length Content array rather than a null one.
                return new byte[0];
            }

            return Utilities.BinarySerializeObject(contentToSend);
        }

        private object ConvertToBusinessObjectSummary(object contentToSend)
        {
            Logger.Debug("Converting content to a business object summary.");

            Type type;

            // Only IQuanebexInventory entities are mapped, to ErtsInventory. Any other entity
            // throws InvalidOperationException.
            if (contentToSend is IQuanebexInventory)
            {
                type = typeof(ErtsInventory);
            }
            else
            {
                throw new InvalidOperationException("Type not defined in event publisher");
            }

            Logger.Debug(m => m("Publishing message as type {0} instead of type {1}", type, contentToSend.GetType()));

            return BusinessObjectSummary.Create(((ISequoiaEntity)contentToSend).Id, type);
        }
    }
}
