/*
 * One functional error in a safety and security rejection. ErrorCode is a string here, whereas the
 * NCTS5 error DTO uses a nullable int.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityFunctionalErrorHeliosDto
	{
		public string ErrorDescription { get; set; }

		public string ErrorCode { get; set; }

		public string ErrorPointer { get; set; }

		public string ErrorReason { get; set; }

		public string OriginalValue { get; set; }
	}
}
