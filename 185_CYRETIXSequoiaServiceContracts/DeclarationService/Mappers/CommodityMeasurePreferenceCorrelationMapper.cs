/*
 * Converts a commodity measure preference correlation between its service DTO and its domain
 * entity, in both directions. Flat properties are copied by ValueInjecter's name-and-type
 * matching. The two nested objects are converted separately by their own extension mappers, and
 * the same entity provider is passed down when domain objects are built.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class CommodityMeasurePreferenceCorrelationMapper
    {
        /// <summary>
        /// Builds the entity through the provider without passing an id. A null dto is not guarded,
        /// so reading dto.CommodityMeasure throws a NullReferenceException.
        /// </summary>
        public static ICommodityMeasurePreferenceCorrelation ToDomain(this CommodityMeasurePreferenceCorrelationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasurePreferenceCorrelation>();
            domain.InjectFrom(dto);
            // These assignments run after injection, so the explicit conversions replace anything
            // injection copied under the same name. A null nested DTO is skipped, and the entity
            // keeps that property as it was.
            if (dto.CommodityMeasure != null)
            {
                domain.CommodityMeasure = dto.CommodityMeasure.ToDomain(domainEntitiesProvider);
            }
            if (dto.MeasurePreferenceCorrelation != null)
            {
                domain.MeasurePreferenceCorrelation = dto.MeasurePreferenceCorrelation.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        public static CommodityMeasurePreferenceCorrelationDto ToDto(this ICommodityMeasurePreferenceCorrelation domain)
        {
            var target = new CommodityMeasurePreferenceCorrelationDto();
            target.InjectFrom(domain);
            if (domain.CommodityMeasure != null)
            {
                target.CommodityMeasure = domain.CommodityMeasure.ToDto();
            }
            if (domain.MeasurePreferenceCorrelation != null)
            {
                target.MeasurePreferenceCorrelation = domain.MeasurePreferenceCorrelation.ToDto();
            }
            return target;
        }
    }
}
