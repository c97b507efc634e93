/*
 * Maps rows of the CustomsWarehouse.StockRecordAuditView into objects that implement
 * IAuditReportData, so code that uses the contract model does not depend on PetaPoco types. Each
 * row combines stock-in details (header, lot, product, quantities, values and masses on entry and
 * remaining) with removal details (date, reference, quantity, customs value, duty, VAT and
 * deferment numbers). Most numeric columns are nullable, so an absent value reads as null rather
 * than 0. The exceptions are UnitPrice, RemovalQuantity and Value.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	/// <summary>
	/// The class binds to a view rather than a table and, unlike the table classes beside it,
	/// declares no PrimaryKey attribute.
	/// </summary>
	[TableName("[CustomsWarehouse].[StockRecordAuditView]")]
	public class AuditReportPoco : IAuditReportData
	{
		/// <summary>
		/// The property name differs from the column; the Column attribute, not the name, binds the
		/// column StockHeaderID to StockHeaderIdGuid.
		/// </summary>
		[Column("StockHeaderID")]
		public Guid StockHeaderIdGuid { get; set; }

		[Column("StockHeaderNumber")]
		public string StockHeaderNumber { get; set; }

		[Column("StockLotNumber")]
		public string StockLotNumber { get; set; }

		[Column("ProductCode")]
		public string ProductCode { get; set; }

		[Column("SKU")]
		public string Sku { get; set; }

		[Column("SerialNumber")]
		public string SerialNumber { get; set; }

		[Column("GoodsDescription")]
		public string GoodsDescription { get; set; }

		[Column("PurchaseOrder")]
		public string PurchaseOrder { get; set; }

		[Column("InvoiceNumber")]
		public string InvoiceNumber { get; set; }

		[Column("IntoWarehouseDateTime")]
		public DateTime IntoWarehouseDateTime { get; set; }

		[Column("Owner")]
		public string Owner { get; set; }

		[Column("WarehouseSite")]
		public string WarehouseSite { get; set; }

		/// <summary>
		/// Each measure comes in a pair: the amount on entry and the amount remaining. Both members
		/// of each pair are nullable.
		/// </summary>
		[Column("QuantityIntoWarehouse")]
		public decimal? QuantityIntoWarehouse { get; set; }

		[Column("QuantityRemaining")]
		public decimal? QuantityRemaining { get; set; }

		[Column("ValueIntoWarehouse")]
		public decimal? ValueIntoWarehouse { get; set; }

		[Column("ValueRemaining")]
		public decimal? ValueRemaining { get; set; }

		[Column("ItemNetMass")]
		public decimal? ItemNetMass { get; set; }

		[Column("ItemNetMassRemaining")]
		public decimal? ItemNetMassRemaining { get; set; }

		[Column("ItemGrossMass")]
		public decimal? ItemGrossMass { get; set; }

		[Column("ItemGrossMassRemaining")]
		public decimal? ItemGrossMassRemaining { get; set; }

		[Column("Currency")]
		public string Currency { get; set; }

		/// <summary>
		/// UnitPrice is a non-nullable decimal, unlike the quantity, value and mass columns above.
		/// </summary>
		[Column("UnitPrice")]
		public decimal UnitPrice { get; set; }

		[Column("DispatchCountryCode")]
		public string DispatchCountryCode { get; set; }

		[Column("CommodityCode")]
		public string CommodityCode { get; set; }

		[Column("CommodityAdditionalCode")]
		public string CommodityAdditionalCode { get; set; }

		[Column("OriginCountryCode")]
		public string OriginCountryCode { get; set; }

		[Column("PreferenceCode")]
		public string PreferenceCode { get; set; }

		[Column("QuotaOrderNumber")]
		public string QuotaOrderNumber { get; set; }

		[Column("ValuationMethod")]
		public string ValuationMethod { get; set; }

		[Column("ItemThirdQuantity")]
		public decimal? ItemThirdQuantity { get; set; }

		[Column("ValuationAdjustmentCode")]
		public string ValuationAdjustmentCode { get; set; }

		[Column("ValuationAdjustmentPercentage")]
		public decimal? ValuationAdjustmentPercentage { get; set; }

		[Column("VatRateCode")]
		public string VatRateCode { get; set; }

		[Column("CustomerReference")]
		public string CustomerReference { get; set; }

		[Column("DutyStatus")]
		public string DutyStatus { get; set; }

		/// <summary>
		/// RemovalDate is nullable, while RemovalQuantity and Value below are non-nullable
		/// decimals.
		/// </summary>
		[Column("RemovalDate")]
		public DateTime? RemovalDate { get; set; }

		[Column("StockRemovalReference")]
		public string StockRemovalReference { get; set; }

		[Column("RemovalQuantity")]
		public decimal RemovalQuantity { get; set; }

		[Column("Value")]
		public decimal Value { get; set; }

		[Column("NetMass")]
		public decimal? NetMass { get; set; }

		[Column("GrossMass")]
		public decimal? GrossMass { get; set; }

		[Column("RemovalCpcCode")]
		public string RemovalCpcCode { get; set; }

		[Column("RemovalCustomer")]
		public string RemovalCustomer { get; set; }

		[Column("StockRemovalDestinationCode")]
		public string StockRemovalDestinationCode { get; set; }

		[Column("EntryDetails")]
		public string EntryDetails { get; set; }

		[Column("DeclarationUcr")]
		public string DeclarationUcr { get; set; }

		[Column("DeclarationUcrPartNumber")]
		public string DeclarationUcrPartNumber { get; set; }

		/// <summary>
		/// InvoiceExchangeRate is the only double in the class; every other amount is decimal.
		/// Combining it with those amounts therefore needs an explicit conversion.
		/// </summary>
		[Column("InvoiceExchangeRate")]
		public double? InvoiceExchangeRate { get; set; }

		[Column("CustomsValue")]
		public decimal? CustomsValue { get; set; }

		[Column("LicenseValue")]
		public decimal? LicenseValue { get; set; }

		[Column("ValueForVat")]
		public decimal? ValueForVat { get; set; }

		[Column("Duty")]
		public decimal? Duty { get; set; }

		[Column("DutyRate")]
		public decimal? DutyRate { get; set; }

		/// <summary>
		/// The view columns VAT and VATRate are bound to the Pascal-case properties Vat and
		/// VatRate. This VatRate is numeric, while VatRateCode above is a string code.
		/// </summary>
		[Column("VAT")]
		public decimal? Vat { get; set; }

		[Column("VATRate")]
		public decimal? VatRate { get; set; }

		[Column("OtherRevenue")]
		public decimal? OtherRevenue { get; set; }

		[Column("DeclarationItemNumber")]
		public int? DeclarationItemNumber { get; set; }

		[Column("TraderReference")]
		public string TraderReference { get; set; }

		[Column("FirstDefermentNumber")]
		public string FirstDefermentNumber { get; set; }

		[Column("SecondDefermentNumber")]
		public string SecondDefermentNumber { get; set; }

		[Column("Warehouse")]
		public string Warehouse { get; set; }
	}
}
