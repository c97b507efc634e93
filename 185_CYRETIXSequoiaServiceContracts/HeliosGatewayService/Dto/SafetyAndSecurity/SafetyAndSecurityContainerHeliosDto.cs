/*
 * Holds one container number for a safety and security declaration item.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityContainerHeliosDto
	{
		public string Number { get; set; }
	}
}
