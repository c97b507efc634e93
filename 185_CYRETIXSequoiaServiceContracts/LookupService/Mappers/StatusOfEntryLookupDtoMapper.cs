/*
 * Maps status of export entry lookups from the domain interface to the DTO and back, copying
 * same-named, same-typed properties through ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class StatusOfEntryLookupDtoMapper
    {
        public static StatusOfExportEntryLookupDto ToDto(this IStatusOfExportEntryLookup domain)
        {
            var ret = new StatusOfExportEntryLookupDto();
            ret.InjectFrom(domain);
            // Applied after injection, so the DTO's Id always equals the domain Id.
            ret.Id = domain.Id;
            return ret;
        }

        public static IStatusOfExportEntryLookup ToDomain(this StatusOfExportEntryLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the DTO's Id first. Injection then copies
            // matching DTO values onto it, and a null DTO throws on this read.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IStatusOfExportEntryLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
