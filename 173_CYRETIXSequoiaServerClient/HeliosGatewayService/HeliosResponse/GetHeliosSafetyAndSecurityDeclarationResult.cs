/*
 * Wraps one SafetyAndSecurityDeclarationHeliosDto in a result that carries no status or error
 * fields.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class GetHeliosSafetyAndSecurityDeclarationResult
    {
        public SafetyAndSecurityDeclarationHeliosDto SafetyAndSecurityDeclaration { get; set; }
    }
}
