/*
 * Data of an NCTS5 type 025 release response: movement reference, release time and flag,
 * destination office and trader, plus house consignments that each hold their own items.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response025HeliosDto
	{
		public string MovementReferenceNumber { get; set; }

		public DateTime? ReleaseUtc { get; set; }

		public bool? Released { get; set; }
		public string DestinationCustomsOffice { get; set; }
		public string TraderAtDestination { get; set; }

		/// <summary>
		/// Not initialised, so readers must allow for null.
		/// </summary>
		public List<Ncts5Response025HouseConsignmentHeliosDto> HouseConsignments { get; set; }
	}
}
