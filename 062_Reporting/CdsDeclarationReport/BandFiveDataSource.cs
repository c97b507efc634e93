/*
 * Plain holder pairing an item number with one text field.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandFiveDataSource
	{
		public int ItemNumber { get; set; }
		public string DocumentCertificateAuthorisationReferences { get; set; }
	}
}
