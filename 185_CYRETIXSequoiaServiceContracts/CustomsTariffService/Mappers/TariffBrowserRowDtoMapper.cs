/*
 * Converts a tariff browser row between DTO and domain entity in both directions by property
 * injection, with no nested collections and no identifier renaming.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class TariffBrowserRowDtoMapper
    {
        public static ITariffBrowserRow ToDomain(this TariffBrowserRowDto tariffBrowserRowDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var tariffBrowserRow = domainEntitiesProvider.CreateSequoiaEntity<ITariffBrowserRow>();
            tariffBrowserRow.InjectFrom(tariffBrowserRowDto);

            return tariffBrowserRow;
        }

        public static TariffBrowserRowDto ToDto(this ITariffBrowserRow tariffBrowserRow)
        {
            var tariffBrowserRowDto = new TariffBrowserRowDto();
            // A property that exists on only one side, or has a different type on each side, stays
            // at the value the new DTO starts with.
            tariffBrowserRowDto.InjectFrom(tariffBrowserRow);

            return tariffBrowserRowDto;
        }
    }
}
