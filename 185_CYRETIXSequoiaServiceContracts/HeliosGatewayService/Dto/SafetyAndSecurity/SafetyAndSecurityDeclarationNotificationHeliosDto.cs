/*
 * Wraps one safety and security notification: its references, message log id, type and status,
 * plus one property per response kind (acceptance, rejection, do-not-load, amendment acceptance,
 * amendment rejection and error). Nothing here limits how many of these are filled, so each should
 * be checked for null.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityDeclarationNotificationHeliosDto 
	{
		public string LocalReferenceNumber { get; set; }

		public string MovementReferenceNumber { get; set; }

		public Guid MessageLogIdentifier { get; set; }

		public string MessageType { get; set; }

		/// <summary>
		/// Non-nullable, so an unset status reads as 0.
		/// </summary>
		public int StatusCode { get; set; }

		public string StatusDescription { get; set; }

		public SafetyAndSecurityResponse328HeliosDto Acceptance { get; set; }

		public SafetyAndSecurityResponse316HeliosDto Rejection { get; set; }

		public SafetyAndSecurityResponse351HeliosDto DoNotLoad { get; set; }

		public SafetyAndSecurityResponse304HeliosDto AmendmentAcceptance { get; set; }

		public SafetyAndSecurityResponse305HeliosDto AmendmentRejection { get; set; }

		public SafetyAndSecurityErrorResponseHeliosDto ErrorResponse { get; set; }
	}
}
