/*
 * Declares the shape of one Shipment list row: the shipment id with its type, category and state,
 * references, flight, packages and weight, goods description, master UCR and its close time,
 * master and house, vessel and voyage, carriers, ports, parties, UN locations, containers and
 * trailer.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's Shipment list, as the list service returns it.
    /// </summary>
    public interface IShipmentListItem : IRecordIdentifier
    {
        /// <summary>
        /// Four non-nullable Guids identify the shipment and its type, category and state; the
        /// matching Description strings further down carry their display text, and nothing here
        /// keeps each id and text in step.
        /// </summary>
        Guid ShipmentID { get; set; }

        Guid ShipmentTypeID { get; set; }

        Guid ShipmentCategoryID { get; set; }

        Guid ShipmentStateID { get; set; }

        string ShipmentReference { get; set; }

        string FlightNumber { get; set; }

        int? Packages { get; set; }

        double? GrossWeight { get; set; }

        string GoodsDescription { get; set; }

        string MasterUcr { get; set; }

        DateTime? MasterUcrCloseDateTime { get; set; }

        string Master { get; set; }

        string House { get; set; }

        DateTime? ShipmentDate { get; set; }

        string Vessel { get; set; }

        string Voyage { get; set; }

        /// <summary>
        /// ShipmentStateDateTime and ModifiedOn are non-nullable here, unlike ModifiedOn in several
        /// other list items of this namespace, so a row always carries both times.
        /// </summary>
        DateTime ShipmentStateDateTime { get; set; }

        bool IsDeleted { get; set; }

        string AirCarrierCode { get; set; }

        string AirCarrierName { get; set; }

        string OceanCarrierCode { get; set; }

        string OceanCarrierName { get; set; }

        string OriginPortCode { get; set; }

        string DestinationPortCode { get; set; }

        string ConsigneeName { get; set; }

        string ConsignorName { get; set; }

        string ShipmentTypeDescription { get; set; }

        string ShipmentStateDescription { get; set; }

        string ShipmentCategoryDescription { get; set; }

        DateTime ModifiedOn { get; set; }

        /// <summary>
        /// The UN location ids are nullable Guids beside the port code strings, so a row may carry
        /// a code with no location id.
        /// </summary>
        Guid? OriginUnLocationID { get; set; }

        Guid? DestinationUnLocationID { get; set; }

        /// <summary>
        /// ShipmentContainers is one string, not a collection, so all of a shipment's containers
        /// arrive in a single value.
        /// </summary>
        string ShipmentContainers { get; set; }

        string TrailerNumber { get; set; }
    }
}
