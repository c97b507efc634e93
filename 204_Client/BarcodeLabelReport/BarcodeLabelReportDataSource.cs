/*
 * Plain property bag carrying one barcode label's text fields and a boolean flag, with no logic of
 * its own.
 */
namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    public class BarcodeLabelReportDataSource
    {
        public string Airline { get; set; }
        public string Barcode { get; set; }
        public string AirWaybillNumber { get; set; }
        public string Destination { get; set; }
        /// <summary>
        /// Stored as a string like the other values, so no numeric format or range is checked here.
        /// </summary>
        public string TotalPieces { get; set; }
        public string AdditionalInformation { get; set; }
        public bool BlankLabel { get; set; }
    }
}
