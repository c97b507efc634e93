/*
 * Maps movement guarantee status lookups between dto and domain entity in both directions using
 * ValueInjecter, which copies properties with matching names and types. The provider creates the
 * domain entity with the dto's Id. ToDto sets Id explicitly after copying.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class MovementGuaranteeStatusLookupDtoMapper
    {
        public static IMovementGuaranteeStatusLookup ToDomain(this MovementGuaranteeStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var movementGuaranteeStatusLookup = domainEntitiesProvider.CreateSequoiaEntity<IMovementGuaranteeStatusLookup>(dto.Id);
            // Dto values overwrite matching properties of the freshly created entity.
            movementGuaranteeStatusLookup.InjectFrom(dto);

            return movementGuaranteeStatusLookup;
        }

        public static MovementGuaranteeStatusLookupDto ToDto(this IMovementGuaranteeStatusLookup domain)
        {
            var dto = new MovementGuaranteeStatusLookupDto();
            dto.InjectFrom(domain);
            // Ensures the dto's Id equals domain.Id whatever the bulk copy did.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
