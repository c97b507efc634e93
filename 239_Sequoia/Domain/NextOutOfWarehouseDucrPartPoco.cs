/*
 * Maps CustomsWarehouse.NextOutOfWarehouseDucrPart, which pairs a declaration UCR with a next part
 * number. That part number is stored as a string, not a number, keyed by a supplied Guid.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	[TableName("[CustomsWarehouse].[NextOutOfWarehouseDucrPart]"), PrimaryKey("NextOutOfWarehouseDucrPartID", autoIncrement = false)]
	public class NextOutOfWarehouseDucrPartPoco
	{
		[Column("NextOutOfWarehouseDucrPartID")]
		public Guid NextOutOfWarehouseDucrPartId { get; set; }

		[Column("DeclarationUcr")]
		public string DeclarationUcr { get; set; }

		[Column("NextPartNumber")]
		public string NextPartNumber { get; set; }
	}
}
