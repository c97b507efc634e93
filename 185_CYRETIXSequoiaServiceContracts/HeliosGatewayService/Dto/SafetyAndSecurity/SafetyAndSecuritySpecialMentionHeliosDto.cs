/*
 * One coded additional information entry attached to a declaration item.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecuritySpecialMentionHeliosDto
	{
		public string AdditionalInformationCoded { get; set; }
	}
}
