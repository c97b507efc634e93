/*
 * Builds a two-column A4 sheet of air waybill labels. SetupReport assembles a list of row objects
 * and sets it as the report's DataSource. Blank placeholder rows come first, then one mapped label
 * repeated for every copy. Each blank row carries BlankLabel = true, which the BlankLabelRule
 * formatting rule uses to hide that row's controls, so the slot prints empty. The remaining
 * members pass printing and preview calls through to the underlying report.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    public partial class BarcodeMasterAndHouseLabelReport : DevExpress.XtraReports.UI.XtraReport, IHouseBarcodeLabelReport
    {
        public BarcodeMasterAndHouseLabelReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscriptions go straight to PrintingSystem.EndPrint, so this class keeps no handler
        /// list of its own.
        /// </summary>
        public event EventHandler EndPrint
        {
            add { PrintingSystem.EndPrint += value; }
            remove { PrintingSystem.EndPrint -= value; }
        }

        public void SetupReport(IBarcodeLabel barcodeLabel, byte[] image)
        {
            IList<BarcodeMasterAndHouseLabelReportDataSource> dataSource = new List<BarcodeMasterAndHouseLabelReportDataSource>();
            // Blank rows skip label slots that are already used on the sheet. With two columns
            // filled across then down, StartPosition 2 leaves two slots empty and the first label
            // prints in the second row's left slot. Values above 3 add no blanks, so printing
            // starts at the first slot.
            if (barcodeLabel.StartPosition <= 3)
            {
                for (int i = 0; i < barcodeLabel.StartPosition; i++)
                {
                    dataSource.Add(new BarcodeMasterAndHouseLabelReportDataSource
                                       {
                                           BlankLabel = true
                                       });
                }
            }

            var label = MapBarcodeLabelToDataSource(barcodeLabel);
            // For example, 3 labels × 2 copies gives 6 rows. A product of zero or less adds no
            // label rows.
            var numberOfLabels = barcodeLabel.NumberOfLabels*barcodeLabel.NumberOfCopies;
            for (var i = 0; i < numberOfLabels; i++)
            {
                // The same mapped instance is added on every pass; no copies are made.
                dataSource.Add(label);
            }

            DataSource = dataSource;
        }

        /// <summary>
        /// Master fields are filled only when both prefix and master number are non-empty;
        /// otherwise both are empty strings. Prefix "123" with master "45678901" gives
        /// "123-45678901" and barcode text "12345678901" followed by "00000". Missing counts show
        /// "0" and missing weight "0.0", but the "#.0" format prints a weight of 0.5 as ".5".
        /// </summary>
        private BarcodeMasterAndHouseLabelReportDataSource MapBarcodeLabelToDataSource(IBarcodeLabel barcodeLabel)
        {
            return new BarcodeMasterAndHouseLabelReportDataSource
                       {
                           Airline = barcodeLabel.CarrierName,
                           BlankLabel = false,

                           HouseAirWaybillNumber = barcodeLabel.WayBillHouse,
                           HouseBarcode = string.Format("H{0}", barcodeLabel.WayBillHouse),

                           MasterAirWaybillNumber =
                               !string.IsNullOrEmpty(barcodeLabel.WayBillPrefix) &&
                               !string.IsNullOrEmpty(barcodeLabel.WayBillMaster)
                                   ? barcodeLabel.WayBillPrefix + "-" + barcodeLabel.WayBillMaster
                                   : string.Empty,
                           MasterBarcode = !string.IsNullOrEmpty(barcodeLabel.WayBillPrefix) &&
                                           !string.IsNullOrEmpty(barcodeLabel.WayBillMaster)
                                               ? string.Format("{0}{1}00000", barcodeLabel.WayBillPrefix,
                                                               barcodeLabel.WayBillMaster)
                                               : string.Empty,
                           MasterDestination = barcodeLabel.Destination,

                           TotalHousePieces = barcodeLabel.NumberOfHousePieces == null
                                                  ? "0"
                                                  : barcodeLabel.NumberOfHousePieces.Value.ToString(),

                           TotalHouseWeight = barcodeLabel.HouseWeight == null
                                                  ? "0.0"
                                                  : barcodeLabel.HouseWeight.Value.ToString("#.0"),
                           TotalMasterPieces = barcodeLabel.NumberOfMasterPieces == null
                                                   ? "0"
                                                   : barcodeLabel.NumberOfMasterPieces.Value.ToString(),
                       };
        }

        /// <summary>
        /// The explicit interface members forward to the report's own preview methods.
        /// </summary>
        void IHouseBarcodeLabelReport.ShowPreview()
        {
            ShowPreview();
        }

        void IHouseBarcodeLabelReport.ClosePreview()
        {
            ClosePreview();
        }
    }
}
