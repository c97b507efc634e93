/*
 * Represents one house consignment under a declaration consignment. It holds its number, total
 * gross mass, acceptance and delivery places, payment method and goods shipment, plus child lists
 * of documents, additional information, extra actors and goods items.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;
    using System.Collections.Generic;

    public class IcsHouseConsignment : IIcsHouseConsignment
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public int? HouseNumber { get; set; }
        /// <summary>
        /// Stored as given, not summed from the items' GrossMass, so keeping the two consistent is
        /// up to callers.
        /// </summary>
        public decimal? TotalGrossMass { get; set; }
        public IIcsPlace PlaceOfAcceptance { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public IIcsPlace PlaceOfDelivery { get; set; }
        public IIcsGoodsShipment GoodsShipment { get; set; }
        /// <summary>
        /// The lists start empty so entries can be added directly; the setters still accept null.
        /// </summary>
        public List<IIcsSupportingDocument> SupportingDocuments { get; set; } = new List<IIcsSupportingDocument>();
        public List<IIcsAdditionalInformation> AdditionalInformation { get; set; } = new List<IIcsAdditionalInformation>();
        public List<IIcsAdditionalSupplyChainActor> AdditionalSupplyChainActors { get; set; } = new List<IIcsAdditionalSupplyChainActor>();
        public List<IIcsHouseConsignmentItem> Items { get; set; } = new List<IIcsHouseConsignmentItem>();
    }
}
