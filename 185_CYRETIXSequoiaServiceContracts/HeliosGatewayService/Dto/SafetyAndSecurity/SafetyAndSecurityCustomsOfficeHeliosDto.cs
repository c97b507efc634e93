/*
 * A customs office reference number with an optional expected arrival time in UTC.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityCustomsOfficeHeliosDto
	{
		public string ReferenceNumber { get; set; }

		public DateTime? ExpectedDateOfArrivalUtc { get; set; }
	}
}
