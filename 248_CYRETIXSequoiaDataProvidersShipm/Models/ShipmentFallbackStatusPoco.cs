/*
 * PetaPoco maps each [Shipment].[FallbackStatus] row onto one instance, which holds a status text,
 * date and location for a ShipmentID. AutoIncrement is off, so callers must set FallbackStatusID
 * before inserting.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Models
{
	[TableName("[Shipment].[FallbackStatus]")]
	[PrimaryKey("FallbackStatusID", AutoIncrement = false)]
	public class ShipmentFallbackStatusPoco
	{
		[Column("FallbackStatusID")]
		public Guid FallbackStatusId { get; set; }
		[Column("ShipmentID")]
		public Guid ShipmentId { get; set; }
		[Column("StatusText")]
		public string StatusText { get; set; }
		[Column("StatusDate")]
		public DateTime StatusDate { get; set; }
		[Column("Location")]
		public string Location { get; set; }
	}

}
