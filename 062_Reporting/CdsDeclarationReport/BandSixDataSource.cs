/*
 * Plain holder pairing an item number with free additional-information text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandSixDataSource
	{
		public int ItemNumber { get; set; }
		public string AdditionalInformation { get; set; }
	}
}
