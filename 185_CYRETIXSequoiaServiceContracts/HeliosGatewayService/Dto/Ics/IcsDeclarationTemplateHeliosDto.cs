/*
 * Wraps an IcsDeclarationDto from the declaration service contracts, not IcsDeclarationHeliosDto,
 * under a name and description.
 */
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsDeclarationTemplateHeliosDto
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public IcsDeclarationDto DeclarationTemplate { get; set; }
    }
}
