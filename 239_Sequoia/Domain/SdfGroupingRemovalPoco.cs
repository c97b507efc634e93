/*
 * Extends EditableStockItemPoco with the ItemNumber and DutyPaid columns, and declares no
 * TableName of its own.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	public class SdfGroupingRemovalPoco : EditableStockItemPoco
	{
		[Column("ItemNumber")]
		public int ItemNumber { get; set; }

		[Column("DutyPaid")]
		public bool DutyPaid { get; set; }
	}
}
