/*
 * Holds one consignee barcode label's values as plain settable properties: an image, waybill
 * numbers, route, house totals, consignee and a blank flag.
 */
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure;

namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    public class BarcodeConsigneeLabelReportDataSource
    {
        public Image Image { get; set; }
        public string MasterAirWaybillNumber { get; set; }
        public string HouseAirWaybillNumber { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        /// <summary>
        /// Piece and weight totals are stored as strings, so any number formatting must happen
        /// before they are assigned.
        /// </summary>
        public string TotalHousePieces { get; set; }
        public string TotalHouseWeight { get; set; }
        public string Consignee { get; set; }
        public bool BlankLabel { get; set; }
    }
}
