/*
 * A shipment manifest: master and house air waybills, shipper and consignee addresses in two
 * forms, flight details, totals, and the jobs it lists.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IShipmentManifest : ISequoiaEntity, IUniqueIdentifier
    {
        bool IsFinalised { get; set; }

        string AirWaybillMaster { get; set; }

        string AirWaybillHouse { get; set; }

        /// <summary>
        /// Holds the address as one string alongside the split Shipper fields below; the two forms
        /// are independent properties.
        /// </summary>
        string AirWaybillShipperAddress { get; set; }

        string ShipperName { get; set; }

        string ShipperStreet1 { get; set; }

        string ShipperStreet2 { get; set; }

        string ShipperStreet3 { get; set; }
            
        string ShipperCity { get; set; }

        string ShipperState { get; set; }

        string ShipperPostCode { get; set; }

        string ShipperCountryCode { get; set; }

        string AirWaybillConsigneeAddress { get; set; }

        string ConsigneeName { get; set; }

        string ConsigneeStreet1 { get; set; }

        string ConsigneeStreet2 { get; set; }

        string ConsigneeStreet3 { get; set; }

        string ConsigneeCity { get; set; }

        string ConsigneeState { get; set; }

        string ConsigneePostCode { get; set; }

        string ConsigneeCountryCode { get; set; }

        string AirportOfOrigin { get; set; }

        string FlightNumber { get; set; }

        DateTime? FlightDate { get; set; }

        /// <summary>
        /// Totals are strings rather than the int and decimal used in IShipment, so any text,
        /// including formatting, is kept as given.
        /// </summary>
        string TotalNumberOfPieces { get; set; }

        string AirportOfDestination { get; set; }

        string TotalGrossWeight { get; set; }

        string PrintedBy { get; set; }

        IList<IShipmentManifestJob> Jobs { get; set; }
    }
}
