/*
 * Groups the shipment-level data of a house consignment: buyer and seller, transport document and
 * unique consignment reference, routing countries, passive border transport means and transport
 * equipment. All three lists start empty. Each routing country carries its own SequenceNumber, so
 * route position is held in that field as well as in list order.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;
    using System.Collections.Generic;

    public class IcsGoodsShipment : IIcsGoodsShipment
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public List<IIcsRoutingCountry> RoutingCountries { get; set; } = new List<IIcsRoutingCountry>();
        public IIcsParty Buyer { get; set; }
        public IIcsParty Seller { get; set; }
        /// <summary>
        /// These transport document fields also appear on the declaration consignment; this class
        /// does not copy values between them.
        /// </summary>
        public string TransportDocumentReferenceNumber { get; set; }
        public string TransportDocumentType { get; set; }
        public string UniqueConsignmentReference { get; set; }
        public List<IIcsPassiveBorderTransportMeans> PassiveBorderTransportMeans { get; set; } = new List<IIcsPassiveBorderTransportMeans>();
        public List<IIcsTransportEquipment> TransportEquipment { get; set; } = new List<IIcsTransportEquipment>();
    }
}
