/*
 * Maps [Declaration].[ItemResponse], per-item money figures attached to an acceptance response
 * through SadAcceptanceResponseId and carrying an ItemNumber. The Guid key is caller-assigned
 * because autoIncrement is false, and every amount is a nullable decimal.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[ItemResponse]"), PrimaryKey("ItemResponseId", autoIncrement = false)]
	public class ItemResponsePoco
	{
		[Column("ItemResponseID")]
		public Guid ItemResponseId { get; set; }

		[Column("SadAcceptanceResponseID")]
		public Guid SadAcceptanceResponseId { get; set; }

		[Column("ItemNumber")]
		public Int32 ItemNumber { get; set; }

		[Column("LicenseValue")]
		public Decimal? LicenseValue { get; set; }

		[Column("CustomsValue")]
		public Decimal? CustomsValue { get; set; }

		[Column("CustomsDuty")]
		public Decimal? CustomsDuty { get; set; }

		[Column("ValueForVat")]
		public Decimal? ValueForVat { get; set; }

		[Column("VatPayable")]
		public Decimal? VatPayable { get; set; }

		[Column("ItemPrice")]
		public Decimal? ItemPrice { get; set; }

		[Column("TaxRevenue")]
		public Decimal? TaxRevenue { get; set; }

		[Column("AmendmentResponseID")]
		public Guid? AmendmentResponseId { get; set; }

		/// <summary>
		/// Decimal here, whereas ItemPoco.StatisticalValue is a double, so copying between them
		/// needs an explicit cast.
		/// </summary>
		[Column("StatisticalValue")]
		public Decimal? StatisticalValue { get; set; }
	}
}
