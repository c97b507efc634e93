/*
 * Wraps a single IcsDeclarationHeliosDto as the whole body of a save request.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveIcsDeclarationHeliosRequest
    {
        public IcsDeclarationHeliosDto Declaration { get; set; }
    }
}
