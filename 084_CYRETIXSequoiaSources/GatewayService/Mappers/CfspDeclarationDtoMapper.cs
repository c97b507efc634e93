/*
 * Extension method that turns a declaration record into its contract DTO. InjectFrom copies every
 * property whose name and type match, and DTO properties without a match keep their defaults.
 */
using CYRETIX.Sequoia.Gateways.Helios.GatewayService;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Gateways.Helios.GatewayService.Mappers
{
    public static class CfspDeclarationDtoMapper
    {
        public static CfspDeclarationDto ToDto(this HeliosCfspDeclaration domain)
        {
            var dto = new CfspDeclarationDto();

            dto.InjectFrom(domain);

            return dto;
        }
    }
}
