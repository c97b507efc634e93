/*
 * Holds goods shipment data under an ICS house consignment: buyer and seller, routing countries,
 * passive transport means, transport document, equipment and a unique consignment reference.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsGoodsShipmentHeliosDto
    {
        public IcsPartyHeliosDto Buyer { get; set; }
        public IcsPartyHeliosDto Seller { get; set; }
        public List<IcsRoutingCountryHeliosDto> RoutingCountries { get; set; }
        public List<IcsPassiveBorderTransportMeansHeliosDto> PassiveBorderTransportMeans { get; set; }
        /// <summary>
        /// These duplicate the transport document fields at consignment level, and this class does
        /// not reconcile the two.
        /// </summary>
        public string TransportDocumentReferenceNumber { get; set; }
        public string TransportDocumentType { get; set; }
        public List<IcsTransportEquipmentHeliosDto> TransportEquipment { get; set; }
        public string UniqueConsignmentReference { get; set; }
    }
}
