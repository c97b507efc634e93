/*
 * Holds the type and reference of a document produced for a declaration item.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityDocumentHeliosDto
	{
		public string Type { get; set; }

		public string Reference { get; set; }
	}
}
