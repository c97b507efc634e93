/*
 * Holds one item's row of text fields for a report band. It has no logic, and every value except
 * ItemNumber is a string.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandEightDataSource
	{
		public int ItemNumber { get; set; }
		public string FiscalReferences { get; set; }
		public string SupplyChainActors { get; set; }
		/// <summary>
		/// Exchange rate, currency, amount and code are separate strings, not numbers, so any
		/// formatting is done before they are set.
		/// </summary>
		public string AdditionsAndDeductionsExchangeRate { get; set; }
		public string AdditionsAndDeductionsCurrency { get; set; }
		public string AdditionsAndDeductionsAmount { get; set; }
		public string AdditionsAndDeductionsCode { get; set; }
		public string Containers { get; set; }
	}
}
