/*
 * Build result: an IcsDeclarationHeliosDto on the inherited ResponseStatus and StatusCode, so
 * HeliosResult can wrap it.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts
{
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;
    using HeliosResponse;

    public class BuildHeliosIcsDeclarationResult : HeliosResponseBase
    {
        public IcsDeclarationHeliosDto Declaration { get; set; }
    }
}
