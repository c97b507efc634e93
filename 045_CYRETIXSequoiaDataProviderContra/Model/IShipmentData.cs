#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Shipment data class.
    /// </summary>
    public interface IShipmentData
    {
        /// <summary>
        ///     Gets or sets the ShipmentId.
        /// </summary>
        Guid ShipmentId { get; set; }

        /// <summary>
        ///     Gets or sets the ShipmentTypeId.
        /// </summary>
        Guid ShipmentTypeId { get; set; }

        /// <summary>
        ///     Gets or sets the ShipmentCategoryId.
        /// </summary>
        Guid ShipmentCategoryId { get; set; }

        /// <summary>
        ///     Gets or sets the ShipmentStateId.
        /// </summary>
        Guid ShipmentStateId { get; set; }

        /// <summary>
        ///     Gets or sets the ConsolidationId.
        /// </summary>
        Nullable<Guid> ConsolidationId { get; set; }

        /// <summary>
        ///     Gets or sets the OriginUnLocationId.
        /// </summary>
        Nullable<Guid> OriginUnLocationId { get; set; }

        /// <summary>
        ///     Gets or sets the DestinationUnLocationId.
        /// </summary>
        Nullable<Guid> DestinationUnLocationId { get; set; }

        /// <summary>
        ///     Gets or sets the ConsignorAccountId.
        /// </summary>
        Nullable<Guid> ConsignorAccountId { get; set; }

        /// <summary>
        ///     Gets or sets the ConsigneeAccountId.
        /// </summary>
        Nullable<Guid> ConsigneeAccountId { get; set; }

        /// <summary>
        ///     Gets or sets the AirCarrierId.
        /// </summary>
        Nullable<Guid> AirCarrierId { get; set; }

        /// <summary>
        ///     Gets or sets the OceanCarrierId.
        /// </summary>
        Nullable<Guid> OceanCarrierId { get; set; }

        /// <summary>
        ///     Gets or sets the DeliveryDestinationUnLocationId.
        /// </summary>
        Nullable<Guid> DeliveryDestinationUnLocationId { get; set; }

        /// <summary>
        ///     Gets or sets the DeliveryTransportCountryId.
        /// </summary>
        Nullable<Guid> DeliveryTransportCountryId { get; set; }

        /// <summary>
        ///     Gets or sets the DeliveryTransportModeId.
        /// </summary>
        Nullable<Guid> DeliveryTransportModeId { get; set; }

        /// <summary>
        ///     Gets or sets the DeliveryDestinationShedId.
        /// </summary>
        Nullable<Guid> DeliveryDestinationShedId { get; set; }

        /// <summary>
        ///     Gets or sets the ShipmentReference.
        /// </summary>
        string ShipmentReference { get; set; }

        /// <summary>
        ///     Gets or sets the FlightNumber.
        /// </summary>
        string FlightNumber { get; set; }

        /// <summary>
        ///     Gets or sets the ShipmentDate.
        /// </summary>
        Nullable<DateTime> ShipmentDate { get; set; }

        /// <summary>
        ///     Gets or sets the Packages.
        /// </summary>
        Nullable<int> Packages { get; set; }

        /// <summary>
        ///     Gets or sets the GrossWeight.
        /// </summary>
        decimal GrossWeight { get; set; }

        /// <summary>
        ///     Gets or sets the GoodsDescription.
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        ///     Gets or sets the Master.
        /// </summary>
        string Master { get; set; }

        /// <summary>
        ///     Gets or sets the House.
        /// </summary>
        string House { get; set; }

        /// <summary>
        ///     Gets or sets the MasterUcr.
        /// </summary>
        string MasterUcr { get; set; }

        /// <summary>
        ///     Gets or sets the MasterUcrCloseDateTime.
        /// </summary>
        Nullable<DateTime> MasterUcrCloseDateTime { get; set; }

        /// <summary>
        ///     Gets or sets the Voyage.
        /// </summary>
        string Voyage { get; set; }

        /// <summary>
        ///     Gets or sets the Vessel.
        /// </summary>
        string Vessel { get; set; }

        /// <summary>
        ///     Gets or sets the ShipmentStateDateTime.
        /// </summary>
        DateTime ShipmentStateDateTime { get; set; }

        /// <summary>
        ///     Gets or sets the DeliveryTransportIdentity.
        /// </summary>
        string DeliveryTransportIdentity { get; set; }

        /// <summary>
        ///     Gets or sets the DeliveryDestinationDate.
        /// </summary>
        Nullable<DateTime> DeliveryDestinationDate { get; set; }

        /// <summary>
        ///     Gets or sets whether this shipment is pending disassociation.
        /// </summary>
        bool IsPendingDisassociation { get; set; }

        /// <summary>
        ///     Gets or sets whether the Close MUCR message has been sent for this shipment.
        /// </summary>
        bool HasCloseMucrBeenSent { get; set; }

        /// <summary>
        ///     Gets or sets whether the Close MUCR message can be sent for this shipment.
        /// </summary>
        bool CanCloseMucrBeSent { get; set; }

        /// <summary>
        ///     Gets or sets the FhlStatus.
        /// </summary>
        Nullable<int> FhlStatus { get; set; }

        /// <summary>
        ///     Gets or sets the FhlStatusDateTime.
        /// </summary>
        Nullable<DateTime> FhlStatusDateTime { get; set; }

        /// <summary>
        ///     Gets or sets the container numbers of containers associated with this shipment.
        /// </summary>
        IList<string> ContainerNumbers { get; set; }

        /// <summary>
        ///     Indicates if this domain object has been deleted.
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        ///     Gets or sets the Id of the user that created the data object.
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        ///     Gets or sets the timestamp of when the data object was created.
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     Gets or sets the Id of the user that last modified the data object.
        /// </summary>
        Guid ModifiedBy { get; set; }

        /// <summary>
        ///     Gets or sets the timestamp of when the data object was modified.
        /// </summary>
        DateTime ModifiedOn { get; set; }

        /// <summary>
        ///     Gets or sets the TrailerNumber.
        /// </summary>
        string TrailerNumber { get; set; }

        /// <summary>
        /// Every shipment can have many CIMs sent and received, which indicate the status of the CIM
        /// process at the central CIM component.
        /// </summary>
        Nullable<Guid> LatestMessageLogId { get; set; }
    }
}
