/*
 * A sequenced house consignment within a declaration. It repeats much of ICtcConsignment
 * (countries, mass, parties, actors, transport means, documents, payment method) and adds a list
 * of goods items and an export security indicator.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcHouseConsignment : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string DispatchCountry { get; set; }
        string DestinationCountry { get; set; }
        decimal? GrossMass { get; set; }
        /// <summary>
        /// Named TraderReferenceUcr here, where ICtcConsignment uses UniversalConsignmentReference.
        /// </summary>
        string TraderReferenceUcr { get; set; }
        ICtcParty Consignor { get; set; }
        ICtcParty Consignee { get; set; }
        List<ICtcSupplyChainActor> AdditionalSupplyChainActors { get; set; }
        List<ICtcTransportMeans> DepartureTransportationMeans { get; set; }
        List<ICtcPreviousDocument> PreviousDocuments { get; set; }
        List<ICtcSupportingDocument> SupportingDocuments { get; set; }
        List<ICtcDocument> TransportDocuments { get; set; }
        List<ICtcDocument> AdditionalReferences { get; set; }
        List<ICtcAdditionalInformation> AdditionalInformation { get; set; }
        string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Goods items exist only at this level, since ICtcConsignment has no item list.
        /// </summary>
        List<ICtcHouseConsignmentItem> Items { get; set; }
        int? ExportSecurityIndicator { get; set; }
    }
}
