/*
 * Holds one flat record of collection note fields for the report to bind to. Text fields arrive
 * already formatted as strings. Package count and weight are nullable numbers, so a value whose
 * source text was not numeric stays null rather than showing zero. The header, footer and driver
 * images are bitmaps that stay null unless site configuration and driver data supply them.
 */
using System.Drawing;
using CYRETIX.Sequoia.Common.Domain.Reports;

namespace CYRETIX.Sequoia.Reporting.Reports.CollectionNoteDeliveryNoteReport
{
    public class CollectionNoteReportDataSource
    {
        public string CollectionAddress { get; set; }
        public string CollectionNoteNumber { get; set; }
        public string CollectionDateTime { get; set; }
        public string YourReference { get; set; }
        public string OurReference { get; set; }
        public string GoodsDescription { get; set; }
        public string PackagesAndMarks { get; set; }
        /// <summary>
        /// Stays null when the incoming package text does not parse as a whole number.
        /// </summary>
        public int? NumberOfPackages { get; set; }
        /// <summary>
        /// Stays null when the incoming weight text does not parse as a decimal.
        /// </summary>
        public decimal? GrossWeight { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string SplitRef { get; set; }
        public string TransportDetails { get; set; }
        public string ShipperDetail { get; set; }
        public string OtherInformation { get; set; }
        public string ConsigneeDetails { get; set; }
        public string TransportCompany { get; set; }
        public string VehicleRegistration { get; set; }
        public string PersonCollecting { get; set; }
        public string DriverIdentifier { get; set; }
        public string DeliveryAddress { get; set; }
        /// <summary>
        /// Set only when the configuration enables driver photos and the driver is found.
        /// </summary>
        public Bitmap DriverImage { get; set; }
        /// <summary>
        /// Header and footer are null when the site has no collection note configuration.
        /// </summary>
        public Bitmap HeaderImage { get; set; }
        public Bitmap FooterImage { get; set; }
    }
}
