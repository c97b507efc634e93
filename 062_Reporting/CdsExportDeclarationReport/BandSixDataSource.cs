/*
 * Pairs an item number with one free-text additional information value.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class BandSixDataSource
    {
        public int ItemNumber { get; set; }
        public string AdditionalInformation { get; set; }
    }
}
