/*
 * Maps one row of [Declaration].[Item], a goods line that belongs to a SadHeader row through
 * SadHeaderId, to a PetaPoco model. The key ItemId is not auto-increment, so the caller creates
 * the Guid and sets it before insert, and PetaPoco does not read one back from the database.
 * Lookup references such as countries, payment and valuation are optional Guid IDs, while masses
 * and quantities are doubles and the price is a decimal.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[Item]"), PrimaryKey("ItemId", autoIncrement = false)]
	public class ItemPoco
	{
		[Column("ItemID")]
		public Guid ItemId { get; set; }

		/// <summary>
		/// Required link to the owning SadHeader row; as a non-nullable Guid it always writes a
		/// value.
		/// </summary>
		[Column("SadHeaderID")]
		public Guid SadHeaderId { get; set; }

		[Column("OriginCountryID")]
		public Guid? OriginCountryId { get; set; }

		[Column("DispatchCountryID")]
		public Guid? DispatchCountryId { get; set; }

		[Column("DestinationCountryID")]
		public Guid? DestinationCountryId { get; set; }

		[Column("MethodOfPaymentID")]
		public Guid? MethodOfPaymentId { get; set; }

		[Column("ValuationAdjustmentID")]
		public Guid? ValuationAdjustmentId { get; set; }

		[Column("ValuationMethodID")]
		public Guid? ValuationMethodId { get; set; }

		[Column("PreferenceCodeID")]
		public Guid? PreferenceCodeId { get; set; }

		[Column("ItemNumber")]
		public Int32 ItemNumber { get; set; }

		[Column("GoodsDescription")] 
		public string GoodsDescription { get; set; }

		[Column("TaricCommodityCode")]
		public string TaricCommodityCode { get; set; }

		[Column("FirstAdditionalCode")]
		public string FirstAdditionalCode { get; set; }

		[Column("SecondAdditonalCode")] 
		public string SecondAdditonalCode { get; set; }

		[Column("GrossMass")]
		public Double? GrossMass { get; set; }

		[Column("CustomsProcedureCode")]
		public string CustomsProcedureCode { get; set; }

		[Column("NetMass")]
		public Double? NetMass { get; set; }

		[Column("QuotaOrderNumber")]
		public string QuotaOrderNumber { get; set; }

		[Column("SupplementaryUnits")]
		public Double? SupplementaryUnits { get; set; }

		[Column("ItemPrice")]
		public Decimal? ItemPrice { get; set; }

		[Column("ThirdQuantity")]
		public Double? ThirdQuantity { get; set; }

		[Column("ValuationAdjustmentPercent")]
		public Double? ValuationAdjustmentPercent { get; set; }

		[Column("StatisticalValue")]
		public Double? StatisticalValue { get; set; }

		[Column("UNDangerousGoods")] 
		public string UNDangerousGoods { get; set; }

		/// <summary>
		/// A plain Column rather than a PetaPoco VersionColumn, so PetaPoco does no concurrency
		/// check or increment on it, and any versioning is left to the code that writes it.
		/// </summary>
		[Column("RowVersion")]
		public Int32 RowVersion { get; set; }
	}
}
