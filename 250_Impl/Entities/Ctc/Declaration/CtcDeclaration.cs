/*
 * Holds a full transit declaration as a property tree with no behaviour: header references, type
 * and dates, transit and exit-transit office lists, indicators and limits, departure and
 * destination offices, guarantees, house consignments, holder, representative, consignment, latest
 * status, audit stamps and message summaries. Child entities are held through their interfaces,
 * and every list property starts empty, so a new declaration can be built by adding to them.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    /// <summary>
    /// Represents a Ctc declaration in the Sequoia domain, including all sub-elements
    /// such as gurantees and consignments
    /// </summary>
    public class CtcDeclaration: ICtcDeclaration
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public string TraderReference { get; set; }
        public string DeclarantEori { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }

        public List<ICtcAuthorisation> Authorisations { get; set; } = new List<ICtcAuthorisation>();

        public string DeclarationType { get; set; }
        public string DeclarationTypeAdditional { get; set; }
        public string CarnetNumber { get; set; }
        public DateTime? PresentationOfGoodsUtc { get; set; }

        public List<ICtcDeclaredTransitOffice> DeclaredTransitOffices { get; set; } = new List<ICtcDeclaredTransitOffice>();
        public List<ICtcDeclaredExitTransitOffice> DeclaredExitTransitOffices { get; set; } = new List<ICtcDeclaredExitTransitOffice>();

        public int? SecurityIndicator { get; set; }
        public int? ReducedDatasetIndicator { get; set; }
        public string SpecificCircumstances { get; set; }
        public string DepartureLanguage { get; set; }
        public int? BindingItinerary { get; set; }

        /// <summary>
        /// LimitDateUtc and LimitDays are independent nullable fields; nothing here keeps them
        /// consistent with each other.
        /// </summary>
        public DateTime? LimitDateUtc { get; set; }
        public int? LimitDays { get; set; }

        public string DepartureCustomsOffice { get; set; }
        public string DestinationCustomsOffice { get; set; }

        public List<ICtcGuarantees> Guarantees { get; set; } = new List<ICtcGuarantees>();
        /// <summary>
        /// House consignments are the next level of the tree; CtcHouseConsignment in turn carries
        /// its own parties, documents and goods items.
        /// </summary>
        public List<ICtcHouseConsignment> HouseConsignments { get; set; } = new List<ICtcHouseConsignment>();

        /// <summary>
        /// Single child objects have no initializer and stay null until assigned, unlike the lists.
        /// </summary>
        public ICtcTirHolder TirHolder { get; set; }
        public ICtcRepresentative Representative { get; set; }

        public ICtcConsignment Consignment { get; set; }

        public string LatestStatusDescription { get; set; }
        public int? LatestStatus { get; set; }
        public DateTime? LatestStatusTimeUtc { get; set; }

        /// <summary>
        /// The audit fields are non-nullable, so an unset CreatedOn or ModifiedOn holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }

        public List<ICtcMessageSummary> MessagesSummary { get; set; } = new List<ICtcMessageSummary>();
    }
}
