/*
 * Carries a template name and a description together with the Ncts5 declaration DTO sent with
 * them.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateDeclarationTemplateRequest
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Ncts5DeclarationHeliosDto Declaration { get; set; }
    }
}
