/*
 * Holds an item number with consignee and consignor text, each party paired with its own EORI
 * string.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class BandNineDataSource
    {
        public int ItemNumber { get; set; }
        public string Consignee { get; set; }
        public string ConsigneeEori { get; set; }
        public string Consignor { get; set; }
        public string ConsignorEori { get; set; }
    }
}
