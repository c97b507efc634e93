/*
 * Maps a row of CustomsWarehouse.AssociatedStockItem, which holds item-level currency, country,
 * valuation and preference codes for the stock item named by StockItemId. Its Guid key is written
 * as supplied, because autoIncrement is false.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	[TableName("[CustomsWarehouse].[AssociatedStockItem]"), PrimaryKey("AssociatedStockItemID", autoIncrement = false)]
	public class AssociatedStockItemPoco
	{
		[Column("AssociatedStockItemID")]
		public Guid AssociatedStockItemId { get; set; }

		[Column("StockItemID")]
		public Guid StockItemId { get; set; }

		[Column("Currency")]
		public string Currency { get; set; }

		[Column("DispatchCountry")]
		public string DispatchCountry { get; set; }

		[Column("OriginCountry")]
		public string OriginCountry { get; set; }

		[Column("ValuationMethod")]
		public string ValuationMethod { get; set; }

		[Column("PreferenceCode")]
		public string PreferenceCode { get; set; }

		[Column("CountryOfPreferentialOrigin")]
		public string CountryOfPreferentialOrigin { get; set; }

		[Column("ValuationAdjustmentCode")]
		public string ValuationAdjustmentCode { get; set; }

		/// <summary>
		/// Here VatRate is held as a string, whereas AuditReportPoco reads its VATRate column as a
		/// nullable decimal.
		/// </summary>
		[Column("VatRate")]
		public string VatRate { get; set; }

		[Column("ValuationIndicators")]
		public string ValuationIndicators { get; set; }
	}
}
