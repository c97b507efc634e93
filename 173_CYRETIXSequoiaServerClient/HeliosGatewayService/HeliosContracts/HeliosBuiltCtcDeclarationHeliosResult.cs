/*
 * Holds a built NCTS5 declaration DTO together with the response status and the integer status
 * code. Declaration has no default value.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class BuiltCtcDeclarationHeliosResult
    {
        public Ncts5DeclarationHeliosDto Declaration { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        public int StatusCode { get; set; }
    }
}
