/*
 * Carries the values printed on one combined master and house air waybill label as a flat property
 * bag with no logic of its own.
 */
namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    public class BarcodeMasterAndHouseLabelReportDataSource
    {
        public string Airline { get; set; }
        public string MasterAirWaybillNumber { get; set; }
        public string HouseAirWaybillNumber { get; set; }
        public string MasterDestination { get; set; }
        /// <summary>
        /// Piece counts and weight are strings, so any number formatting happens before they are
        /// set.
        /// </summary>
        public string TotalMasterPieces { get; set; }
        public string TotalHousePieces { get; set; }
        public string TotalHouseWeight { get; set; }
        public string MasterBarcode { get; set; }
        public string HouseBarcode { get; set; }
        public bool BlankLabel { get; set; }
    }
}
