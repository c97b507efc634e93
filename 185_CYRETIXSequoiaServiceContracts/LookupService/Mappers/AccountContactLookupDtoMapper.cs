/*
 * Maps account contact lookups between DTO and domain with ValueInjecter. The domain entity is
 * created through the provider with the DTO's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AccountContactLookupDtoMapper
    {
        public static IAccountContactLookup ToDomain(this AccountContactLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IAccountContactLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        public static AccountContactLookupDto ToDto(this IAccountContactLookup domain)
        {
            var dto = new AccountContactLookupDto();
            dto.InjectFrom(domain);
            // Set after injection so the DTO's Id always equals the domain Id, whatever injection
            // matched.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
