/*
 * Summarises a transit declaration as XML: an identifier, trader, local and movement references, a
 * simplified flag, status data and optional guarantee details.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("ctcDeclarationSummaryPayload")]
    public class CtcDeclarationSummaryPayload
    {
        [XmlElement("declarationId")]
        public Guid DeclarationId { get; set; }
        [XmlElement("traderReference")]
        public string TraderReference { get; set; }
        [XmlElement("localReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// The case-sensitive element name IsSimplified matches the arrival summary rather than the
        /// camel case of this class's other elements.
        /// </summary>
        [XmlElement("IsSimplified")]
        public bool IsSimplified { get; set; }
        [XmlElement("status")]
        public string Status { get; set; }
        [XmlElement("statusCode")]
        public int StatusCode { get; set; }
        [XmlElement("statusDate")]
        public DateTime? StatusDate { get; set; }

        [XmlElement("guaranteeReferenceNumber")]
        public string GuaranteeReferenceNumber { get; set; }

        /// <summary>
        /// Nullable, so a missing reference amount stays distinct from an amount of zero.
        /// </summary>
        [XmlElement("referenceAmount")]
        public decimal? ReferenceAmount { get; set; }
    }
}
