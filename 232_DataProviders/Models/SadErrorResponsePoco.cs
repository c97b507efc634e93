/*
 * Maps [Declaration].[SadErrorResponse], one error reported against a SadResponse. It locates the
 * error by segment tag and number plus optional element, component and item numbers, and stores a
 * code and text. The key is assigned by the caller.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[SadErrorResponse]"), PrimaryKey("SadErrorResponseID", autoIncrement = false)]
	public class SadErrorResponsePoco
	{
		[Column("SadErrorResponseID")]
		public Guid SadErrorResponseId { get; set; }

		[Column("SadResponseID")]
		public Guid SadResponseId { get; set; }

		[Column("ElementNumber")]
		public Int32? ElementNumber { get; set; }

		[Column("ComponentNumber")]
		public Int32? ComponentNumber { get; set; }

		[Column("SegmentTag")]
		public string SegmentTag { get; set; }

		/// <summary>
		/// Non-nullable, unlike the other position numbers, so every error row carries a segment
		/// number.
		/// </summary>
		[Column("SegmentNumber")]
		public Int32 SegmentNumber { get; set; }

		[Column("ItemNumber")]
		public Int32? ItemNumber { get; set; }

		[Column("ErrorCode")]
		public string ErrorCode { get; set; }

		[Column("ErrorText")]
		public string ErrorText { get; set; }

		[Column("RowVersion")]
		public Int32 RowVersion { get; set; }
	}
}
