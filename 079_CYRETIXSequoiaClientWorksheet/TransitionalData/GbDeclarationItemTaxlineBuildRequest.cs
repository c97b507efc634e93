/*
 * Plain mutable carrier of one declaration item's values behind the
 * IGbDeclarationItemTaxlineBuildRequest interface; it has no logic or validation, so unset strings
 * stay null, unset flags stay false and the item number stays zero.
 */
using CYRETIX.Sequoia.Server.Client.DeclarationBuilderService;


namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData 
{
	internal class GbDeclarationItemTaxlineBuildRequest : IGbDeclarationItemTaxlineBuildRequest
	{
		public int DeclarationItemNumber { get; set; }

		public string CommodityCode { get; set; }

		public string CustomsProcedureCode { get; set; }

		public string Preference { get; set; }

		public string VatRate { get; set; }

		public string Quota { get; set; }

		public string OriginCountry { get; set; }

		public bool IsDeferred { get; set; }

		/// <summary>
		/// This flag is independent of IsDeferred, and nothing here stops both being true at once.
		/// </summary>
		public bool UsePostponedVat { get; set; }

		public string DutyMethodOfPayment { get; set; }

		public string VatMethodOfPayment { get; set; }
	}
}
