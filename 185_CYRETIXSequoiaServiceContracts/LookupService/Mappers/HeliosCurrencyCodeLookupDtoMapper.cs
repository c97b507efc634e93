using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class HeliosCurrencyCodeLookupDtoMapper
    {
        public static IHeliosCurrencyCodeLookup ToDomain(this HeliosCurrencyCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IHeliosCurrencyCodeLookup>(dto.HeliosCurrencyCodeLookupId);
            // Currency and Code hold the same value under different names. For example, Currency
            // "EUR" becomes Code "EUR", and ToDto turns it back into Currency.
            entity.Code = dto.Currency;
            entity.Description = dto.Description;
            entity.ValidFrom = dto.ValidFrom;
            return entity;
        }

        public static HeliosCurrencyCodeLookupDto ToDto(this IHeliosCurrencyCodeLookup domain)
        {
            // Only these four fields are mapped, and any other entity property is left out.
            return new HeliosCurrencyCodeLookupDto
                   {
                       HeliosCurrencyCodeLookupId = domain.Id,
                       Currency = domain.Code,
                       Description = domain.Description,
                       ValidFrom = domain.ValidFrom,
                   };
        }
    }
}
