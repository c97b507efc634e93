/*
 * Carries the acceptance time that the Acceptance property holds; it is nullable.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	using System;

	public class SafetyAndSecurityResponse328HeliosDto
	{
		public DateTime? AcceptanceDateAndTime { get; set; }
	}
}
