/*
 * Maps [Declaration].[Taxline], one tax line of an item linked by ItemId. It holds a required type
 * ID, optional rate, override and payment method IDs, and a nullable base amount, base quantity
 * and amount.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[Taxline]"), PrimaryKey("TaxlineId", autoIncrement = false)]
	public class TaxlinePoco
	{
		[Column("TaxlineID")]
		public Guid TaxlineId { get; set; }

		[Column("ItemID")]
		public Guid ItemId { get; set; }

		[Column("RateID")]
		public Guid? RateId { get; set; }

		[Column("OverrideCodeID")]
		public Guid? OverrideCodeId { get; set; }

		[Column("TypeID")]
		public Guid TypeId { get; set; }

		[Column("PaymentMethodID")]
		public Guid? PaymentMethodId { get; set; }

		[Column("BaseAmount")]
		public Decimal? BaseAmount { get; set; }

		[Column("BaseQuantity")]
		public Double? BaseQuantity { get; set; }

		/// <summary>
		/// Stored as given; this class does not compute it from BaseAmount or BaseQuantity.
		/// </summary>
		[Column("Amount")]
		public Decimal? Amount { get; set; }

		[Column("RowVersion")]
		public Int32 RowVersion { get; set; }
	}
}
