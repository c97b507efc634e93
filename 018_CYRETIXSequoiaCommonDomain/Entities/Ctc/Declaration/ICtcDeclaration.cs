/*
 * A declaration as a settable set of properties. It covers references, type codes, indicators,
 * time limits, departure and destination offices, and lists of authorisations, transit offices and
 * guarantees. It also holds an optional TIR holder and representative, one consignment with its
 * house consignments, the latest status and audit fields. ICtcDeclarationTemplate and
 * ICtcResponse029 both embed a whole instance of it.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        string TraderReference { get; set; }
        string DeclarantEori { get; set; }
        string LocalReferenceNumber { get; set; }
        string MovementReferenceNumber { get; set; }
        string DeclarationType { get; set; }
        string DeclarationTypeAdditional { get; set; }
        string CarnetNumber { get; set; }
        DateTime? PresentationOfGoodsUtc { get; set; }
        /// <summary>
        /// The indicators are nullable ints rather than bools, so the type does not rule out values
        /// other than 0 and 1.
        /// </summary>
        int? SecurityIndicator { get; set; }
        int? ReducedDatasetIndicator { get; set; }
        string SpecificCircumstances { get; set; }
        string DepartureLanguage { get; set; }
        int? BindingItinerary { get; set; }
        /// <summary>
        /// A limit can be held both as a UTC date and as a count of days, and the interface does
        /// not tie the two together.
        /// </summary>
        DateTime? LimitDateUtc { get; set; }
        int? LimitDays { get; set; }
        string DepartureCustomsOffice { get; set; }
        string DestinationCustomsOffice { get; set; }
        List<ICtcAuthorisation> Authorisations { get; set; }
        List<ICtcDeclaredTransitOffice> DeclaredTransitOffices { get; set; }
        List<ICtcDeclaredExitTransitOffice> DeclaredExitTransitOffices { get; set; }
        ICtcTirHolder TirHolder { get; set; }
        ICtcRepresentative Representative { get; set; }
        List<ICtcGuarantees> Guarantees { get; set; }
        ICtcConsignment Consignment { get; set; }
        List<ICtcHouseConsignment> HouseConsignments { get; set; }
        string LatestStatusDescription { get; set; }
        int? LatestStatus { get; set; }
        DateTime? LatestStatusTimeUtc { get; set; }
        List<ICtcMessageSummary> MessagesSummary { get; set; }
        DateTime CreatedOn { get; set; }
        string CreatedBy { get; set; }
        DateTime ModifiedOn { get; set; }
        string ModifiedBy { get; set; }
    }
}
