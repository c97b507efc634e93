/*
 * Holds one ocean consolidation manifest as plain data. It records the master bill of lading and
 * booking reference, shipper and consignee details, vessel, ports and sailing date, totals, print
 * details and the list of house shipments. It mirrors the air manifest but has no trader
 * identifier, contact or finalised fields, and it adds a print date. All members are unchecked
 * auto-properties.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Consolidation
{
    public class OceanConsolidationManifest : IOceanConsolidationManifest
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string BillOfLadingNumber { get; set; }
        public string BookingReferenceNumber { get; set; }
        public string ShipperAddress { get; set; }
        public string ShipperName { get; set; }
        public string ShipperStreet1 { get; set; }
        public string ShipperStreet2 { get; set; }
        public string ShipperStreet3 { get; set; }
        public string ShipperCity { get; set; }
        public string ShipperState { get; set; }
        public string ShipperPostCode { get; set; }
        public string ShipperCountryCode { get; set; }
        public string ConsigneeAddress { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeStreet1 { get; set; }
        public string ConsigneeStreet2 { get; set; }
        public string ConsigneeStreet3 { get; set; }
        public string ConsigneeCity { get; set; }
        public string ConsigneeState { get; set; }
        public string ConsigneePostCode { get; set; }
        public string ConsigneeCountryCode { get; set; }
        public string PortOfOrigin { get; set; }
        public string VesselName { get; set; }
        /// <summary>
        /// Nullable, unlike DatePrinted below, so a manifest may have no sailing date.
        /// </summary>
        public DateTime? SailingDate { get; set; }
        public string TotalNumberOfPieces { get; set; }
        public string PortOfDestination { get; set; }
        public string TotalGrossWeight { get; set; }
        /// <summary>
        /// Not nullable, so if it is never set it holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DatePrinted { get; set; }
        public string PrintedBy { get; set; }
        /// <summary>
        /// No constructor creates this list, so it is null until assigned.
        /// </summary>
        public IList<IOceanConsolidationManifestShipment> Shipments { get; set; }
        public Guid ConsolidationId { get; set; }
    }
}
