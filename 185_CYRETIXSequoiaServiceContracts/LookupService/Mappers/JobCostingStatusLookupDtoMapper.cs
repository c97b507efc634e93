/*
 * Maps job costing status lookups between DTO and domain entity in both directions, with
 * ValueInjecter copying properties whose name and type match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class JobCostingStatusLookupDtoMapper
    {
        public static IJobCostingStatusLookup ToDomain(this JobCostingStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created keyed by dto.Id, and then the DTO's matching properties are
            // injected onto it.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingStatusLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static JobCostingStatusLookupDto ToDto(this IJobCostingStatusLookup domain)
        {
            var dto = new JobCostingStatusLookupDto();
            dto.InjectFrom(domain);
            // Assigned last, so the DTO's Id matches the domain Id whatever the injection did.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
