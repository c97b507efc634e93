/*
 * Defines an XML arrival summary with an identifier, movement reference, simplified flag and
 * status data. It also defines a separate status update type that has no XML mapping.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("ctcArrivalSummaryPayload")]
    public class CtcArrivalSummaryPayload
    {
        [XmlElement("arrivalId")]
        public Guid ArrivalId { get; set; }

        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// XML names are case-sensitive, so this element must appear as IsSimplified, capitalised
        /// unlike its neighbours.
        /// </summary>
        [XmlElement("IsSimplified")]
        public bool IsSimplified { get; set; }
        [XmlElement("status")]
        public string Status { get; set; }
        [XmlElement("statusCode")]
        public int StatusCode { get; set; }
        /// <summary>
        /// Nullable, so a summary may have no status date.
        /// </summary>
        [XmlElement("statusDate")]
        public DateTime? StatusDate { get; set; }
    }

    public class CtcArrivalStatusUpdateEventPayload
    {
        public string TraderReference { get; set; }
        
        public string MovementReferenceNumber { get; set; }
        
        public string ArrivalStatus { get; set; }
        public int ArrivalStatusCode { get; set; }
        public DateTime ArrivalStatusDate { get; set; }

    }
}
