/*
 * Maps [Declaration].[SadResponse], a timestamped response to a SadHeader whose type is held as a
 * Guid in ResponseType rather than as text. Acceptance and error detail rows refer back to it by
 * SadResponseId.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[SadResponse]"), PrimaryKey("SadResponseId", autoIncrement = false)]
	public class SadResponsePoco
	{
		[Column("SadResponseID")]
		public Guid SadResponseId { get; set; }

		[Column("ResponseType")]
		public Guid ResponseType { get; set; }

		[Column("SadHeaderID")]
		public Guid SadHeaderId { get; set; }

		[Column("ResponseTime")]
		public DateTime ResponseTime { get; set; }

		[Column("RowVersion")]
		public Int32 RowVersion { get; set; }
	}
}
