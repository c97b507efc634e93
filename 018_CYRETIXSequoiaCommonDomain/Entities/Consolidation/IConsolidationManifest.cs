/*
 * Holds the printable data of an air consolidation manifest. It has master air waybill details,
 * shipper and consignee blocks as flat strings, flight details and a list of shipment lines. It
 * points back to its consolidation through the ConsolidationId Guid rather than an object
 * reference.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Consolidation
{
  using System;
  using System.Collections.Generic;

  public interface IConsolidationManifest : ISequoiaEntity, IUniqueIdentifier
  {
    /// <summary>
    /// IsFinalised is a plain settable flag, and the contract does not block changes to other
    /// fields once it is set.
    /// </summary>
    bool IsFinalised { get; set; }
    string AirWaybillMaster { get; set; }
    string AirWaybillShipperAddress { get; set; }
    string ShipperName { get; set; }
    string ShipperStreet1 { get; set; }
    string ShipperStreet2 { get; set; }
    string ShipperStreet3 { get; set; }
    string ShipperCity { get; set; }
    string ShipperState { get; set; }
    string ShipperPostCode { get; set; }
    string ShipperCountryCode { get; set; }
    string ShipperTraderIdentifier { get; set; }
    string ShipperContactDetail { get; set; }
    string AirWaybillConsigneeAddress { get; set; }
    string ConsigneeName { get; set; }
    string ConsigneeStreet1 { get; set; }
    string ConsigneeStreet2 { get; set; }
    string ConsigneeStreet3 { get; set; }
    string ConsigneeCity { get; set; }
    string ConsigneeState { get; set; }
    string ConsigneePostCode { get; set; }
    string ConsigneeCountryCode { get; set; }
    string ConsigneeTraderIdentifier { get; set; }
    string ConsigneeContactDetail { get; set; }
    string AirportOfOrigin { get; set; }
    string FlightNumber { get; set; }
    DateTime? FlightDate { get; set; }
    /// <summary>
    /// Totals are strings, not numbers, so this contract neither checks their format nor sums them
    /// from Shipments.
    /// </summary>
    string TotalNumberOfPieces { get; set; }
    string AirportOfDestination { get; set; }
    string TotalGrossWeight { get; set; }
    string PrintedBy { get; set; }
    IList<IConsolidationManifestShipment> Shipments { get; set; }
    Guid ConsolidationId { get; set; }
  }
}
