/*
 * Plain data holder for one item's goods text and code fields, keyed by an integer item number.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class BandOneDataSource
    {
        public int ItemNumber { get; set; }
        public string GoodsDescription { get; set; }
        public string CusCode { get; set; }
        public string Packages { get; set; }
        /// <summary>
        /// The commodity code fields are separate strings, and nothing here combines or checks
        /// them.
        /// </summary>
        public string CommodityCode { get; set; }
        public string CommodityTaricCode { get; set; }
        public string CommodityNationalAdditionalCodes { get; set; }
        public string CommodityEuAdditionalCodes { get; set; }
    }
}
