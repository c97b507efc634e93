/*
 * Maps preference code lookups both ways. Inbound, the entities provider creates the entity from
 * the DTO's Id and ValueInjecter copies the same-named, same-typed properties onto it. Outbound, a
 * new DTO is filled by the same copy and then its Id is set from the domain entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class PreferenceCodeLookupDtoMapper
    {
        public static IPreferenceCodeLookup ToDomain(this PreferenceCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IPreferenceCodeLookup>(dto.Id);

            sequoiaEntity.InjectFrom(dto);

            return sequoiaEntity;
        }

        public static PreferenceCodeLookupDto ToDto(this IPreferenceCodeLookup domain)
        {
            var dto = new PreferenceCodeLookupDto();

            dto.InjectFrom(domain);
            // This overrides any Id value the copy wrote.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
