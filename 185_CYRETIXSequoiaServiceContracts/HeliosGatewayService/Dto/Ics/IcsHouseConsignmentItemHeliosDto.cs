/*
 * Describes one goods item of an ICS house consignment: its description and codes, mass, packages,
 * dangerous goods, documents, actors, transport means and equipment.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsHouseConsignmentItemHeliosDto
    {
        /// <summary>
        /// GoodsItemNumber is not nullable, so an unset item number reads as 0 rather than null.
        /// </summary>
        public int GoodsItemNumber { get; set; }
        public List<IcsSupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<IcsAdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        public List<IcsAdditionalSupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public string DescriptionOfGoods { get; set; }
        public string CommodityCode { get; set; }
        public List<IcsDangerousGoodsHeliosDto> DangerousGoods { get; set; }
        /// <summary>
        /// A null GrossMass means no mass was supplied, while 0 is kept as a real zero.
        /// </summary>
        public decimal? GrossMass { get; set; }
        public List<IcsPackageHeliosDto> Packages { get; set; }
        public List<IcsPassiveBorderTransportMeansHeliosDto> PassiveBorderTransportMeans { get; set; }
        public List<IcsTransportEquipmentHeliosDto> TransportEquipment { get; set; }
        public string CusCode { get; set; }
    }
}
