/*
 * Maps a commodity detail between its V4 DTO and its domain entity. Flat properties are copied by
 * injection, then the nested measure list and the supplementary units are converted one by one
 * through their own mappers. Both directions follow the same order: inject, then add each measure,
 * then replace the supplementary units. A null measure collection or null units object on the
 * source is skipped, so the target keeps its own value.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class CommodityDetailV4DtoMapper
    {
        public static ICommodityDetail ToDomain(this CommodityDetailV4Dto commodityDetailV4Dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var commodityDetail = domainEntitiesProvider.CreateSequoiaEntity<ICommodityDetail>();
            commodityDetail.InjectFrom(commodityDetailV4Dto);

            if (commodityDetailV4Dto.Measures != null)
            {
                commodityDetailV4Dto.Measures.ToList()
                    .ForEach(
                        measure => commodityDetail.Measures.Add(measure.ToDomain(domainEntitiesProvider)));
            }

            if (commodityDetailV4Dto.CommoditySupplementaryUnits != null)
            {
                commodityDetail.CommoditySupplementaryUnits =
                    commodityDetailV4Dto.CommoditySupplementaryUnits.ToDomain(
                        domainEntitiesProvider);
            }

            return commodityDetail;
        }

        public static CommodityDetailV4Dto ToDto(this ICommodityDetail commodityDetail)
        {
            var commodityDetailV4Dto = new CommodityDetailV4Dto();
            commodityDetailV4Dto.InjectFrom(commodityDetail);

            if (commodityDetail.Measures != null)
            {
                commodityDetail.Measures.ToList()
                    .ForEach(
                        measure => commodityDetailV4Dto.Measures.Add(measure.ToDto()));
            }

            if (commodityDetail.CommoditySupplementaryUnits != null)
            {
                commodityDetailV4Dto.CommoditySupplementaryUnits =
                    commodityDetail.CommoditySupplementaryUnits.ToDto();
            }

            return commodityDetailV4Dto;
        }
    }
}
