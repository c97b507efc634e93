/*
 * Converts a commodity's supplementary units between DTO and domain entity by property injection
 * only; CommodityDetailV4DtoMapper calls it and assigns the result as a whole, but only when the
 * source units are not null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class CommoditySupplementaryUnitsDtoMapper
    {
        public static ICommoditySupplementaryUnits ToDomain(this CommoditySupplementaryUnitsDto chapterHeadingsDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var CommoditySupplementaryUnits = domainEntitiesProvider.CreateSequoiaEntity<ICommoditySupplementaryUnits>();
            // Only properties with the same name and type on both types are copied; nothing nested
            // is converted.
            CommoditySupplementaryUnits.InjectFrom(chapterHeadingsDto);

            return CommoditySupplementaryUnits;
        }

        public static CommoditySupplementaryUnitsDto ToDto(this ICommoditySupplementaryUnits commoditySupplementaryUnits)
        {
            var chapterHeadingsDto = new CommoditySupplementaryUnitsDto();
            chapterHeadingsDto.InjectFrom(commoditySupplementaryUnits);

            return chapterHeadingsDto;
        }
    }
}
