/*
 * Plain carrier of one item's tax fields for a report band. Every tax value, including rates and
 * amounts, is held as text, so no arithmetic happens here.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandSevenDataSource
	{
		public int ItemNumber { get; set; }
		public string TaxType { get; set; }
		public string TaxBase { get; set; }
		public string TaxPreference { get; set; }
		public string TaxMeasurementUnit { get; set; }
		public string TaxRate { get; set; }
		public string TaxCurrency { get; set; }
		public string TaxPayableAmount { get; set; }
		public string TaxMoP { get; set; }
		public string TaxDeductAmount { get; set; }
		public string TotalTaxAssessed { get; set; }

	}
}
