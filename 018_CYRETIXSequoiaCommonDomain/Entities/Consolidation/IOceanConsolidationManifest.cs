/*
 * Is the ocean counterpart of the air consolidation manifest. It has bill of lading and booking
 * references, shipper and consignee blocks, vessel and sailing details, and a list of house bill
 * shipment lines, and it links to its consolidation by ConsolidationId. Unlike the air manifest,
 * it has no IsFinalised flag and no trader identifier or contact fields.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Consolidation
{
  using System;
  using System.Collections.Generic;

  public interface IOceanConsolidationManifest : ISequoiaEntity, IUniqueIdentifier
  {
    string BillOfLadingNumber { get; set; }
    string BookingReferenceNumber { get; set; }
    string ShipperAddress { get; set; }
    string ShipperName { get; set; }
    string ShipperStreet1 { get; set; }
    string ShipperStreet2 { get; set; }
    string ShipperStreet3 { get; set; }
    string ShipperCity { get; set; }
    string ShipperState { get; set; }
    string ShipperPostCode { get; set; }
    string ShipperCountryCode { get; set; }
    string ConsigneeAddress { get; set; }
    string ConsigneeName { get; set; }
    string ConsigneeStreet1 { get; set; }
    string ConsigneeStreet2 { get; set; }
    string ConsigneeStreet3 { get; set; }
    string ConsigneeCity { get; set; }
    string ConsigneeState { get; set; }
    string ConsigneePostCode { get; set; }
    string ConsigneeCountryCode { get; set; }
    string PortOfOrigin { get; set; }
    string VesselName { get; set; }
    DateTime? SailingDate { get; set; }
    string TotalNumberOfPieces { get; set; }
    string PortOfDestination { get; set; }
    string TotalGrossWeight { get; set; }
    /// <summary>
    /// DatePrinted is non-nullable and always holds a date, while SailingDate may be null.
    /// </summary>
    DateTime DatePrinted { get; set; }
    string PrintedBy { get; set; }
    IList<IOceanConsolidationManifestShipment> Shipments { get; set; }
    Guid ConsolidationId { get; set; }
  }
}
