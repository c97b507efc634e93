/*
 * Receives rows that PetaPoco fills by the column names given, with type, vehicle or vessel,
 * origin and destination as strings rather than ids. It has no TableName or PrimaryKey attribute,
 * so it names no table or key for inserts or updates.
 */
using System;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Models
{
	public class ShipmentForCtcMovementPoco
	{
		[Column("ShipmentId")] public Guid ShipmentId { get; set; }
		[Column("ShipmentReference")] public string ShipmentReference { get; set; }
		[Column("ShipmentType")] public string ShipmentType { get; set; }
		[Column("Master")] public string Master { get; set; }
		[Column("House")] public string House { get; set; }
		[Column("VehicleVessel")] public string VehicleVessel { get; set; }
		[Column("Origin")] public string Origin { get; set; }
		[Column("Destination")] public string Destination { get; set; }
	}
}
