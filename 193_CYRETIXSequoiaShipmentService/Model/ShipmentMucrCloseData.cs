/*
 * Holds one shipment's MUCR close record, with its ids, a wait period time and an optional last
 * attempt time.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.ShipmentService.Model
{
	public class ShipmentMucrCloseData : IShipmentMucrCloseData
	{
		public Guid MucrCloseId { get; set; }
		public Guid ShipmentId { get; set; }
		public DateTime WaitPeriod { get; set; }
		public DateTime? LastAttempt { get; set; }
	}
}
