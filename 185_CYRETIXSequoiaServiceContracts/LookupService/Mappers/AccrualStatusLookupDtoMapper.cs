/*
 * Maps accrual status lookups between DTO and domain form, creating the domain side through the
 * entities provider and copying the other values by name-and-type matching.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AccrualStatusLookupDtoMapper
    {
        public static IAccrualStatusLookup ToDomain(this AccrualStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity keyed by dto.Id, and InjectFrom then overwrites its
            // matching properties from the DTO.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IAccrualStatusLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static AccrualStatusLookupDto ToDto(this IAccrualStatusLookup domain)
        {
            var dto = new AccrualStatusLookupDto();
            dto.InjectFrom(domain);
            // Explicit Id assignment comes last, so this value wins over anything the injection
            // wrote.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
