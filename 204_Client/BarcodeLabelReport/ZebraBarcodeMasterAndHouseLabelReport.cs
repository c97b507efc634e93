/*
 * Fills a fixed-layout label report with copies of one label's data. The designer layout binds its
 * text labels and two Code 128 barcodes to fields of BarcodeMasterAndHouseLabelReportDataSource.
 * SetupReport maps the label once, repeats that row NumberOfCopies × NumberOfLabels times and
 * assigns the list as DataSource, so the detail band prints one label per row.
 */
#pragma warning disable 0108

namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    using System.Collections.Generic;
    using System.Drawing.Printing;

    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport;

    public partial class ZebraBarcodeMasterAndHouseLabelReport : IHouseBarcodeLabelReport
    {
        public ZebraBarcodeMasterAndHouseLabelReport()
        {
            this.InitializeComponent();
        }

        public void SetupReport(IBarcodeLabel barcodeLabel, byte[] image)
        {
            IList<BarcodeMasterAndHouseLabelReportDataSource> report = new List<BarcodeMasterAndHouseLabelReportDataSource>();
            // 2 copies of 3 labels gives 6 rows; a zero or negative product leaves the list empty.
            var labels = barcodeLabel.NumberOfCopies * barcodeLabel.NumberOfLabels;
            var mappedSource = this.MapBarcodeLabelToDataSource(barcodeLabel);

            for (var i = 0; i < labels; i++)
            {
                // The same instance is added each time, so every row shares one object.
                report.Add(mappedSource);
            }

            this.DataSource = report;
        }

        private BarcodeMasterAndHouseLabelReportDataSource MapBarcodeLabelToDataSource(IBarcodeLabel barcodeLabel)
        {
            // BlankLabel false keeps BlankLabelRule, which hides controls when [BlankLabel] is
            // true, from hiding anything; house waybill "789" yields barcode text "H789".
            var ds = new BarcodeMasterAndHouseLabelReportDataSource { Airline = barcodeLabel.CarrierName, BlankLabel = false, HouseAirWaybillNumber = barcodeLabel.WayBillHouse, HouseBarcode = string.Format("H{0}", barcodeLabel.WayBillHouse) };

            ds.MasterAirWaybillNumber = !string.IsNullOrEmpty(barcodeLabel.WayBillPrefix) && !string.IsNullOrEmpty(barcodeLabel.WayBillMaster)
                        ? barcodeLabel.WayBillPrefix + "-" + barcodeLabel.WayBillMaster
                        : string.Empty;

            // Prefix "123" and master "456" give "123-456" above and "12345600000" here; if either
            // is empty, both fields are empty.
            ds.MasterBarcode = !string.IsNullOrEmpty(barcodeLabel.WayBillPrefix) && !string.IsNullOrEmpty(barcodeLabel.WayBillMaster)
                    ? string.Format(
                    "{0}{1}00000", barcodeLabel.WayBillPrefix, barcodeLabel.WayBillMaster)
                    : string.Empty;

            ds.MasterDestination = barcodeLabel.Destination;

            ds.TotalHousePieces = barcodeLabel.NumberOfHousePieces == null
                ? "0"
                : barcodeLabel.NumberOfHousePieces.Value.ToString();

            // "#.0" rounds to one decimal, so 12.34 becomes "12.3".
            ds.TotalHouseWeight = barcodeLabel.HouseWeight == null
                ? "0.0"
                : barcodeLabel.HouseWeight.Value.ToString("#.0");

            ds.TotalMasterPieces = barcodeLabel.NumberOfMasterPieces == null
                ? "0"
                : barcodeLabel.NumberOfMasterPieces.Value.ToString();

            return ds;
        }

        public event System.EventHandler EndPrint
        {
            add
            {
                this.PrintingSystem.EndPrint += value;
            }

            remove
            {
                this.PrintingSystem.EndPrint -= value;
            }
        }

        void IHouseBarcodeLabelReport.ShowPreview()
        {
            // With the explicit implementation, this call binds to the report's own preview, not
            // back to this method.
            this.ShowPreview();
        }

        void IHouseBarcodeLabelReport.ClosePreview()
        {
            this.ClosePreview();
        }
    }
}
