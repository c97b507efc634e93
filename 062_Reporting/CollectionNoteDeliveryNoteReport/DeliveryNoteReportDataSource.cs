/*
 * Holds one delivery note's printable fields as the row that the report printer binds to the
 * delivery note template. The fields are strings, nullable numbers and bitmaps. The printer fills
 * the row in three ways: it copies same-named properties from DeliveryNoteReportData, parses the
 * package count and weight, and adds images from the site's delivery note configuration.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Reports;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Resources;
using DevExpress.XtraReports.UI;
using System.Drawing;
using CYRETIX.Sequoia.Reporting.Reports.SalesInvoice;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Domain.Events;
using System.Windows.Forms;
using System.Linq.Expressions;
using DevExpress.XtraReports;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Reporting.Reports.CollectionNoteDeliveryNoteReport
{
    public class DeliveryNoteReportDataSource
    {
        public string DeliveryAddress { get; set; }

        public string CollectionAddress { get; set; }

        public string DeliveryNoteNumber { get; set; }

        public string DeliveryDateTime { get; set; }

        public string YourReference { get; set; }

        public string OurReference { get; set; }

        public string GoodsDescription { get; set; }

        public string PackagesAndMarks { get; set; }

        /// <summary>
        /// Stays null when the incoming text is missing or is not a whole number.
        /// </summary>
        public int? NumberOfPackages { get; set; }

        /// <summary>
        /// Stays null when the incoming weight text does not parse as a decimal.
        /// </summary>
        public decimal? GrossWeight { get; set; }

        // Customs fields
        public string Origin { get; set; }

        public string Destination { get; set; }

        public string Master { get; set; }

        public string House { get; set; }

        public string SplitRef { get; set; }

        public string TransportDetails { get; set; }

        public string ShipperDetail { get; set; }

        public string OtherInformation { get; set; }

        public string ConsigneeDetails { get; set; }



        // Transport Fields
        public string TransportCompany { get; set; }

        public string VehicleRegistration { get; set; }

        public string PersonDelivering { get; set; }

        public string DriverIdentifier { get; set; }

        /// <summary>
        /// The header, footer and extra images come from the site configuration and stay null when
        /// no configuration is found.
        /// </summary>
        public Bitmap HeaderImage { get; set; }

        public Bitmap FooterImage { get; set; }

        public Bitmap ExtraImage { get; set; }
    }
}
