/*
 * Shapes an ocean consolidation manifest into report rows, one per house bill, each carrying the
 * same consolidation header. The header instance is built first from the manifest. Then, for every
 * shipment, a fresh instance copies the header's properties through ValueInjecter and adds that
 * shipment's house fields, so the header must be fully populated before rows are mapped. Party
 * names and addresses are uppercased. A non-empty address string wins over the separate name and
 * street parts, which are otherwise assembled by one shared formatter.
 */
using System;
using System.Drawing;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.ConsolidationManifest
{
    public class OceanConsolidationManifestReportDataSource
    {
        public Bitmap HeaderImage { get; set; }
        public string ConsolidationStatus { get; set; }
        public string BillOfLadingNumber { get; set; }
        public string BookingReferenceNumber { get; set; }
        public string ShipperNameAndAddress { get; set; }
        public string ConsigneeNameAndAddress { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string TotalPieces { get; set; }
        public string TotalGross { get; set; }
        public string Vessel { get; set; }
        public string NumberOfHouseBills { get; set; }
        public string SailingDate { get; set; }
        public string HouseBillOfLading { get; set; }
        public string HouseDestination { get; set; }
        public string HouseShipper { get; set; }
        public string HouseConsignee { get; set; }
        public string HousePieces { get; set; }
        public string HouseWeight { get; set; }
        public string HouseDescription { get; set; }
        public string PrintedBy { get; set; }
        public string DatePrinted { get; set; }

        /// <summary>
        /// Builds only the header part; house fields stay null on this instance, which serves as
        /// the template for the per-shipment rows.
        /// </summary>
        public static OceanConsolidationManifestReportDataSource CreateInitialDataSource(IOceanConsolidationManifest oceanConsolidationManifest)
        {
            OceanConsolidationManifestReportDataSource reportDataSource = new OceanConsolidationManifestReportDataSource();
            reportDataSource.PopulateConsolidationDetails(oceanConsolidationManifest);
            return reportDataSource;
        }

        /// <summary>
        /// InjectFrom copies properties with matching names and types from the header, so a new
        /// header property reaches each row without changes here; the house fields are then written
        /// over the copied values.
        /// </summary>
        public static OceanConsolidationManifestReportDataSource MapHouseDataToNewDataSource(
           OceanConsolidationManifestReportDataSource headerDataSource,
           IOceanConsolidationManifestShipment shipment)
        {
            OceanConsolidationManifestReportDataSource dataSource = new OceanConsolidationManifestReportDataSource();
            dataSource.InjectFrom(headerDataSource);
            dataSource.MapHouseDetail(shipment);
            return dataSource;
        }

        private void MapHouseDetail(IOceanConsolidationManifestShipment shipment)
        {
            HouseBillOfLading = shipment.HouseBillOfLadingNumber;
            HouseDestination = shipment.Destination;
            // A non-empty free-form address is used in upper case and the separate parts are
            // ignored; otherwise the name and parts are formatted into two lines.
            HouseShipper = !string.IsNullOrEmpty(shipment.ShipperAddress) ? shipment.ShipperAddress.ToUpper() :
                FormatNameAndAddress(shipment.ShipperName, shipment.ShipperStreet1, shipment.ShipperStreet2,
                shipment.ShipperStreet3, shipment.ShipperCity, shipment.ShipperState, shipment.ShipperPostCode,
                shipment.ShipperCountryCode);
            HouseConsignee = !String.IsNullOrEmpty(shipment.ConsigneeAddress) ? shipment.ConsigneeAddress.ToUpper() : 
                FormatNameAndAddress(
                shipment.ConsigneeName, shipment.ConsigneeStreet1, shipment.ConsigneeStreet2, shipment.ConsigneeStreet3,
                shipment.ConsigneeCity, shipment.ConsigneeState, shipment.ConsigneePostCode, shipment.ConsigneeCountryCode);
            // Pieces and weight are copied as the given text, whereas the description is
            // uppercased and a null or empty one becomes empty.
            HousePieces = shipment.Pieces;
            HouseWeight = shipment.Weight;
            HouseDescription = !String.IsNullOrEmpty(shipment.Description) ? shipment.Description.ToUpper() : 
                string.Empty;
        }

        /// <summary>
        /// Fills the header fields shared by every row. It reads the Shipments collection for the
        /// house bill count, so the manifest needs a non-null list even when it has no shipments.
        /// </summary>
        private void PopulateConsolidationDetails(IOceanConsolidationManifest oceanConsolidationManifest)
        {
            BillOfLadingNumber = oceanConsolidationManifest.BillOfLadingNumber;
            BookingReferenceNumber = oceanConsolidationManifest.BookingReferenceNumber;
            ShipperNameAndAddress = !string.IsNullOrEmpty(oceanConsolidationManifest.ShipperAddress) ? oceanConsolidationManifest.ShipperAddress.ToUpper() :
                FormatNameAndAddress(oceanConsolidationManifest.ShipperName, oceanConsolidationManifest.ShipperStreet1, oceanConsolidationManifest.ShipperStreet2,
                oceanConsolidationManifest.ShipperStreet3, oceanConsolidationManifest.ShipperCity, oceanConsolidationManifest.ShipperState, oceanConsolidationManifest.ShipperPostCode,
                oceanConsolidationManifest.ShipperCountryCode);
            ConsigneeNameAndAddress = !String.IsNullOrEmpty(oceanConsolidationManifest.ConsigneeAddress) ? oceanConsolidationManifest.ConsigneeAddress.ToUpper() :
                FormatNameAndAddress(oceanConsolidationManifest.ConsigneeName, oceanConsolidationManifest.ConsigneeStreet1, oceanConsolidationManifest.ConsigneeStreet2,
                oceanConsolidationManifest.ConsigneeStreet3, oceanConsolidationManifest.ConsigneeCity, oceanConsolidationManifest.ConsigneeState, oceanConsolidationManifest.ConsigneePostCode,
                oceanConsolidationManifest.ConsigneeCountryCode);
            Origin = oceanConsolidationManifest.PortOfOrigin;
            Destination = oceanConsolidationManifest.PortOfDestination;
            // Both dates use day/month/four-digit year; a missing sailing date becomes empty,
            // while the print date is never missing.
            DatePrinted = oceanConsolidationManifest.DatePrinted.ToString("dd/MM/yyyy");
            SailingDate = oceanConsolidationManifest.SailingDate != null ? oceanConsolidationManifest.SailingDate.Value.ToString("dd/MM/yyyy") : string.Empty;
            PrintedBy = !String.IsNullOrEmpty(oceanConsolidationManifest.PrintedBy) ? oceanConsolidationManifest.PrintedBy.ToUpper() : string.Empty;
            Vessel = oceanConsolidationManifest.VesselName;
            TotalPieces = oceanConsolidationManifest.TotalNumberOfPieces;
            TotalGross = oceanConsolidationManifest.TotalGrossWeight;
            NumberOfHouseBills = Convert.ToString(oceanConsolidationManifest.Shipments.Count);
            // The status text is fixed for this report rather than taken from the manifest.
            ConsolidationStatus = "CONSOLIDATION MANIFEST";
        }

        /// <summary>
        /// Puts the uppercased name on the first line and street1 on the second, then appends each
        /// further non-empty part after a comma and space. For name abc, street1 x st and city y,
        /// the result is ABC, a line break, then X ST, Y. If street1 is empty but city is set, the
        /// second line begins with the comma.
        /// </summary>
        private string FormatNameAndAddress(string name, string street1, string street2, string street3, string city, string state, string postCode, string countryCode)
        {
            StringBuilder fullAddress = new StringBuilder();
            fullAddress.Append(!string.IsNullOrEmpty(name) ? name.ToUpper() : string.Empty);
            fullAddress.AppendLine();
            fullAddress.Append(!string.IsNullOrEmpty(street1) ? street1.ToUpper() : string.Empty);
            fullAddress.Append(GetAddressDetail(street2));
            fullAddress.Append(GetAddressDetail(street3));
            fullAddress.Append(GetAddressDetail(city));
            fullAddress.Append(GetAddressDetail(state));
            fullAddress.Append(GetAddressDetail(postCode));
            fullAddress.Append(GetAddressDetail(countryCode));
            return fullAddress.ToString();
        }

        /// <summary>
        /// Returns an empty string for a null or empty part, so a skipped part adds no separator.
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
