/*
 * Describes a transit status update notification as XML, carrying a message identifier, trader,
 * movement and local references, a message name and two timestamps.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    [XmlRoot("transitStatusUpdateNotificationEventPayload")]
    public class TransitStatusUpdateNotificationEventPayload
    {
        [XmlElement("messageIdentifier")]
        public Guid MessageIdentifier { get; set; }

        [XmlElement("traderReference")]
        public string TraderReference { get; set; }

        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [XmlElement("localReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [XmlElement("messageName")]
        public string MessageName { get; set; }

        /// <summary>
        /// The notification time and the status time are separate values. Both are non-nullable and
        /// stay DateTime.MinValue if unset.
        /// </summary>
        [XmlElement("notificationTime")]
        public DateTime NotificationTime { get; set; }
        [XmlElement("status")]
        public string Status { get; set; }
        [XmlElement("statusCode")]
        public int StatusCode { get; set; }
        [XmlElement("statusDateTime")]
        public DateTime StatusDateTime { get; set; }
    }
}
