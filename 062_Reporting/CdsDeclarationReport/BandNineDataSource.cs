/*
 * Plain holder of an item's exporter and seller text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandNineDataSource
	{
		public int ItemNumber { get; set; }
		public string Exporter { get; set; }
		/// <summary>
		/// Each party's name sits beside a separate string for its Eori value.
		/// </summary>
		public string ExporterEori { get; set; }
		public string Seller { get; set; }
		public string SellerEori { get; set; }
	}
}
