/*
 * Converts a measure's related country between DTO and domain entity in both directions using
 * name-and-type property injection only; CommodityMeasureV4DtoMapper calls it for each related
 * country of a measure.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class CommodityMeasureCountryDtoMapper
    {
        public static ICommodityMeasureCountry ToDomain(this CommodityMeasureCountryDto commodityMeasureCountryDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Unlike the condition mappers, no identifier is passed to the provider here, so any
            // id reaches the entity only through injection.
            var commodityMeasureCountry = domainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasureCountry>();
            commodityMeasureCountry.InjectFrom(commodityMeasureCountryDto);

            return commodityMeasureCountry;
        }

        public static CommodityMeasureCountryDto ToDto(this ICommodityMeasureCountry commodityMeasureCountry)
        {
            var commodityMeasureCountryDto = new CommodityMeasureCountryDto();
            commodityMeasureCountryDto.InjectFrom(commodityMeasureCountry);

            return commodityMeasureCountryDto;
        }
    }
}
