/*
 * PetaPoco maps each [Shipment].[ShipmentMucrClose] row onto one instance; callers must set
 * MucrCloseID before inserting.
 */
using System;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Models
{
	[TableName("[Shipment].[ShipmentMucrClose]")]
	[PrimaryKey("MucrCloseID", AutoIncrement = false)]
	public class ShipmentMucrClosePoco
	{
		[Column("MucrCloseID")]
		public Guid MucrCloseId { get; set; }

		[Column("ShipmentID")]
		public Guid ShipmentId { get; set; }

		/// <summary>
		/// WaitPeriod is typed as a point in time, not a duration. LastAttempt is nullable, so a
		/// row can have no attempt value.
		/// </summary>
		[Column("WaitPeriod")]
		public DateTime WaitPeriod { get; set; }

		[Column("LastAttempt")]
		public DateTime? LastAttempt { get; set; }
	}
}
