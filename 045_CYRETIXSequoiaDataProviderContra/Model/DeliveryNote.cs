/*
 * Declares the full shape of a delivery note. It holds optional Guid links to a driver, consignor,
 * consignee, site, origin and destination. It also holds free-text references, transport details,
 * goods details, two flat address blocks and audit timestamps. The nullable Guids let a note exist
 * before any of these parties is known.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IDeliveryNoteData
    {
        Guid DeliveryNoteId { get; set; }

        /// <summary>
        /// The driver link is optional, and the driver's name and identity are also kept as plain
        /// text further down, so a note can name a driver without a linked record.
        /// </summary>
        Guid? DriverDetailId { get; set; }

        Guid? ConsignorId { get; set; }

        Guid? ConsigneeId { get; set; }

        Guid? SiteId { get; set; }

        string Reference { get; set; }

        /// <summary>
        /// The date is a nullable DateTime while DeliveryTime is a separate string, so the time
        /// part is not parsed or checked against the date.
        /// </summary>
        DateTime? DeliveryDate { get; set; }

        string DeliveryTime { get; set; }

        string OurReference { get; set; }

        string CustomerReference { get; set; }

        string TransportCompany { get; set; }

        string VehicleRegistration { get; set; }

        string DriverName { get; set; }

        string DriverIdentity { get; set; }

        /// <summary>
        /// These flags are plain bools, so they always hold a value and read false unless set.
        /// </summary>
        bool SuppressConsigneeDetails { get; set; }

        bool SuppressShipperDetails { get; set; }

        bool PrintDriverPhotograph { get; set; }

        string GoodsDescription { get; set; }

        string PackagesAndMarks { get; set; }

        /// <summary>
        /// Package count and gross weight are nullable, so an unknown value can be told apart from
        /// zero.
        /// </summary>
        int? NumberOfPackages { get; set; }

        double? GrossWeight { get; set; }

        string OtherInformation { get; set; }

        Guid? OriginId { get; set; }

        Guid? DestinationId { get; set; }

        string Master { get; set; }

        string House { get; set; }

        string Split { get; set; }

        string TransportDetails { get; set; }

        /// <summary>
        /// The deliver-to address is stored inline as strings rather than as an address link, with
        /// the country held as both a code and a name.
        /// </summary>
        string DeliverToName { get; set; }

        string DeliverToStreet1 { get; set; }

        string DeliverToStreet2 { get; set; }

        string DeliverToStreet3 { get; set; }

        string DeliverToCity { get; set; }

        string DeliverToState { get; set; }

        string DeliverToPostCode { get; set; }

        string DeliverToCountryCode { get; set; }

        string DeliverToCountryName { get; set; }

        /// <summary>
        /// The collect-from block has the same layout as the deliver-to block, so code that fills
        /// one can be mirrored for the other.
        /// </summary>
        string CollectFromName { get; set; }

        string CollectFromStreet1 { get; set; }

        string CollectFromStreet2 { get; set; }

        string CollectFromStreet3 { get; set; }

        string CollectFromCity { get; set; }

        string CollectFromState { get; set; }

        string CollectFromPostCode { get; set; }

        string CollectFromCountryCode { get; set; }

        string CollectFromCountryName { get; set; }

        /// <summary>
        /// Creation fields are non-nullable and always hold a value. The modification fields below
        /// are nullable, so an unmodified note can be represented.
        /// </summary>
        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Nullable, so a note with no recorded print time can be represented.
        /// </summary>
        DateTime? PrintedOn { get; set; }
    }
}
