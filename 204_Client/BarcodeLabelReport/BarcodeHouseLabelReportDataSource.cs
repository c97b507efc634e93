/*
 * Holds the values for one house label as settable properties: an image, master and house waybill
 * numbers, origin, destination, piece and weight totals, a barcode string and a blank flag.
 */
namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    using System.Drawing;

    public class BarcodeHouseLabelReportDataSource
    {
        public Image Image { get; set; }
        public string MasterAirWaybillNumber { get; set; }
        public string HouseAirWaybillNumber { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }

        /// <summary>
        /// Piece and weight totals are strings, so the class does no number formatting or checks on
        /// them.
        /// </summary>
        public string TotalHousePieces { get; set; }

        public string TotalHouseWeight { get; set; }

        public string Barcode { get; set; }

        public bool BlankLabel { get; set; }
    }
}
