/*
 * Goods shipment details held by a house consignment: buyer and seller, routing countries, passive
 * border transport means, transport document and equipment, and a consignment reference.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsGoodsShipment : ISequoiaEntity
    {
        IIcsParty Buyer { get; set; }

        IIcsParty Seller { get; set; }

        List<IIcsRoutingCountry> RoutingCountries { get; set; }

        List<IIcsPassiveBorderTransportMeans> PassiveBorderTransportMeans { get; set; }

        string TransportDocumentReferenceNumber { get; set; }

        string TransportDocumentType { get; set; }

        List<IIcsTransportEquipment> TransportEquipment { get; set; }

        string UniqueConsignmentReference { get; set; }
    }
}
