using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	/// <summary>
	/// Data of a do-not-load notification: its nullable time and the list of customs interventions,
	/// which is not initialised and so can be null.
	/// </summary>
	public class SafetyAndSecurityResponse351HeliosDto
	{
		public DateTime? NotificationDateAndTime { get; set; }

		public List<SafetyAndSecurityCustomsInterventionHeliosDto> CustomsInterventions { get; set; }
	}
}
