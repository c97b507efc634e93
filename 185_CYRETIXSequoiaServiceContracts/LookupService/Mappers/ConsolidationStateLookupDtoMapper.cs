/*
 * Maps consolidation state lookups between service DTO and domain entity, with the provider
 * creating the entity and ValueInjecter copying matching properties each way.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ConsolidationStateLookupDtoMapper
    {
        public static IConsolidationStateLookup ToDomain(this ConsolidationStateLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is keyed by dto.Id at creation, and then the DTO's matching properties
            // are injected over it.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IConsolidationStateLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static ConsolidationStateLookupDto ToDto(this IConsolidationStateLookup domain)
        {
            var dto = new ConsolidationStateLookupDto();
            dto.InjectFrom(domain);
            // Assigned after injection, so the DTO's Id is always the domain Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
