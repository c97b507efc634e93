/*
 * Holds one air consolidation manifest as plain data. It records a master air waybill with its
 * shipper and consignee details, the flight and route, totals and the printer's name, plus the
 * list of house shipments it carries. Every member is an auto-property with no checks, so any
 * value, including null, is stored as given.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Consolidation
{
    public class ConsolidationManifest : IConsolidationManifest
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// No code in this class reads IsFinalised, so setting it changes nothing else on the
        /// object.
        /// </summary>
        public bool IsFinalised { get; set; }
        public string AirWaybillPrefix { get; set; }
        public string AirWaybillMaster { get; set; }
        public string AirWaybillShipperAddress { get; set; }
        public string ShipperName { get; set; }
        public string ShipperStreet1 { get; set; }
        public string ShipperStreet2 { get; set; }
        public string ShipperStreet3 { get; set; }
        public string ShipperCity { get; set; }
        public string ShipperState { get; set; }
        public string ShipperPostCode { get; set; }
        public string ShipperCountryCode { get; set; }
        public string ShipperTraderIdentifier { get; set; }
        public string ShipperContactDetail { get; set; }
        public string AirWaybillConsigneeAddress { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeStreet1 { get; set; }
        public string ConsigneeStreet2 { get; set; }
        public string ConsigneeStreet3 { get; set; }
        public string ConsigneeCity { get; set; }
        public string ConsigneeState { get; set; }
        public string ConsigneePostCode { get; set; }
        public string ConsigneeCountryCode { get; set; }
        public string ConsigneeTraderIdentifier { get; set; }
        public string ConsigneeContactDetail { get; set; }
        public string AirportOfOrigin { get; set; }
        public string FlightNumber { get; set; }
        /// <summary>
        /// Nullable, so a manifest can exist without a flight date.
        /// </summary>
        public DateTime? FlightDate { get; set; }
        /// <summary>
        /// The piece count and, below, the gross weight are held as text. Nothing here parses or
        /// sums them, or checks them against the shipments' own Pieces and Weight values.
        /// </summary>
        public string TotalNumberOfPieces { get; set; }
        public string AirportOfDestination { get; set; }
        public string TotalGrossWeight { get; set; }
        public string PrintedBy { get; set; }
        /// <summary>
        /// No constructor assigns this list, so it is null until a caller sets it. Code that adds
        /// shipments must create the list first.
        /// </summary>
        public IList<IConsolidationManifestShipment> Shipments { get; set; }
        /// <summary>
        /// A plain Guid separate from Id and Parent; if it is never set it holds Guid.Empty.
        /// </summary>
        public Guid ConsolidationId { get; set; }
    }
}
