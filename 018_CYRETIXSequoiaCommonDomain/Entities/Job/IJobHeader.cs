/*
 * Describes a job header in terms of stored ids and values. Related accounts, locations, currency,
 * team and shipment are referenced by Guid rather than by the name strings that IJobFind exposes.
 * Links such as JobTypeId and CustomerAccountId are non-nullable Guids, while the optional ones
 * are Guid?.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    public interface IJobHeader : ISequoiaEntity, IUniqueIdentifier
    {
        Guid JobTypeId { get; set; }
        string Type { get; set; }
        string Mode { get; set; }
        Guid? ShipmentId { get; set; }
        Guid CustomerAccountId { get; set; }
        Guid? ConsignorAccountId { get; set; }
        Guid? ConsigneeAccountId { get; set; }
        Guid? OriginLocationId { get; set; }
        Guid? DestinationLocationId { get; set; }
        Guid? CurrencyId { get; set; }
        Guid? TeamId { get; set; }
        Guid? CommunityTransitId { get; set; }
        string JobReference { get; set; }
        int? Packages { get; set; }
        decimal? GrossWeight { get; set; }
        decimal? FreightCharges { get; set; }
        decimal? TransportCosts { get; set; }
        string GoodsDescription { get; set; }
        string UniqueConsignmentReference { get; set; }
        bool IsPendingDisassociation { get; set; }
        bool IsPendingDepAmendment { get; set; }
        /// <summary>
        /// Finalised is a nullable DateTime rather than a bool, so one property records both
        /// whether and when, with null meaning not set.
        /// </summary>
        DateTime? Finalised { get; set; }
        /// <summary>
        /// Deletion is recorded as a flag on the record itself.
        /// </summary>
        bool IsDeleted { get; set; }
        DateTime CreatedOn { get; set; }
        Guid CreatedBy { get; set; }
        DateTime ModifiedOn { get; set; }
        Guid ModifiedBy { get; set; }

        string CustomsAuthorisationReference { get; set; }
        decimal? ChargeableWeight { get; set; }
    }
}
