/*
 * Master air waybill data of an FHL manifest: an airline prefix, a serial number, origin and
 * destination codes, a total piece count and a weight with its WeightCode. Unlike the house
 * summary, it has no Slac, goods or handling fields.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class FhlMasterAirWaybillConsignment : IFhlMasterAirWaybillConsignment
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public string SerialNumber { get; set; }

		public string AirlinePrefix { get; set; }

		public string AirportCityOriginCode { get; set; }

		public string AirportCityDestinationCode { get; set; }

		public int NumberOfPieces { get; set; }

		public string WeightCode { get; set; }

		public decimal Weight { get; set; }
	}
}
