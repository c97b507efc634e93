namespace CYRETIX.Sequoia.Reporting.Reports.ConsolidationManifest
{
    using System;
    using System.Drawing;
    using System.Text;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using Omu.ValueInjecter;

    /// <summary>
    /// Represents the report data source for the <see cref="ConsolidationManifestReport"/>.
    /// </summary>
    [Serializable]
    public class ConsolidationManifestReportDataSource
    {
        /// <summary>
        /// Gets or sets the header image.
        /// </summary>
        /// <value>The header image.</value>
        public Bitmap HeaderImage { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the master air waybill number.
        /// </summary>
        /// <value>The master air waybill number.</value>
        public string MasterAirWaybillNumber { get; set; }

        /// <summary>
        /// Gets or sets the shipper.
        /// </summary>
        /// <value>The shipper.</value>
        public string Shipper { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>The consignee.</value>
        public string Consignee { get; set; }

        /// <summary>
        /// Gets or sets the airport of origin.
        /// </summary>
        /// <value>The airport of origin.</value>
        public string AirportOfOrigin { get; set; }

        /// <summary>
        /// Gets or sets the airport of destination.
        /// </summary>
        /// <value>The airport of destination.</value>
        public string AirportOfDestination { get; set; }

        /// <summary>
        /// Gets or sets the flight number.
        /// </summary>
        /// <value>The flight number.</value>
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the flight date.
        /// </summary>
        /// <value>The flight date.</value>
        public string FlightDate { get; set; }

        /// <summary>
        /// Gets or sets the total number of pieces.
        /// </summary>
        /// <value>The total number of pieces.</value>
        public string TotalNumberOfPieces { get; set; }

        /// <summary>
        /// Gets or sets the total gross weight.
        /// </summary>
        /// <value>The total gross weight.</value>
        public string TotalGrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the number of house air waybills.
        /// </summary>
        /// <value>The number of house air waybills.</value>
        public string NumberOfHouseAirWaybills { get; set; }

        /// <summary>
        /// Gets or sets the house air waybill number.
        /// </summary>
        /// <value>The house air waybill number.</value>
        public string HouseAirWaybillNumber { get; set; }

        /// <summary>
        /// Gets or sets the house destination.
        /// </summary>
        /// <value>The house destination.</value>
        public string HouseDestination { get; set; }

        /// <summary>
        /// Gets or sets the house shipper.
        /// </summary>
        /// <value>The house shipper.</value>
        public string HouseShipper { get; set; }

        /// <summary>
        /// Gets or sets the house consignee.
        /// </summary>
        /// <value>The house consignee.</value>
        public string HouseConsignee { get; set; }

        /// <summary>
        /// Gets or sets the house pieces.
        /// </summary>
        /// <value>The house pieces.</value>
        public string HousePieces { get; set; }

        /// <summary>
        /// Gets or sets the house weight.
        /// </summary>
        /// <value>The house weight.</value>
        public string HouseWeight { get; set; }

        /// <summary>
        /// Gets or sets the house description.
        /// </summary>
        /// <value>The house description.</value>
        public string HouseDescription { get; set; }

        /// <summary>
        /// Gets or sets the printed by.
        /// </summary>
        /// <value>The printed by.</value>
        public string PrintedBy { get; set; }

        /// <summary>
        /// Gets or sets the printed on.
        /// </summary>
        /// <value>The printed on.</value>
        public string PrintedOn { get; set; }

        /// <summary>
        /// Creates the initial data source.
        /// </summary>
        /// <param name="consolidationManifest">The consolidation manifest.</param>
        /// <returns>ConsolidationManifestReportDataSource.</returns>
        public static ConsolidationManifestReportDataSource CreateInitialDataSource(IConsolidationManifest consolidationManifest)
        {
            var dataSource = new ConsolidationManifestReportDataSource();

            // Consolidation details
            dataSource.PopulateConsolidationDetails(consolidationManifest);

            return dataSource;
        }

        /// <summary>
        /// Maps the house data to new data source.
        /// </summary>
        /// <param name="headerDataSource">The header data source.</param>
        /// <param name="shipment">The shipment.</param>
        /// <returns>ConsolidationManifestReportDataSource.</returns>
        public static ConsolidationManifestReportDataSource MapHouseDataToNewDataSource(ConsolidationManifestReportDataSource headerDataSource, IConsolidationManifestShipment shipment)
        {
            var dataSource = new ConsolidationManifestReportDataSource();
            dataSource.InjectFrom(headerDataSource);
            dataSource.MapHouseDetail(shipment);

            return dataSource;
        }

        /// <summary>
        /// Maps the house detail.
        /// </summary>
        /// <param name="shipment">The shipment.</param>
        private void MapHouseDetail(IConsolidationManifestShipment shipment)
        {
            HouseAirWaybillNumber = shipment.HouseAirWaybillNumber;
            HouseDestination = shipment.Destination;

            if (!string.IsNullOrEmpty(shipment.AirWaybillShipperAddress))
            {
                HouseShipper = shipment.AirWaybillShipperAddress.ToUpper();
            }
            else
            {
                HouseShipper = FormatNameAndAddress(
                    shipment.ShipperName,
                    shipment.ShipperStreet1,
                    shipment.ShipperStreet2,
                    shipment.ShipperStreet3,
                    shipment.ShipperCity,
                    shipment.ShipperState,
                    shipment.ShipperPostCode,
                    shipment.ShipperCountryCode,
                    shipment.ShipperTraderIdentifier,
                    shipment.ShipperContactDetail);
            }

            if(!string.IsNullOrEmpty(shipment.AirWaybillConsigneeAddress))
            {
                HouseConsignee = shipment.AirWaybillConsigneeAddress.ToUpper();
            }
            else
            {
                HouseConsignee = FormatNameAndAddress(
                    shipment.ConsigneeName,
                    shipment.ConsigneeStreet1,
                    shipment.ConsigneeStreet2,
                    shipment.ConsigneeStreet3,
                    shipment.ConsigneeCity,
                    shipment.ConsigneeState,
                    shipment.ConsigneePostCode,
                    shipment.ConsigneeCountryCode,
                    shipment.ConsigneeTraderIdentifier,
                    shipment.ConsigneeContactDetail);
            }

            HousePieces = shipment.Pieces;
            HouseWeight = shipment.Weight;
            HouseDescription = !string.IsNullOrEmpty(shipment.Description) ? shipment.Description.ToUpper() : string.Empty;
        }

        /// <summary>
        /// Populates the consolidation details.
        /// </summary>
        /// <param name="consolidationManifest">The consolidation manifest.</param>
        private void PopulateConsolidationDetails(IConsolidationManifest consolidationManifest)
        {
            Status = consolidationManifest.IsFinalised ? "CONSOLIDATION MANIFEST" : "PRE MANIFEST";
            MasterAirWaybillNumber = consolidationManifest.AirWaybillMaster;

            if (!string.IsNullOrEmpty(consolidationManifest.AirWaybillShipperAddress))
            {
                Shipper = consolidationManifest.AirWaybillShipperAddress.ToUpper();
            }
            else
            {
                Shipper = FormatNameAndAddress(
                    consolidationManifest.ShipperName,
                    consolidationManifest.ShipperStreet1,
                    consolidationManifest.ShipperStreet2,
                    consolidationManifest.ShipperStreet3,
                    consolidationManifest.ShipperCity,
                    consolidationManifest.ShipperState,
                    consolidationManifest.ShipperPostCode,
                    consolidationManifest.ShipperCountryCode,
                    consolidationManifest.ShipperTraderIdentifier,
                    consolidationManifest.ShipperContactDetail);
            }
        
            if(!string.IsNullOrEmpty(consolidationManifest.AirWaybillConsigneeAddress))
            {
                Consignee = consolidationManifest.AirWaybillConsigneeAddress.ToUpper();
            }
            else
            {
                Consignee = FormatNameAndAddress(
                    consolidationManifest.ConsigneeName,
                    consolidationManifest.ConsigneeStreet1,
                    consolidationManifest.ConsigneeStreet2,
                    consolidationManifest.ConsigneeStreet3,
                    consolidationManifest.ConsigneeCity,
                    consolidationManifest.ConsigneeState,
                    consolidationManifest.ConsigneePostCode,
                    consolidationManifest.ConsigneeCountryCode,
                    consolidationManifest.ConsigneeTraderIdentifier,
                    consolidationManifest.ConsigneeContactDetail);
            }

            AirportOfOrigin = consolidationManifest.AirportOfOrigin;
            AirportOfDestination = consolidationManifest.AirportOfDestination;
            FlightNumber = consolidationManifest.FlightNumber;
            FlightDate = consolidationManifest.FlightDate.HasValue ? consolidationManifest.FlightDate.Value.ToString("dd/MM/yyyy") : string.Empty;
            TotalNumberOfPieces = consolidationManifest.TotalNumberOfPieces;
            TotalGrossWeight = consolidationManifest.TotalGrossWeight;
            NumberOfHouseAirWaybills = consolidationManifest.Shipments.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);
            PrintedBy = !string.IsNullOrEmpty(consolidationManifest.PrintedBy) ? consolidationManifest.PrintedBy.ToUpper() : string.Empty;
            PrintedOn = DateTime.Now.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Formats the name and address.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="street1">The street1.</param>
        /// <param name="street2">The street2.</param>
        /// <param name="street3">The street3.</param>
        /// <param name="city">The city.</param>
        /// <param name="state">The state.</param>
        /// <param name="postCode">The post code.</param>
        /// <param name="countryCode">The country code.</param>
        /// <param name="traderIdentifier">The trader identifier.</param>
        /// <param name="contactDetail">The contact detail.</param>
        /// <returns>System.String.</returns>
        private string FormatNameAndAddress(string name, string street1, string street2, string street3, string city, string state, string postCode, string countryCode, string traderIdentifier, string contactDetail)
        {
            var builder = new StringBuilder();

            builder.Append(!string.IsNullOrEmpty(name) ? name.ToUpper(): string.Empty);
            builder.AppendLine();
            builder.Append(!string.IsNullOrEmpty(street1) ? street1.ToUpper() : string.Empty);

            builder.Append(GetAddressDetail(street2));
            builder.Append(GetAddressDetail(street3));
            builder.Append(GetAddressDetail(city));
            builder.Append(GetAddressDetail(state));
            builder.Append(GetAddressDetail(postCode));
            builder.Append(GetAddressDetail(countryCode));
            builder.Append(GetAddressDetail(traderIdentifier));
            builder.Append(GetAddressDetail(contactDetail));
            
            return builder.ToString();            
        }

        /// <summary>
        /// Gets the address detail.
        /// </summary>
        /// <param name="addressDetail">The address detail.</param>
        /// <returns>System.String.</returns>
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
