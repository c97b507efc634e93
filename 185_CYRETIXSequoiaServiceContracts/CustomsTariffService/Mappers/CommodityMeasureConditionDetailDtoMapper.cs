/*
 * Maps a measure condition detail between DTO and domain entity, carrying its identifier across
 * two differently named properties: the DTO's CommodityMeasureConditionDetailId and the entity's
 * Id.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class CommodityMeasureConditionDetailDtoMapper
    {
        public static ICommodityMeasureConditionDetail ToDomain(
            this CommodityMeasureConditionDetailDto conditionDetailDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's id is handed to the provider when the entity is created, because
            // injection's name matching would not pair CommodityMeasureConditionDetailId with Id.
            var conditionDetail = domainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasureConditionDetail>(conditionDetailDto.CommodityMeasureConditionDetailId);
            conditionDetail.InjectFrom(conditionDetailDto);

            return conditionDetail;
        }

        public static CommodityMeasureConditionDetailDto ToDto(this ICommodityMeasureConditionDetail commodityMeasureDetail)
        {
            var commodityMeasureConditionDto = new CommodityMeasureConditionDetailDto();
            commodityMeasureConditionDto.InjectFrom(commodityMeasureDetail);
            // Set after InjectFrom because the names differ, so the entity's Id reaches the DTO
            // only through this assignment.
            commodityMeasureConditionDto.CommodityMeasureConditionDetailId =
                commodityMeasureDetail.Id;
            return commodityMeasureConditionDto;
        }
    }
}
