using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcTypeOfLocationLookupDtoMapper
    {
        public static ICtcTypeOfLocationLookup ToDomain(this CtcTypeOfLocationLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcTypeOfLocationLookup>(dto.CtcTypeOfLocationLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcTypeOfLocationLookupDto ToDto(this ICtcTypeOfLocationLookup domain)
        {
            // Each call builds a new DTO, and the entity's Id is copied into
            // CtcTypeOfLocationLookupId.
            return new CtcTypeOfLocationLookupDto
            {
                CtcTypeOfLocationLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
