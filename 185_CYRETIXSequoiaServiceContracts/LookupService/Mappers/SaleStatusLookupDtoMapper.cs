/*
 * Converts sale status lookups between DTO and domain entity, using the entities provider for
 * creation and ValueInjecter for name-and-type property copying.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SaleStatusLookupDtoMapper
    {
        public static ISaleStatusLookup ToDomain(this SaleStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is keyed by dto.Id when created, then filled by injection from the DTO.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ISaleStatusLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static SaleStatusLookupDto ToDto(this ISaleStatusLookup domain)
        {
            var dto = new SaleStatusLookupDto();
            dto.InjectFrom(domain);
            // Set after injection so the returned DTO always carries the domain Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
