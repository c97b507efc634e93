/*
 * One customs intervention in a do-not-load notification: item number, code and text.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityCustomsInterventionHeliosDto
	{	
		public int ItemNumber { get; set; }

		public string CustomsInterventionCode { get; set; }

		public string CustomsInterventionText { get; set; }
	}
}
