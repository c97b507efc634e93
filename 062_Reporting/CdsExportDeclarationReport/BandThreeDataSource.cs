/*
 * Plain data holder for one item's procedure codes and three country values, all kept as text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class BandThreeDataSource
    {
        /// <summary>
        /// An unset item number reads as 0.
        /// </summary>
        public int ItemNumber { get; set; }
        public string ProcedureCode { get; set; }
        public string AdditionalProcedureCodes { get; set; }
        public string DispatchCountry { get; set; }
        public string CountryOfOrigin { get; set; }
        public string DestinationCountry { get; set; }
    }
}
