/*
 * Describes one house consignment inside an ICS declaration consignment, with its own places,
 * documents, actors, goods shipment and items.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsHouseConsignmentHeliosDto
    {
        public int? HouseNumber { get; set; }
        /// <summary>
        /// TotalGrossMass is nullable so that an unknown mass stays distinct from zero, and it is
        /// not computed from the items' GrossMass values.
        /// </summary>
        public decimal? TotalGrossMass { get; set; }
        public IcsPlaceHeliosDto PlaceOfAcceptance { get; set; }
        public List<IcsSupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<IcsAdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        public List<IcsAdditionalSupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public List<IcsHouseConsignmentItemHeliosDto> Items { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public IcsPlaceHeliosDto PlaceOfDelivery { get; set; }
        public IcsGoodsShipmentHeliosDto GoodsShipment { get; set; }
    }
}
