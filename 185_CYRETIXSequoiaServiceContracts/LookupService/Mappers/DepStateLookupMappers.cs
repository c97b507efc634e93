/*
 * Maps DEP state lookups between DTO and domain entity in both directions, with ValueInjecter
 * copying every property whose name and type match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class DepStateLookupMappers
    {
        public static IDepStateLookup ToDomain(this DepStateLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created by the provider from dto.Id before injection adds the other
            // values.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IDepStateLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static DepStateLookupDto ToDto(this IDepStateLookup domain)
        {
            var dto = new DepStateLookupDto();
            dto.InjectFrom(domain);
            // Assigned after injection, so the DTO always carries the domain Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
