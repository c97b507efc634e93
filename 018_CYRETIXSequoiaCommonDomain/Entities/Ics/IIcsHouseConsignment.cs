/*
 * One house consignment within a declaration consignment, with an optional number and mass, its
 * own places, documents, information, supply chain actors and payment method, and its items and
 * goods shipment.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsHouseConsignment : ISequoiaEntity
    {
        int? HouseNumber { get; set; }

        /// <summary>
        /// Nullable, so a total mass can be absent rather than zero.
        /// </summary>
        decimal? TotalGrossMass { get; set; }

        IIcsPlace PlaceOfAcceptance { get; set; }

        List<IIcsSupportingDocument> SupportingDocuments { get; set; }

        List<IIcsAdditionalInformation> AdditionalInformation { get; set; }

        List<IIcsAdditionalSupplyChainActor> AdditionalSupplyChainActors { get; set; }

        List<IIcsHouseConsignmentItem> Items { get; set; }

        string TransportChargesMethodOfPayment { get; set; }

        IIcsPlace PlaceOfDelivery { get; set; }

        IIcsGoodsShipment GoodsShipment { get; set; }
    }
}
