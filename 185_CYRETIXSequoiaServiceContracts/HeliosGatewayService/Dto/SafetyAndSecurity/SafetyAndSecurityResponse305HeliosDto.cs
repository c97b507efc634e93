/*
 * Data of an amendment rejection: nullable rejection time, reason text, and a list of functional
 * errors that may be null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityResponse305HeliosDto
	{
		public DateTime? RejectionDateAndTime { get; set; }

		public string RejectionReason { get; set; }

		public List<SafetyAndSecurityFunctionalErrorHeliosDto> FunctionalErrors { get; set; }
	}
}
