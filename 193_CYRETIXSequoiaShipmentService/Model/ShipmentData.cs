namespace CYRETIX.Sequoia.ShipmentService.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    /// <summary>
    /// The shipment data.
    /// </summary>
    public class ShipmentData : IShipmentData
    {
        /// <summary>
        /// Gets or sets the shipment id.
        /// </summary>
        public Guid ShipmentId { get; set; }

        /// <summary>
        /// Gets or sets the shipment type id.
        /// </summary>
        public Guid ShipmentTypeId { get; set; }

        /// <summary>
        /// Gets or sets the shipment category id.
        /// </summary>
        public Guid ShipmentCategoryId { get; set; }

        /// <summary>
        /// Gets or sets the shipment state id.
        /// </summary>
        public Guid ShipmentStateId { get; set; }

        /// <summary>
        /// Gets or sets consolidation id, <see cref="Guid"/>.
        /// </summary>
        public Guid? ConsolidationId { get; set; }

        /// <summary>
        /// Gets or sets the origin unlocation id.
        /// </summary>
        public Guid? OriginUnLocationId { get; set; }

        /// <summary>
        /// Gets or sets the destination unlocation id.
        /// </summary>
        public Guid? DestinationUnLocationId { get; set; }

        /// <summary>
        /// Gets or sets the consignor account id.
        /// </summary>
        public Guid? ConsignorAccountId { get; set; }

        /// <summary>
        /// Gets or sets the consignee account id.
        /// </summary>
        public Guid? ConsigneeAccountId { get; set; }

        /// <summary>
        /// Gets or sets the air carrier id.
        /// </summary>
        public Guid? AirCarrierId { get; set; }

        /// <summary>
        /// Gets or sets the ocean carrier id.
        /// </summary>
        public Guid? OceanCarrierId { get; set; }

        /// <summary>
        /// Gets or sets the delivery destination unlocation id.
        /// </summary>
        public Guid? DeliveryDestinationUnLocationId { get; set; }

        /// <summary>
        /// Gets or sets the delivery transport country id.
        /// </summary>
        public Guid? DeliveryTransportCountryId { get; set; }

        /// <summary>
        /// Gets or sets the delivery transport mode id.
        /// </summary>
        public Guid? DeliveryTransportModeId { get; set; }

        /// <summary>
        /// Gets or sets the delivery destination shed id.
        /// </summary>
        public Guid? DeliveryDestinationShedId { get; set; }

        /// <summary>
        /// Gets or sets the shipment reference.
        /// </summary>
        public string ShipmentReference { get; set; }

        /// <summary>
        /// Gets or sets the flight number.
        /// </summary>
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the shipment date.
        /// </summary>
        public DateTime? ShipmentDate { get; set; }

        /// <summary>
        /// Gets or sets the packages.
        /// </summary>
        public int? Packages { get; set; }

        /// <summary>
        /// Gets or sets the gross weight.
        /// </summary>
        public decimal GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the goods description.
        /// </summary>
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the master.
        /// </summary>
        public string Master { get; set; }

        /// <summary>
        /// Gets or sets the house.
        /// </summary>
        public string House { get; set; }

        /// <summary>
        /// Gets or sets the master ucr.
        /// </summary>
        public string MasterUcr { get; set; }

        /// <summary>
        /// Gets or sets the master ucr close date time.
        /// </summary>
        public DateTime? MasterUcrCloseDateTime { get; set; }

        /// <summary>
        /// Gets or sets the voyage.
        /// </summary>
        public string Voyage { get; set; }

        /// <summary>
        /// Gets or sets the vessel.
        /// </summary>
        public string Vessel { get; set; }

        /// <summary>
        /// Gets or sets the shipment state date time.
        /// </summary>
        public DateTime ShipmentStateDateTime { get; set; }

        /// <summary>
        /// Gets or sets the delivery transport identity.
        /// </summary>
        public string DeliveryTransportIdentity { get; set; }

        /// <summary>
        /// Gets or sets the delivery destination date.
        /// </summary>
        public DateTime? DeliveryDestinationDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is pending disassociation.
        /// </summary>
        public bool IsPendingDisassociation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the close mucr has been sent.
        /// </summary>
        public bool HasCloseMucrBeenSent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the close mucr can be sent.
        /// </summary>
        public bool CanCloseMucrBeSent { get; set; }

        /// <summary>
        /// Gets or sets the fhl status.
        /// </summary>
        public int? FhlStatus { get; set; }

        /// <summary>
        /// Gets or sets the fhlStatusTime.
        /// </summary>
        public DateTime? FhlStatusDateTime { get; set; }

        /// <summary>
        /// Gets or sets the container numbers.
        /// </summary>
        public IList<string> ContainerNumbers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is deleted.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        public Guid ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the TrailerNumber.
        /// </summary>
        public string TrailerNumber { get; set; }

        /// <summary>
        /// Gets or sets the latest MessageLog id, 
        /// that the Shipment has been updated, i.e. nulled, by.
        /// </summary>
        public Guid? LatestMessageLogId { get; set; }
    }
}
