/*
 * PetaPoco maps each [Shipment].[Container] row onto one instance, with one Number per row;
 * AutoIncrement is off, so callers must set ContainerID before inserting.
 */
using System;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Models
{
	[TableName("[Shipment].[Container]")]
	[PrimaryKey("ContainerID", AutoIncrement = false)]
	public class ContainerPoco
	{
		[Column("ContainerID")]
		public Guid ContainerId { get; set; }

		[Column("ShipmentID")]
		public Guid ShipmentId { get; set; }

		[Column("Number")]
		public string Number { get; set; }

		[Column("RowVersion")]
		public int RowVersion { get; set; }
	}
}
