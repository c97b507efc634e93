/*
 * Holds the consignment level of an ICS declaration: places of acceptance, loading, unloading and
 * delivery, the carrier, consignor and consignee, transport document and charges, and the house
 * consignments beneath it. Every list and nested object stays null until it is assigned.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsDeclarationConsignmentHeliosDto
    {
        public IcsPlaceHeliosDto PlaceOfAcceptance { get; set; }
        public List<IcsSupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<IcsAdditionalSupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public IcsPartyHeliosDto Carrier { get; set; }
        public IcsPartyHeliosDto Consignee { get; set; }
        public IcsPartyHeliosDto Consignor { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public IcsPlaceHeliosDto PlaceOfDelivery { get; set; }
        /// <summary>
        /// Each house consignment repeats places, actors and documents, and this class neither
        /// merges nor checks them against the same fields at this level.
        /// </summary>
        public List<IcsHouseConsignmentHeliosDto> HouseConsignments { get; set; }
        public IcsPlaceHeliosDto PlaceOfLoading { get; set; }
        public string TransportDocumentReferenceNumber { get; set; }
        public string TransportDocumentType { get; set; }
        public IcsPlaceHeliosDto PlaceOfUnloading { get; set; }
    }
}
