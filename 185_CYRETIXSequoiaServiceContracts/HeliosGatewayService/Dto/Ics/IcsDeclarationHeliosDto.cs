/*
 * Forms the root of an ICS declaration: references, status, parties, active transport means,
 * consignment, message history and audit stamps. Nested objects and lists stay null until set, and
 * nullable dates and codes use null to mean not supplied.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsDeclarationHeliosDto
    {
        public string UniqueConsignmentReference { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime? AcceptanceDateUtc { get; set; }
        /// <summary>
        /// DeclarationStatus and DeclarationStatusDescription are set separately, and nothing in
        /// this class keeps them consistent.
        /// </summary>
        public int? DeclarationStatus { get; set; }
        public string DeclarationStatusDescription { get; set; }
        public DateTime? StatusDateTimeUtc { get; set; }
        public string SpecificCircumstanceIndicator { get; set; }
        public int? ReEntryIndicator { get; set; }
        public IcsPartyHeliosDto Representative { get; set; }
        public int? RepresentationStatus { get; set; }
        public IcsActiveBorderTransportMeansHeliosDto ActiveBorderTransportMeans { get; set; }
        public IcsDeclarationConsignmentHeliosDto Consignment { get; set; }
        public IcsPartyHeliosDto Declarant { get; set; }
        public string CustomsOfficeOfFirstEntryReferenceNumber { get; set; }
        /// <summary>
        /// Each summary carries its own LocalReferenceNumber and suffix, and this class does not
        /// tie them to the declaration's values.
        /// </summary>
        public List<IcsMessageSummaryHeliosDto> MessageSummaries { get; set; }
        public string LocalReferenceNumberSuffix { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
