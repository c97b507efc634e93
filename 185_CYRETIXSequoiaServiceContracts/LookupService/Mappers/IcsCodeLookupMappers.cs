/*
 * Converts ICS code lookups between DTO and domain entity, using the provider for creation and
 * ValueInjecter for property copying.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsCodeLookupMappers
    {
        public static IIcsCodeLookup ToDomain(this IcsCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from dto.Id, and the injection adds the rest.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IIcsCodeLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static IcsCodeLookupDto ToDto(this IIcsCodeLookup domain)
        {
            var dto = new IcsCodeLookupDto();
            // The injection is the DTO's only source of values; nothing is set explicitly
            // afterwards.
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
