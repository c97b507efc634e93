/*
 * Holds one house consignment inside a declaration: sequence number, countries, gross mass, UCR
 * reference, consignor and consignee, supply chain actors, payment method, security indicator,
 * transport means, document lists, additional information and the goods items. It has no logic;
 * each list starts empty and the single parties stay null until set.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    public class CtcHouseConsignment: ICtcHouseConsignment
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public int? SequenceNumber { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        /// <summary>
        /// Stored as given; nothing here sums it from the items' masses.
        /// </summary>
        public decimal? GrossMass { get; set; }
        public string TraderReferenceUcr { get; set; }

        public ICtcParty Consignor { get; set; }
        public ICtcParty Consignee { get; set; }

        public List<ICtcSupplyChainActor> AdditionalSupplyChainActors { get; set; } = new List<ICtcSupplyChainActor>();

        public string TransportChargesMethodOfPayment { get; set; }
        public int? ExportSecurityIndicator { get; set; }

        public List<ICtcTransportMeans> DepartureTransportationMeans { get; set; } = new List<ICtcTransportMeans>();

        public List<ICtcPreviousDocument> PreviousDocuments { get; set; } = new List<ICtcPreviousDocument>();
        public List<ICtcSupportingDocument> SupportingDocuments { get; set; } = new List<ICtcSupportingDocument>();
        /// <summary>
        /// TransportDocuments and AdditionalReferences share the ICtcDocument type, so only the
        /// list a document sits in tells them apart.
        /// </summary>
        public List<ICtcDocument> TransportDocuments { get; set; } = new List<ICtcDocument>();
        public List<ICtcDocument> AdditionalReferences { get; set; } = new List<ICtcDocument>();

        public List<ICtcAdditionalInformation> AdditionalInformation { get; set; } = new List<ICtcAdditionalInformation>();
        /// <summary>
        /// The goods lines of this consignment; in CtcHouseConsignmentItem the goods description is
        /// character-filtered when assigned.
        /// </summary>
        public List<ICtcHouseConsignmentItem> Items { get; set; } = new List<ICtcHouseConsignmentItem>();
    }
}
