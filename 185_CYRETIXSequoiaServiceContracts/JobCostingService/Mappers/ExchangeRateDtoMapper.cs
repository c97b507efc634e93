/*
 * Maps an exchange rate between DTO and domain form, including its currency and its collection of
 * buying/selling rates. Each rate is delegated entry by entry to
 * ExchangeRateBuyingSellingRateDtoMapper. Both directions append into a collection the target must
 * already hold, preserving the order and count of rates.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class ExchangeRateDtoMapper
    {
        public static IExchangeRate ToDomain(this ExchangeRateDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExchangeRate>(dto.ExchangeRateId);
            domain.InjectFrom(dto);
            if (dto.Currency != null) { domain.Currency = dto.Currency.ToDomain(domainEntitiesProvider); }
            // With two rate DTOs in the list, two domain entries are appended in the same order,
            // each created through the factory with its own identifier. A null list adds none.
            if (dto.ExchangeRateBuyingSellingRates != null)
            {
                foreach (var exchangeRateBuyingSellingRateDto in dto.ExchangeRateBuyingSellingRates)
                {
                    domain.ExchangeRateBuyingSellingRates.Add(
                        ExchangeRateBuyingSellingRateDtoMapper.ToDomain(
                            exchangeRateBuyingSellingRateDto,
                            domainEntitiesProvider));
                }
            }
            return domain;
        }

        public static ExchangeRateDto ToDto(this IExchangeRate domain)
        {
            var dto = new ExchangeRateDto();
            dto.InjectFrom(domain);
            dto.ExchangeRateId = domain.Id;
            if (domain.Currency != null) { dto.Currency = domain.Currency.ToDto(); }
            if (domain.ExchangeRateBuyingSellingRates != null)
            {
                // The append target dto.ExchangeRateBuyingSellingRates must be non-null after
                // construction and InjectFrom for Add to work.
                foreach (var exchangeRateBuyingSellingRateDto in domain.ExchangeRateBuyingSellingRates)
                {
                    dto.ExchangeRateBuyingSellingRates.Add(
                        ExchangeRateBuyingSellingRateDtoMapper.ToDto(exchangeRateBuyingSellingRateDto));
                }
            }
            return dto;
        }
    }
}
