/*
 * One functional error in an NCTS5 notification: its sequence number, error pointer, code, reason,
 * original value and description. The numeric fields are nullable, so absent values stay null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5FunctionalErrorHeliosDto
	{
		public int? SequenceNumber { get; set; }

		public string ErrorPointer { get; set; }

		public int? ErrorCode { get; set; }

		public string ErrorReason { get; set; }

		public string OriginalValue { get; set; }

		public string ErrorDescription { get; set; }
	}
}
