/*
 * Request body that wraps one IcsDeclarationHeliosDto to create an ICS declaration.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    using Service.Contracts.HeliosGatewayService.Dto.Ics;

    public class CreateIcsDeclarationHeliosRequest
    {
        public IcsDeclarationHeliosDto Declaration { get; set; }
    }
}
