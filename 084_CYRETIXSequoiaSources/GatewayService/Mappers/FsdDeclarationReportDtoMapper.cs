/*
 * Extension method that turns a report row into its contract DTO. InjectFrom copies the properties
 * with matching names, and one differently cased field is then set by hand.
 */
using CYRETIX.Sequoia.Gateways.Helios.GatewayService;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Gateways.Helios.GatewayService.Mappers
{
    public static class FsdDeclarationReportDtoMapper
    {
        public static HeliosFinalSupplementaryDeclarationReportDto ToDto(this FinalSupplementaryDeclarationReportDetails domain)
        {
            var dto = new HeliosFinalSupplementaryDeclarationReportDto();
            dto.InjectFrom(domain);
            // InjectFrom matches names exactly, so ImporterEori never reaches ImporterEORI on its
            // own. Without this line the DTO's EORI would stay at its default.
            dto.ImporterEORI = domain.ImporterEori;

            return dto;
        }
    }
}
