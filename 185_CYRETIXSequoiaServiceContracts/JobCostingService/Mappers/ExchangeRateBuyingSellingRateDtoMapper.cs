/*
 * Flat two-way mapping for a buying/selling rate entry. ValueInjecter copies every matching
 * property, and only the identifier is handled by hand because the DTO names it
 * ExchangeRateBuyingSellingRateId while the entity exposes Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class ExchangeRateBuyingSellingRateDtoMapper
    {
        public static IExchangeRateBuyingSellingRate ToDomain(this ExchangeRateBuyingSellingRateDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creating through the factory with the DTO's identifier ties the new entity to that
            // rate before its values are injected.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExchangeRateBuyingSellingRate>(dto.ExchangeRateBuyingSellingRateId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static ExchangeRateBuyingSellingRateDto ToDto(this IExchangeRateBuyingSellingRate domain)
        {
            ExchangeRateBuyingSellingRateDto dto = new ExchangeRateBuyingSellingRateDto();
            dto.InjectFrom(domain);
            dto.ExchangeRateBuyingSellingRateId = domain.Id;
            return dto;
        }
    }
}
