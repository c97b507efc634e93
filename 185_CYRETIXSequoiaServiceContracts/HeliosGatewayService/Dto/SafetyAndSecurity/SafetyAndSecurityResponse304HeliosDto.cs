/*
 * Carries the acceptance time that AmendmentAcceptance holds; it is nullable, so it can be absent.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	using System;

	public class SafetyAndSecurityResponse304HeliosDto
	{
		public DateTime? AcceptanceDateAndTime { get; set; }
	}
}
