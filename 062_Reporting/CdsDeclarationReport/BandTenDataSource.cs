/*
 * Plain holder of an item number with buyer and buyer Eori text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandTenDataSource
	{
		public int ItemNumber { get; set; }
		public string Buyer { get; set; }
		public string BuyerEori { get; set; }
	}
}
