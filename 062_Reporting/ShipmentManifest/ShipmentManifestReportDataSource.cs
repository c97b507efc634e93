/*
 * Flattens a shipment manifest and its jobs into string properties for a report.
 * CreateInitialDataSource fills the header fields once from the manifest.
 * MapHouseDataToNewDataSource then copies that header into a fresh instance for each job and adds
 * the house fields, so every job row repeats the header values. Shipper and consignee text prefers
 * a free-form air waybill address and otherwise is built from name and address parts. Names,
 * addresses and descriptions are upper-cased, and dates become day/month/year text.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Reporting.Common;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.ShipmentManifest
{
  [Serializable]
  public class ShipmentManifestReportDataSource
  {
    #region Report Properties

    // ReSharper disable InconsistentNaming
    public Bitmap HeaderImage { get; set; }

    public string Status { get; set; }

    public string MasterAirWaybillNumber { get; set; }

    public string Shipper { get; set; }

    public string Consignee { get; set; }

    public string AirportOfOrigin { get; set; }

    public string AirportOfDestination { get; set; }

    public string FlightNumber { get; set; }

    public string FlightDate { get; set; }

    public string TotalNumberOfPieces { get; set; }

    public string TotalGrossWeight { get; set; }

    public string NumberOfHouseAirWaybills { get; set; }

    /// <summary>
    /// Set from the manifest in PopulateShipmentDetails and never from a job, so every house row
    /// carries the same value.
    /// </summary>
    public string HouseAirWaybillNumber { get; set; }

    public string HouseDestination { get; set; }

    public string HouseShipper { get; set; }

    public string HouseConsignee { get; set; }

    public string HousePieces { get; set; }

    public string HouseWeight { get; set; }

    public string HouseDescription { get; set; }

    public string PrintedBy { get; set; }

    public string PrintedOn { get; set; }

    // ReSharper restore InconsistentNaming

    #endregion

    public static ShipmentManifestReportDataSource CreateInitialDataSource(IShipmentManifest shipmentManifest)
    {
      var dataSource = new ShipmentManifestReportDataSource();
      dataSource.PopulateShipmentDetails(shipmentManifest);
      return dataSource;
    }

    /// <summary>
    /// Expects a header source already filled by CreateInitialDataSource; a new instance is
    /// returned for each job, leaving the header instance for the next call.
    /// </summary>
    public static ShipmentManifestReportDataSource MapHouseDataToNewDataSource(
      ShipmentManifestReportDataSource headerDataSource, IShipmentManifestJob job)
    {
      var dataSource = new ShipmentManifestReportDataSource();
      // Header values must be injected first, because MapHouseDetail only overwrites the House
      // fields and relies on the injected copy for the rest.
      dataSource.InjectFrom(headerDataSource);
      dataSource.MapHouseDetail(job);
      return dataSource;
    }

    private void MapHouseDetail(IShipmentManifestJob job)
    {
      HouseDestination = job.Destination;
      // A non-empty air waybill address wins and is only upper-cased; otherwise the structured
      // shipper parts are joined by FormatNameAndAddress.
      HouseShipper = !string.IsNullOrEmpty(job.AirWaybillShipperAddress) ? job.AirWaybillShipperAddress.ToUpper() : FormatNameAndAddress(job.ShipperName, job.ShipperStreet1, job.ShipperStreet2, job.ShipperStreet3, job.ShipperCity, job.ShipperState, job.ShipperPostCode, job.ShipperCountryCode);
      HouseConsignee = !string.IsNullOrEmpty(job.AirWaybillConsigneeAddress) ? job.AirWaybillConsigneeAddress.ToUpper() : FormatNameAndAddress(job.ConsigneeName, job.ConsigneeStreet1, job.ConsigneeStreet2, job.ConsigneeStreet3, job.ConsigneeCity, job.ConsigneeState, job.ConsigneePostCode, job.ConsigneeCountryCode);
      HousePieces = job.Pieces;
      HouseWeight = job.Weight;
      HouseDescription = !string.IsNullOrEmpty(job.JobDescription) ? job.JobDescription.ToUpper() : string.Empty;
    }

    private void PopulateShipmentDetails(IShipmentManifest shipmentManifest)
    {
      // A finalised manifest prints as a shipment manifest, anything else as a pre manifest.
      Status = shipmentManifest.IsFinalised ? "SHIPMENT MANIFEST" : "PRE MANIFEST";
      MasterAirWaybillNumber = shipmentManifest.AirWaybillMaster;
      HouseAirWaybillNumber = shipmentManifest.AirWaybillHouse;
      Shipper = !string.IsNullOrEmpty(shipmentManifest.AirWaybillShipperAddress) ? shipmentManifest.AirWaybillShipperAddress.ToUpper() : FormatNameAndAddress(shipmentManifest.ShipperName, shipmentManifest.ShipperStreet1, shipmentManifest.ShipperStreet2, shipmentManifest.ShipperStreet3, shipmentManifest.ShipperCity, shipmentManifest.ShipperState, shipmentManifest.ShipperPostCode, shipmentManifest.ShipperCountryCode);
      Consignee = !string.IsNullOrEmpty(shipmentManifest.AirWaybillConsigneeAddress) ? shipmentManifest.AirWaybillConsigneeAddress.ToUpper() : FormatNameAndAddress(shipmentManifest.ConsigneeName, shipmentManifest.ConsigneeStreet1, shipmentManifest.ConsigneeStreet2, shipmentManifest.ConsigneeStreet3, shipmentManifest.ConsigneeCity, shipmentManifest.ConsigneeState, shipmentManifest.ConsigneePostCode, shipmentManifest.ConsigneeCountryCode);
      AirportOfOrigin = shipmentManifest.AirportOfOrigin;
      AirportOfDestination = shipmentManifest.AirportOfDestination;
      FlightNumber = shipmentManifest.FlightNumber;
      // Day is padded to two digits and month is not, so the fifth day of the third month prints
      // as 05/3/ and the year. The slash becomes the current culture's date separator. A missing
      // date gives empty text.
      FlightDate = shipmentManifest.FlightDate.HasValue ? shipmentManifest.FlightDate.Value.ToString("dd/M/yyyy") : string.Empty;
      TotalNumberOfPieces = shipmentManifest.TotalNumberOfPieces;
      TotalGrossWeight = shipmentManifest.TotalGrossWeight;
      // The count of jobs is formatted culture-invariantly, so it carries no culture-specific
      // digits or separators.
      NumberOfHouseAirWaybills = shipmentManifest.Jobs.Count.ToString(CultureInfo.InvariantCulture);
      PrintedBy = !string.IsNullOrEmpty(shipmentManifest.PrintedBy) ? shipmentManifest.PrintedBy.ToUpper() : string.Empty;
      // The print date comes from the local clock when the data is populated, not from the
      // manifest.
      PrintedOn = DateTime.Now.ToString("dd/M/yyyy");
    }

    /// <summary>
    /// The name goes on its own line, then street1, then each non-empty later part after a comma.
    /// For example, name "ab", street1 "1 x st", city "y" and the rest empty give "AB", a line
    /// break, then "1 X ST, Y".
    /// </summary>
    private string FormatNameAndAddress(string name, string street1, string street2, string street3, string city,string state, string postCode, string countryCode)
    {
      var formattedAddress = new StringBuilder();
      formattedAddress.Append(!string.IsNullOrEmpty(name) ? name.ToUpper() : string.Empty);
      formattedAddress.AppendLine();
      formattedAddress.Append(!string.IsNullOrEmpty(street1) ? street1.ToUpper() : string.Empty);
      formattedAddress.Append(GetAddressDetail(street2));
      formattedAddress.Append(GetAddressDetail(street3));
      formattedAddress.Append(GetAddressDetail(city));
      formattedAddress.Append(GetAddressDetail(state));
      formattedAddress.Append(GetAddressDetail(postCode));
      formattedAddress.Append(GetAddressDetail(countryCode));
      return formattedAddress.ToString();
    }

    /// <summary>
    /// Null or empty parts add nothing, so missing fields leave no stray comma between the parts
    /// that are present.
    /// </summary>
    private string GetAddressDetail(string addressDetail)
    {
      if (string.IsNullOrEmpty(addressDetail))
      {
        return string.Empty;
      }

      return string.Format(", {0}", addressDetail.ToUpper());
    }
  }
}
