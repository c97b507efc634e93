/*
 * Converts accounting system lookups both ways between the service DTO and the domain entity,
 * using ValueInjecter to copy the properties that match by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AccountingSystemLookupDtoMapper
    {
        public static IAccountingSystemLookup ToDomain(this AccountingSystemLookupDto dto,
                                                       IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the DTO's Id before any values are copied; a
            // null DTO throws on this access.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<IAccountingSystemLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static AccountingSystemLookupDto ToDto(this IAccountingSystemLookup domain)
        {
            var resultDto = new AccountingSystemLookupDto();
            resultDto.InjectFrom(domain);
            // Set after InjectFrom, so the DTO always ends with the domain's Id whatever the
            // injection copied.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
