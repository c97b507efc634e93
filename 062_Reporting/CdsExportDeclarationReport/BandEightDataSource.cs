/*
 * Plain data holder that pairs an integer item number with three text fields and has no logic.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class BandEightDataSource
    {
        public int ItemNumber { get; set; }
        public string FiscalReferences { get; set; }
        public string SupplyChainActors { get; set; }
        public string Containers { get; set; }
    }
}
