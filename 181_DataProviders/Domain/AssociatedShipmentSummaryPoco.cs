/*
 * Maps a reduced set of [Shipment].[Shipment] columns for PetaPoco; ShipmentId is the key and is
 * not treated as database-generated, and nullable properties accept NULL columns.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco.Domain
{
	[TableName("[Shipment].[Shipment]")]
	[PrimaryKey("[ShipmentId]", AutoIncrement = false)]
	public class AssociatedShipmentSummaryPoco
	{
		[Column("ShipmentID")]
		public System.Guid ShipmentId { get; set; }

		[Column("ConsolidationID")]
		public System.Guid? ConsolidationId { get; set; }

		[Column("Packages")]
		public int? Packages { get; set; }

		[Column("GrossWeight")]
		public double? GrossWeight { get; set; }

		[Column("IsDeleted")]
		public bool IsDeleted { get; set; }
	}
}
