/*
 * Declares the full read-write property set of a consolidation record. Its Guid keys cover the
 * record itself, its type and its state; optional Guid references cover carriers, locations,
 * accounts and delivery details. Alongside these sit free-text references, dates, weights, flags,
 * totals and audit fields. Every member is a plain get/set property with no behaviour, and the
 * nullable types mark which fields may be absent.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IConsolidationData
    {
        Guid ConsolidationId { get; set; }
        Guid ConsolidationTypeId { get; set; }
        Guid? ConsolidationCategoryId { get; set; }
        Guid ConsolidationStateId { get; set; }
        Guid? AirCarrierId { get; set; }
        Guid? OceanCarrierId { get; set; }
        Guid? OriginUnLocationId { get; set; }
        Guid? DestinationUnLocationId { get; set; }
        Guid? ConsignorAccountId { get; set; }
        Guid? ConsigneeAccountId { get; set; }
        Guid? DeliveryDestinationUnLocationId { get; set; }
        Guid? DeliveryTransportCountryId { get; set; }
        Guid? DeliveryTransportModeId { get; set; }
        Guid? DeliveryDestinationShedId { get; set; }
        string ConsolidationReference { get; set; }
        string InternalReference { get; set; }
        string MasterDocument { get; set; }
        string HouseDocument { get; set; }
        string TransportIdentity { get; set; }
        DateTime? DepartureDate { get; set; }
        decimal? MaximumGrossWeight { get; set; }
        string Vessel { get; set; }
        DateTime? CloseOutDateTime { get; set; }
        string MasterUcr { get; set; }
        /// <summary>
        /// Unlike most dates here, this one is non-nullable, so an implementer cannot leave the
        /// state timestamp empty beside the required ConsolidationStateId.
        /// </summary>
        DateTime ConsolidationStateDateTime { get; set; }
        string Notes { get; set; }
        DateTime? MasterUcrCloseDateTime { get; set; }
        DateTime? DeliveryDestinationDate { get; set; }
        string DeliveryTransportIdentity { get; set; }
        /// <summary>
        /// The interface does not tie these two flags together; each can be set independently of
        /// the other.
        /// </summary>
        bool HasCloseMucrBeenSent { get; set; }
        bool CanCloseMucrBeSent { get; set; }
        bool IsDeleted { get; set; }
        decimal? TotalShipmentGrossWeight { get; set; }
        int? TotalShipmentPackages { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        /// <summary>
        /// The creation pair is non-nullable, while ModifiedOn and ModifiedBy are nullable, so a
        /// record that was never edited can leave them empty.
        /// </summary>
        DateTime CreatedOn { get; set; }
        Guid CreatedBy { get; set; }
        string TrailerNumber { get; set; }
        Guid? LatestMessageLogId { get; set; }
    }
}
