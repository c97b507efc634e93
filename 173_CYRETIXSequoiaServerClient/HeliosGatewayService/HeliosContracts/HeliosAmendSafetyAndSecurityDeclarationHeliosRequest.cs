/*
 * Request shape that wraps a single safety and security declaration DTO.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class AmendSafetyAndSecurityDeclarationHeliosRequest
    {
        public SafetyAndSecurityDeclarationHeliosDto Declaration { get; set; }
    }
}
