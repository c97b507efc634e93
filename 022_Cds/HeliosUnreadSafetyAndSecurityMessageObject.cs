/*
 * Wraps one safety and security declaration notification in a single settable property, with no
 * logic.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Mpe.Cds
{
	public class HeliosUnreadSafetyAndSecurityMessageObject
	{
		public SafetyAndSecurityDeclarationNotificationHeliosDto Notification { get; set; }
	}
}
