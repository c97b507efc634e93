/*
 * The identification number of one seal on a declaration.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecuritySealHeliosDto
	{
		public string IdentificationNumber { get; set; }
	}
}
