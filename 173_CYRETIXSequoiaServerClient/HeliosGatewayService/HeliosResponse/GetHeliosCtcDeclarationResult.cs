/*
 * Wraps one Ncts5DeclarationHeliosDto as the Declaration of a fetched result, with no status
 * fields.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class GetHeliosCtcDeclarationResult
    {
        public Ncts5DeclarationHeliosDto Declaration { get; set; }
    }
}
