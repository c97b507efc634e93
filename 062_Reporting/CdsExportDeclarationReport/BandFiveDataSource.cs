/*
 * Carries an item number and one text value, with no validation.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class BandFiveDataSource
    {
        public int ItemNumber { get; set; }
        public string DocumentCertificateAuthorisationReferences { get; set; }
    }
}
