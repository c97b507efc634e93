/*
 * Flat record for one consolidation that implements IConsolidationData. Related entities are held
 * only as Guid ids, which are nullable where the link is optional, next to scalar fields and audit
 * columns. ConsolidationExtensions fills it from a domain object with ToData and turns it into a
 * DTO with ToDto, resolving each id back to a lookup or account.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.ConsolidationService.Model
{
    public class ConsolidationData : IConsolidationData
    {
        /// <summary>
        /// ToData sets this from the domain object's Id, because the names differ and property
        /// injection would not match them.
        /// </summary>
        public Guid ConsolidationId { get; set; }
        public Guid ConsolidationTypeId { get; set; }
        /// <summary>
        /// A null id here becomes Guid.Empty in ToDto, which skips the lookup and leaves the
        /// matching DTO property null.
        /// </summary>
        public Guid? ConsolidationCategoryId { get; set; }
        public Guid ConsolidationStateId { get; set; }
        public Guid? AirCarrierId { get; set; }
        public Guid? OceanCarrierId { get; set; }
        public Guid? OriginUnLocationId { get; set; }
        public Guid? DestinationUnLocationId { get; set; }
        /// <summary>
        /// ToDto resolves account ids through the CRM client rather than the lookup service, and
        /// does so only when they have a value.
        /// </summary>
        public Guid? ConsignorAccountId { get; set; }
        public Guid? ConsigneeAccountId { get; set; }
        public Guid? DeliveryDestinationUnLocationId { get; set; }
        public Guid? DeliveryTransportCountryId { get; set; }

        public Guid? DeliveryTransportModeId { get; set; }
        public Guid? DeliveryDestinationShedId { get; set; }

        public string ConsolidationReference { get; set; }
        public string InternalReference { get; set; }
        public string MasterDocument { get; set; }
        public string HouseDocument { get; set; }

        public string TransportIdentity { get; set; }
        public DateTime? DepartureDate { get; set; }
        public decimal? MaximumGrossWeight { get; set; }
        public string Vessel { get; set; }
        public DateTime? CloseOutDateTime { get; set; }
        public string MasterUcr { get; set; }
        public DateTime ConsolidationStateDateTime { get; set; }
        public string Notes { get; set; }
        public DateTime? MasterUcrCloseDateTime { get; set; }
        public DateTime? DeliveryDestinationDate { get; set; }
        public string DeliveryTransportIdentity { get; set; }
        public bool HasCloseMucrBeenSent { get; set; }
        public bool CanCloseMucrBeSent { get; set; }
        public bool IsDeleted { get; set; }

        public decimal? TotalShipmentGrossWeight { get; set; }
        public int? TotalShipmentPackages { get; set; }

        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }

        public string TrailerNumber { get; set; }

        public Guid? LatestMessageLogId { get; set; }
    }
}
