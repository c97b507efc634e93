/*
 * Maps a measure condition, together with its list of condition details, between DTO and domain
 * entity. The condition's identifier moves between the DTO's CommodityMeasureConditionId and the
 * entity's Id. Every detail is converted through CommodityMeasureConditionDetailDtoMapper, so each
 * detail carries its own identifier across in the same way. A null detail list is skipped in both
 * directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class CommodityMeasureConditionDtoMapper
    {
        public static ICommodityMeasureCondition ToDomain(this CommodityMeasureConditionDto commodityMeasureCondition, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creating the entity with the DTO's id gives it that identity; injection then fills
            // in the other matching properties.
            var domainCondition = domainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasureCondition>(commodityMeasureCondition.CommodityMeasureConditionId);
            domainCondition.InjectFrom(commodityMeasureCondition);

            if (commodityMeasureCondition.Details != null)
            {
                foreach (var details in commodityMeasureCondition.Details)
                {
                    domainCondition.Details.Add(details.ToDomain(domainEntitiesProvider));
                }
            }

            return domainCondition;
        }

        public static CommodityMeasureConditionDto ToDto(this ICommodityMeasureCondition commodityMeasureCondition)
        {
            var commodityMeasureConditionDto = new CommodityMeasureConditionDto();
            commodityMeasureConditionDto.InjectFrom(commodityMeasureCondition);
            // Assigned after injection because the names differ and InjectFrom would leave this
            // field unset.
            commodityMeasureConditionDto.CommodityMeasureConditionId =
                commodityMeasureCondition.Id;

            // An empty detail list is skipped as well as a null one, so in either case nothing is
            // added to the DTO's Details.
            if (commodityMeasureCondition.Details != null && commodityMeasureCondition.Details.Any())
            {
                foreach (var details in commodityMeasureCondition.Details)
                {
                    commodityMeasureConditionDto.Details.Add(details.ToDto());
                }
            }

            return commodityMeasureConditionDto;
        }
    }
}
