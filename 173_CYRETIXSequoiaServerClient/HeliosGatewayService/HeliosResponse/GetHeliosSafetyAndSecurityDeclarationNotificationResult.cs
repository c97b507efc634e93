/*
 * Wraps one SafetyAndSecurityDeclarationNotificationHeliosDto as Notification, with no status or
 * error fields.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class GetHeliosSafetyAndSecurityDeclarationNotificationResult
    {
        public SafetyAndSecurityDeclarationNotificationHeliosDto Notification { get; set; }
    }
}
