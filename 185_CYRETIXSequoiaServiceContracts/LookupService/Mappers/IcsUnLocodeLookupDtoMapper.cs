/*
 * Maps the IcsUnLocode lookup between its DTO and domain entity, copying the id, Code, Description
 * and ValidFrom in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsUnLocodeLookupDtoMapper
    {
        public static IIcsUnLocodeLookup ToDomain(this IcsUnLocodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is obtained from the provider for the DTO's id instead of being
            // constructed here; the three assignments below are its only changes.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsUnLocodeLookup>(dto.IcsUnLocodeLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static IcsUnLocodeLookupDto ToDto(this IIcsUnLocodeLookup domain)
        {
            return new IcsUnLocodeLookupDto
            {
                IcsUnLocodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
