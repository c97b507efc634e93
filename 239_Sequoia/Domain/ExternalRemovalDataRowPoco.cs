/*
 * Maps one row of CustomsWarehouse.ExternalRemovalDataRow, a child of a header through
 * ExternalRemovalDataHeaderId. The row carries the removal's references, date, CPC code, quantity,
 * destination, customer and sale values. It also holds an on-hold flag, a StateId and fields that
 * record when processing ran and any error text.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	[TableName("[CustomsWarehouse].[ExternalRemovalDataRow]"), PrimaryKey("ExternalRemovalDataRowID", autoIncrement = false)]
	public class ExternalRemovalDataRowPoco
	{
		[Column("ExternalRemovalDataRowID")]
		public Guid ExternalRemovalDataRowId { get; set; }

		[Column("ExternalRemovalDataHeaderID")]
		public Guid ExternalRemovalDataHeaderId { get; set; }

		/// <summary>
		/// StateId is a non-nullable Guid, so each row names a state.
		/// </summary>
		[Column("StateID")]
		public Guid StateId { get; set; }

		[Column("ItemNumber")]
		public int ItemNumber { get; set; }

		[Column("StockRemovalReference")]
		public string StockRemovalReference { get; set; }

		[Column("ProductCode")]
		public string ProductCode { get; set; }

		[Column("SerialNumber")]
		public string SerialNumber { get; set; }

		[Column("InvoiceNumber")]
		public string InvoiceNumber { get; set; }

		[Column("RemovalDate")]
		public DateTime? RemovalDate { get; set; }

		[Column("RemovalCpcCode")]
		public string RemovalCpcCode { get; set; }

		/// <summary>
		/// RemovalQuantity is nullable here, whereas the RemovalQuantity read by AuditReportPoco is
		/// a non-nullable decimal.
		/// </summary>
		[Column("RemovalQuantity")]
		public decimal? RemovalQuantity { get; set; }

		[Column("DestinationCountryCode")]
		public string DestinationCountryCode { get; set; }

		[Column("RemovalCustomerShortCode")]
		public string RemovalCustomerShortCode { get; set; }

		[Column("SaleInWarehouseCurrencyCode")]
		public string SaleInWarehouseCurrencyCode { get; set; }

		[Column("SaleInWarehouseValue")]
		public decimal? SaleInWarehouseValue { get; set; }

		[Column("IsOnHold")]
		public bool IsOnHold { get; set; }

		/// <summary>
		/// ModifiedBy and ModifiedOn are nullable, so a row can exist with no modification
		/// recorded.
		/// </summary>
		[Column("ModifiedBy")]
		public Guid? ModifiedBy { get; set; }

		[Column("ModifiedOn")]
		public DateTime? ModifiedOn { get; set; }

		/// <summary>
		/// ProcessedOn and ProcessingErrorText are both nullable, so an unprocessed row can leave
		/// them null while a processed row records its time and any error text.
		/// </summary>
		[Column("ProcessedOn")]
		public DateTime? ProcessedOn { get; set; }

		[Column("ProcessingErrorText")]
		public string ProcessingErrorText { get; set; }
	}
}
