/*
 * Plain carrier of an item's commodity codes and countries, all held as text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandTwoDataSource
	{
		/// <summary>
		/// ItemNumber is the one int field in every band class here, and it stays 0 unless set.
		/// </summary>
		public int ItemNumber { get; set; }
		public string CommodityCode { get; set; }
		/// <summary>
		/// Each code part is its own string, so any of them can be left unset on its own.
		/// </summary>
		public string CommodityTaricCode { get; set; }
		public string CommodityNationalAdditionalCodes { get; set; }
		public string CommodityEuAdditionalCodes { get; set; }
		public string DispatchCountry { get; set; }
		public string DestinationCountry { get; set; }
		public string CountryPreferentialOrigin { get; set; }
		public string CountryOfOrigin { get; set; }
	}
}
