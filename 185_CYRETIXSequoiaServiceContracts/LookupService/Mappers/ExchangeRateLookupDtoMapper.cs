/*
 * Builds an exchange rate lookup domain entity from its DTO; only this direction is mapped here.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ExchangeRateLookupDtoMapper
    {
        public static IExchangeRateLookup ToDomain(this ExchangeRateLookupDto exchangeRateLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity keyed by the DTO's Id. The next line then copies
            // same-named, same-typed DTO properties onto it, and a null DTO throws on this Id
            // read.
            var exchangeRateLookup = domainEntitiesProvider.CreateSequoiaEntity<IExchangeRateLookup>(exchangeRateLookupDto.Id);
            exchangeRateLookup.InjectFrom(exchangeRateLookupDto);
            return exchangeRateLookup;
        }
    }
}
