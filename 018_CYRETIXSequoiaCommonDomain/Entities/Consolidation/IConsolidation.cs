/*
 * Describes a consolidation as a set of settable properties. It holds lookup objects for type,
 * category, state, carriers and locations, two account objects, free-text references, and optional
 * dates and weights. Nullable types mark values that may be absent, such as DepartureDate or
 * MaximumGrossWeight. ConsolidationStateDateTime and CreatedOn are non-nullable, so they cannot be
 * null. The audit pairs use a Guid for who and a DateTime for when, and the modified pair is
 * nullable.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Consolidation
{
  using System;
  using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Enum;

  public interface IConsolidation : ISequoiaEntity, IUniqueIdentifier
  {
    IConsolidationTypeLookup ConsolidationType { get; set; }

    IConsolidationCategoryLookup ConsolidationCategory { get; set; }

    IConsolidationStateLookup ConsolidationState { get; set; }

    /// <summary>
    /// An air carrier and an ocean carrier can both be set at once, because this contract does not
    /// tie either one to ConsolidationType.
    /// </summary>
    IAirCarrierLookup AirCarrier { get; set; }

    IOceanCarrierLookup OceanCarrier { get; set; }

    IUnLocationLookup OriginUnLocation { get; set; }

    IUnLocationLookup DestinationUnLocation { get; set; }

    IAccount ConsignorAccount { get; set; }

    IAccount ConsigneeAccount { get; set; }

    IUnLocationLookup DeliveryDestinationUnLocation { get; set; }

    ICountryLookup DeliveryTransportCountry { get; set; }

    ITransportModeLookup DeliveryTransportMode { get; set; }

    IShedLookup DeliveryDestinationShed { get; set; }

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

    DateTime ConsolidationStateDateTime { get; set; }

    string Notes { get; set; }

    DateTime? MasterUcrCloseDateTime { get; set; }

    DateTime? DeliveryDestinationDate { get; set; }

    string DeliveryTransportIdentity { get; set; }

    /// <summary>
    /// These are two independent booleans, and the contract keeps no rule between them.
    /// </summary>
    bool HasCloseMucrBeenSent { get; set; }

    bool CanCloseMucrBeSent { get; set; }

    /// <summary>
    /// These totals are nullable and kept apart from MaximumGrossWeight, so an unset total reads as
    /// null rather than zero.
    /// </summary>
    decimal? TotalShipmentGrossWeight { get; set; }

    int? TotalShipmentPackages { get; set; }

    bool IsDeleted { get; set; }

    DateTime CreatedOn { get; set; }

    Guid CreatedBy { get; set; }

    DateTime? ModifiedOn { get; set; }

    Guid? ModifiedBy { get; set; }

    string TrailerNumber { get; set; }

    /// <summary>
    /// This is a Guid id, not a message object.
    /// </summary>
    Guid? LatestMessageLogId { get; set; }
  }
}
