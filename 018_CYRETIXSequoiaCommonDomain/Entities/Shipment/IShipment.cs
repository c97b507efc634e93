/*
 * A shipment record that links lookups for type, category, state, locations, carriers and delivery
 * transport, plus consignor and consignee accounts. It also holds references such as the master,
 * house and container numbers, and audit fields for who created and last changed it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IShipment : ISequoiaEntity, IUniqueIdentifier
    {
        IShipmentTypeLookup ShipmentType { get; set; }

        IShipmentCategoryLookup ShipmentCategory { get; set; }

        IShipmentStateLookup ShipmentState { get; set; }

        IUnLocationLookup Origin { get; set; }

        IUnLocationLookup Destination { get; set; }

        IAccount Consignor { get; set; }

        IAccount Consignee { get; set; }

        IAirCarrierLookup AirCarrier { get; set; }

        IOceanCarrierLookup OceanCarrier { get; set; }

        IUnLocationLookup DeliveryDestination { get; set; }

        ICountryLookup DeliveryTransportCountry { get; set; }

        ITransportModeLookup DeliveryTransportMode { get; set; }

        IShedLookup DeliveryDestinationShed { get; set; }

        string ShipmentReference { get; set; }

        string FlightNumber { get; set; }

        DateTime? ShipmentDate { get; set; }

        int? Packages { get; set; }

        /// <summary>
        /// Not nullable, unlike Packages, so every implementation must hold some weight value.
        /// </summary>
        decimal GrossWeight { get; set; }

        string GoodsDescription { get; set; }

        string Master { get; set; }

        string House { get; set; }

        string MasterUcr { get; set; }

        DateTime? MasterUcrCloseDateTime { get; set; }

        string Voyage { get; set; }

        string Vessel { get; set; }

        /// <summary>
        /// Not nullable, so a time goes with every ShipmentState, while the FHL status time below
        /// is optional.
        /// </summary>
        DateTime ShipmentStateDateTime { get; set; }

        string DeliveryTransportIdentity { get; set; }

        DateTime? DeliveryDestinationDate { get; set; }

        int? FhlStatus { get; set; }

        DateTime? FhlStatusDateTime { get; set; }

        IList<string> ContainerNumbers { get; set; }

        /// <summary>
        /// Both audit pairs are required here, unlike ICollectionNote and IDeliveryNote, where the
        /// modified pair is nullable.
        /// </summary>
        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid ModifiedBy { get; set; }

        DateTime ModifiedOn { get; set; }

        string TrailerNumber { get; set; }

        /// <summary>
        /// Optional id of the latest message log entry; null when none is linked.
        /// </summary>
        Guid? LatestMessageLogId { get; set; }
    }
}
