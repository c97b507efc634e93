/*
 * Request to update a named ICS declaration template: a name, a description and the
 * IcsDeclarationHeliosDto that forms its body.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class UpdateIcsDeclarationTemplateRequest
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public IcsDeclarationHeliosDto Declaration { get; set; }
    }
}
