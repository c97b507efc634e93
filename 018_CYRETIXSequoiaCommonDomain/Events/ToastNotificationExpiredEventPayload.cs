/*
 * XML-serializable event payload naming, by conversation id, the conversation whose toast
 * notification has expired.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    [XmlRoot("toastNotificationExpiredEventPayload")]
    public class ToastNotificationExpiredEventPayload
    {
        [XmlElement("conversationId")]
        public Guid ConversationId { get; set; }
    }
}
