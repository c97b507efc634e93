/*
 * One country on a declaration's routing itinerary.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityRoutingCountryHeliosDto
	{
		public string Country { get; set; }
	}
}
