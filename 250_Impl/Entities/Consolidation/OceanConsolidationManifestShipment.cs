/*
 * Holds one house shipment line of an ocean consolidation manifest. It records the house bill of
 * lading number, the destination, shipper and consignee details, and pieces, weight and
 * description as text. Its party fields match the ocean manifest's by name; nothing here copies
 * values between the two.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Consolidation
{
    public class OceanConsolidationManifestShipment : IOceanConsolidationManifestShipment
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string HouseBillOfLadingNumber { get; set; }
        public string Destination { get; set; }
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
        /// <summary>
        /// Held as text with no parsing, so any format a caller supplies is kept as is.
        /// </summary>
        public string Pieces { get; set; }
        public string Weight { get; set; }
        public string Description { get; set; }
    }
}
