/*
 * Converts tariff information between DTO and domain entity in both directions; each side is
 * created empty and then filled by copying the properties whose names and types match.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class TariffInformationDtoMapper
    {
        public static ITariffInformation ToDomain(this TariffInformationDto tariffInformationDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The domain entity is obtained from the provider, so callers must pass one; no nested
            // data is mapped.
            var tariffInformation = domainEntitiesProvider.CreateSequoiaEntity<ITariffInformation>();
            tariffInformation.InjectFrom(tariffInformationDto);

            return tariffInformation;
        }

        public static TariffInformationDto ToDto(this ITariffInformation tariffInformation)
        {
            var tariffInformationDto = new TariffInformationDto();
            tariffInformationDto.InjectFrom(tariffInformation);

            return tariffInformationDto;
        }
    }
}
