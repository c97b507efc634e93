/*
 * Identifies a deleted arrival by movement reference number and trader reference, written as two
 * string elements under its own root.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("ctcArrivalDeletedPayload")]
    public class CtcArrivalDeletedPayload
    {
        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("traderReference")]
        public string TraderReference { get; set; }

    }
}
