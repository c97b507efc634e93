/*
 * Maps a row of CustomsWarehouse.StockDeclarationAdditionsDeductions: a code, a currency and a
 * nullable amount, belonging to an associated stock declaration through
 * AssociatedStockDeclarationId.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	[TableName("[CustomsWarehouse].[StockDeclarationAdditionsDeductions]"), PrimaryKey("StockDeclarationAdditionsDeductionsID", autoIncrement = false)]
	public class StockDeclarationAdditionsDeductionsPoco
	{
		[Column("StockDeclarationAdditionsDeductionsID")]
		public Guid StockDeclarationAdditionsDeductionsId { get; set; }

		[Column("AssociatedStockDeclarationID")]
		public Guid AssociatedStockDeclarationId { get; set; }

		[Column("Currency")]
		public string Currency { get; set; }

		[Column("Amount")]
		public decimal? Amount { get; set; }

		[Column("Code")]
		public string Code { get; set; }

		/// <summary>
		/// Order is a non-nullable int, so an instance on which it is never set holds 0.
		/// </summary>
		[Column("Order")]
		public int Order { get; set; }
	}
}
