// Written for the build: the NCTS event payloads that the NCTS service (215) publishes and its subscribers read
// (108's movement guarantee presenter, 142's movement status activity); no file held them.
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    /// <summary>Published as "movementGuaranteeSaved" once a movement guarantee is saved.</summary>
    [Serializable]
    [XmlRoot("movementGuaranteeSavedEventPayload")]
    public class MovementGuaranteeSavedEventPayload
    {
        [XmlElement("movementGuaranteeId")]
        public Guid MovementGuaranteeId { get; set; }

        [XmlElement("guaranteeReference")]
        public string GuaranteeReference { get; set; }
    }

    /// <summary>Published as "movementStatusNotification" when the status of an NCTS movement changes.</summary>
    [Serializable]
    [XmlRoot("movementStatusNotificationEvent")]
    public class MovementStatusNotificationEvent
    {
        [XmlElement("localReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("status")]
        public string Status { get; set; }
    }
}
