// Written for the build: the row that the house bill of lading label reports (HouseBillOfLadingLabelReport and
// ZebraHouseBillOfLadingLabelReport) fill from each label and bind their fields to; no file held it (written after
// BarcodeMasterAndHouseLabelReportDataSource, the air waybill labels' row).
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabelReport
{
    public class HouseBillOfLadingLabelReportDataSource
    {
        public string Consignee { get; set; }
        public string Destination { get; set; }
        public string Origin { get; set; }
        public string MasterBillOfLadingNumber { get; set; }
        public string HouseBillOfLadingNumber { get; set; }
        public string TotalPieces { get; set; }
        public string TotalWeight { get; set; }
        public Bitmap Image { get; set; }
        public bool BlankLabel { get; set; }
    }
}
