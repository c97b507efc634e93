/*
 * Plain data holder for one item: an integer item number plus eight text fields.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class BandFourDataSource
    {
        public int ItemNumber { get; set; }
        public string PreviousDocuments { get; set; }
        /// <summary>
        /// Masses, units and statistical value are held as text, so no parsing or arithmetic
        /// happens here.
        /// </summary>
        public string GrossMass { get; set; }
        public string NetMass { get; set; }
        public string SupplementaryUnits { get; set; }
        public string UndgCode { get; set; }
        public string StatisticalValue { get; set; }
        public string TransportMethodOfPayment { get; set; }
        public string NatureOfTransaction { get; set; }
    }
}
