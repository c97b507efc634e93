/*
 * The consignment level of a declaration: places of acceptance, loading, unloading and delivery,
 * the carrier, consignor and consignee, the transport document and payment method, and lists of
 * documents, supply chain actors and house consignments.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsDeclarationConsignment : ISequoiaEntity
    {
        IIcsPlace PlaceOfAcceptance { get; set; }

        List<IIcsSupportingDocument> SupportingDocuments { get; set; }

        List<IIcsAdditionalSupplyChainActor> AdditionalSupplyChainActors { get; set; }

        IIcsParty Carrier { get; set; }

        IIcsParty Consignee { get; set; }

        IIcsParty Consignor { get; set; }

        string TransportChargesMethodOfPayment { get; set; }

        IIcsPlace PlaceOfDelivery { get; set; }

        /// <summary>
        /// Each house consignment carries its own items, places and goods shipment details.
        /// </summary>
        List<IIcsHouseConsignment> HouseConsignments { get; set; }

        IIcsPlace PlaceOfLoading { get; set; }

        string TransportDocumentReferenceNumber { get; set; }

        string TransportDocumentType { get; set; }

        IIcsPlace PlaceOfUnloading { get; set; }
    }
}
