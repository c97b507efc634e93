/*
 * Describes a declaration status update as XML: local and movement references, message name,
 * status text, code and time, plus an optional message log identifier.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("ics2EnsDeclarationUpdateNotification")]
    public class IcsDeclarationStatusUpdateEventPayload
    {
        [XmlElement("localReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("messageName")]
        public string MessageName { get; set; }
        [XmlElement("status")]
        public string Status { get; set; }
        [XmlElement("statusCode")]
        public int StatusCode { get; set; }
        /// <summary>
        /// The property is named StatusDate, but its element is statusDateTime, so match on the
        /// element name when reading XML.
        /// </summary>
        [XmlElement("statusDateTime")]
        public DateTime StatusDate { get; set; }

        [XmlElement("messageLogIdentifier")]
        public Guid? MessageLogIdentifier { get; set; }
    }
}
