/*
 * Holds the nationality and identification number of the means of transport at the border.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityTransportAtBorderHeliosDto
	{
		public string Nationality { get; set; }

		public string IdentificationNumber { get; set; }
	}
}
