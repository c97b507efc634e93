/*
 * Named declaration template with a description and an Ncts5DeclarationHeliosDto body. It has its
 * own ResponseStatus and StatusCode outside HeliosResponseBase.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class GetHeliosDeclarationTemplateResult
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public Ncts5DeclarationHeliosDto Declaration { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        public int StatusCode { get; set; }
    }
}
