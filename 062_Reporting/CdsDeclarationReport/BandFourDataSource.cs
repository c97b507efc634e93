/*
 * Plain carrier of one item's text fields for a report band, with no logic.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandFourDataSource
	{
		public int ItemNumber { get; set; }
		public string PreviousDocuments { get; set; }
		/// <summary>
		/// Price and currency share one string rather than having separate fields.
		/// </summary>
		public string ItemPriceAndCurrency { get; set; }
		public string StatisticalValue { get; set; }
		public string SupplementaryUnits { get; set; }
		public string ValuationMethod { get; set; }
		public string ValuationIndicators { get; set; }
		public string NatureOfTransaction { get; set; }
	}
}
