/*
 * Maps a commodity measure between its V4 DTO and domain entity, the middle level of the tariff
 * mapping tree. CommodityDetailV4DtoMapper calls it for each measure, and it in turn calls the
 * country and condition mappers for each nested entry. Each direction injects matching properties
 * first, then trims the two code strings, then appends the converted countries and conditions. The
 * DTO's Conditions list corresponds to the entity's MeasureConditions; injection does not pair
 * these names, so they are copied by hand.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using System.Linq;

    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class CommodityMeasureV4DtoMapper
    {
        public static CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff.ICommodityMeasure ToDomain(this CommodityMeasureV4Dto commodityMeasureV4Dto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            var commodityMeasure = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff.ICommodityMeasure>();
            commodityMeasure.InjectFrom(commodityMeasureV4Dto);

            // Overwrites the injected code with a trimmed copy, so " AB " becomes "AB"; null or
            // empty codes skip this step and keep whatever injection copied.
            if (!string.IsNullOrEmpty(commodityMeasureV4Dto.MeasureGroupCode))
                commodityMeasure.MeasureGroupCode = commodityMeasureV4Dto.MeasureGroupCode.Trim();
            if (!string.IsNullOrEmpty(commodityMeasureV4Dto.MeasureTypeCode))
                commodityMeasure.MeasureTypeCode = commodityMeasureV4Dto.MeasureTypeCode.Trim();

            // Related countries are appended to the entity's existing collection; a null list on
            // the DTO adds nothing.
            if (commodityMeasureV4Dto.RelatedCountries != null)
            {
                commodityMeasureV4Dto.RelatedCountries.ToList().ForEach(
                    country => commodityMeasure.RelatedCountries.Add(country.ToDomain(domainEntitiesProvider)));
            }

            // Each condition is converted, with its details and identifier, through
            // CommodityMeasureConditionDtoMapper.
            if (commodityMeasureV4Dto.Conditions != null)
            {
                commodityMeasureV4Dto.Conditions.ToList().ForEach(
                    condition => commodityMeasure.MeasureConditions.Add(condition.ToDomain(domainEntitiesProvider)));
            }

            return commodityMeasure;
        }

        public static CommodityMeasureV4Dto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff.ICommodityMeasure commodityMeasure)
        {
            var commodityMeasureDto = new CommodityMeasureV4Dto();
            commodityMeasureDto.InjectFrom(commodityMeasure);

            // The reverse direction trims in the same way, so a code padded on the domain side
            // reaches the DTO without the padding.
            if (!string.IsNullOrEmpty(commodityMeasure.MeasureGroupCode))
                commodityMeasureDto.MeasureGroupCode = commodityMeasure.MeasureGroupCode.Trim();
            if (!string.IsNullOrEmpty(commodityMeasure.MeasureTypeCode))
                commodityMeasureDto.MeasureTypeCode = commodityMeasure.MeasureTypeCode.Trim();

            if (commodityMeasure.RelatedCountries != null)
            {
                commodityMeasure.RelatedCountries.ToList().ForEach(
                    country => commodityMeasureDto.RelatedCountries.Add(country.ToDto()));
            }

            if (commodityMeasure.MeasureConditions != null)
            {
                commodityMeasure.MeasureConditions.ToList().ForEach(
                    condition => commodityMeasureDto.Conditions.Add(condition.ToDto()));
            }

            return commodityMeasureDto;
        }
    }
}
