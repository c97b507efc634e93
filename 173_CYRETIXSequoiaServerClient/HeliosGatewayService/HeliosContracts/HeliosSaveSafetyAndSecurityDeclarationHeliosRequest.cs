/*
 * Request shape that wraps a single safety and security declaration DTO to be saved.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveSafetyAndSecurityDeclarationHeliosRequest
    {
        public SafetyAndSecurityDeclarationHeliosDto Declaration { get; set; }
    }
}
