/*
 * Describes an arrival record as a settable set of properties: its references, the destination
 * office and trader, the goods location, lists of authorisations, incidents and message summaries,
 * the latest status and audit fields. It holds no logic. Each list and nested object can be
 * replaced through its setter, and nothing in the interface keeps them non-null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival
{
    public interface ICtcArrival : ISequoiaEntity, IUniqueIdentifier
    {
        string DeclarantEori { get; set; }
        string TraderReference { get; set; }
        string MovementReferenceNumber { get; set; }
        DateTime? ArrivalDateTimeUtc { get; set; }
        bool? IsSimplified { get; set; }
        bool? IsIncident { get; set; }
        List<ICtcArrivalAuthorisation> Authorisations { get; set; }
        string DestinationCustomsOffice { get; set; }
        string DestinationTraderIdentifier { get; set; }
        string DestinationTraderShortCode { get; set; }
        Guid? DestinationTraderId { get; set; }
        string DestinationTraderName { get; set; }
        string DestinationLanguage { get; set; }
        ICtcGoodsLocation GoodsLocation { get; set; }
        List<ICtcArrivalIncident> Incidents { get; set; }
        List<ICtcMessageSummary> MessagesSummary { get; set; }
        string LatestStatusDescription { get; set; }
        /// <summary>
        /// Status is split into a nullable code, description and time, so a record with no status
        /// yet can leave all three null.
        /// </summary>
        int? LatestStatusCode { get; set; }
        DateTime? LatestStatusTimeUtc { get; set; }
        string CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        string ModifiedBy { get; set; }
        DateTime ModifiedOn { get; set; }
    }
}
