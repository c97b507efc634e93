/*
 * Models the master consignment of an ICS declaration. It holds the places of acceptance, loading,
 * unloading and delivery, the carrier, consignee and consignor parties, and the transport
 * document. It also holds lists of supporting documents, extra actors and house consignments. Each
 * house consignment carries its own goods shipment, items and places below this level.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;
    using System.Collections.Generic;

    public class IcsDeclarationConsignment : IIcsDeclarationConsignment
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public IIcsPlace PlaceOfAcceptance { get; set; }
        public IIcsParty Carrier { get; set; }
        public IIcsParty Consignee { get; set; }
        public IIcsParty Consignor { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public IIcsPlace PlaceOfDelivery { get; set; }
        public IIcsPlace PlaceOfLoading { get; set; }
        public string TransportDocumentReferenceNumber { get; set; }
        public string TransportDocumentType { get; set; }
        public IIcsPlace PlaceOfUnloading { get; set; }
        /// <summary>
        /// All three lists start empty so a consignment can be built up by adding entries; the
        /// setters still accept null.
        /// </summary>
        public List<IIcsSupportingDocument> SupportingDocuments { get; set; } = new List<IIcsSupportingDocument>();
        public List<IIcsAdditionalSupplyChainActor> AdditionalSupplyChainActors { get; set; } = new List<IIcsAdditionalSupplyChainActor>();
        public List<IIcsHouseConsignment> HouseConsignments { get; set; } = new List<IIcsHouseConsignment>();
    }
}
