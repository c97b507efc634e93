/*
 * Converts entry route lookups between the domain interface and the DTO both ways, relying on
 * ValueInjecter's same-name, same-type property copy.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class EntryRouteLookupDtoMapper
    {
        public static EntryRouteLookupDto ToDto(this IEntryRouteLookup domain)
        {
            var ret = new EntryRouteLookupDto();
            ret.InjectFrom(domain);
            // Comes after InjectFrom, so this value wins over anything injection wrote to Id.
            ret.Id = domain.Id;
            return ret;
        }

        public static IEntryRouteLookup ToDomain(this EntryRouteLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Reading dto.Id first means a null DTO throws here, before the provider is called.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IEntryRouteLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
