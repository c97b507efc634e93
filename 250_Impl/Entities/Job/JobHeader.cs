/*
 * Holds a job's stored fields as auto-properties implementing IJobHeader. It refers to the
 * shipment, accounts, locations, currency, team and transit record by Guid rather than by object.
 * Of these links only JobTypeId and CustomerAccountId are non-nullable, so those two hold
 * Guid.Empty until they are assigned.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class JobHeader : IJobHeader
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public Guid JobTypeId { get; set; }
        public string Type { get; set; }
        public string Mode { get; set; }
        public Guid? ShipmentId { get; set; }
        public Guid CustomerAccountId { get; set; }
        public Guid? ConsignorAccountId { get; set; }
        public Guid? ConsigneeAccountId { get; set; }
        public Guid? OriginLocationId { get; set; }
        public Guid? DestinationLocationId { get; set; }
        public Guid? CurrencyId { get; set; }
        public Guid? TeamId { get; set; }
        public Guid? CommunityTransitId { get; set; }
        public string JobReference { get; set; }
        public int? Packages { get; set; }
        public decimal? GrossWeight { get; set; }
        public decimal? FreightCharges { get; set; }
        public decimal? TransportCosts { get; set; }
        public string GoodsDescription { get; set; }
        public string UniqueConsignmentReference { get; set; }
        /// <summary>
        /// Two independent flags; nothing here keeps them consistent with each other, with
        /// Finalised or with IsDeleted.
        /// </summary>
        public bool IsPendingDisassociation { get; set; }
        public bool IsPendingDepAmendment { get; set; }
        public DateTime? Finalised { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The audit fields are all non-nullable. ModifiedOn and ModifiedBy therefore hold
        /// DateTime.MinValue and Guid.Empty until assigned, unlike JobTaskStatus, where those two
        /// are nullable.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public Guid ModifiedBy { get; set; }
        public string CustomsAuthorisationReference { get; set; }
        /// <summary>
        /// Nullable like GrossWeight, and stored rather than computed from it.
        /// </summary>
        public decimal? ChargeableWeight { get; set; }
    }
}
