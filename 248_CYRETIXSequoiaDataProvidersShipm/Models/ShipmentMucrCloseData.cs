/*
 * A plain carrier behind IShipmentMucrCloseData with the same four members as
 * ShipmentMucrClosePoco, but without PetaPoco attributes.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Models
{
	public class ShipmentMucrCloseData : IShipmentMucrCloseData
	{
		public Guid MucrCloseId { get; set; }
		public Guid ShipmentId { get; set; }
		public DateTime WaitPeriod { get; set; }
		public DateTime? LastAttempt { get; set; }
	}
}
