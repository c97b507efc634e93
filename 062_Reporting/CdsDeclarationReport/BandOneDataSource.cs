/*
 * Plain holder of an item number with description and package text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandOneDataSource
	{
		public int ItemNumber { get; set; }
		public string GoodsDescription { get; set; }
		public string Packages { get; set; }
	}
}
