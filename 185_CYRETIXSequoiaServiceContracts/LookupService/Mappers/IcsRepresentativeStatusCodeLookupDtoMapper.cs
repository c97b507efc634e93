/*
 * Maps representative status code lookups between the DTO and the domain entity, copying Id, Code,
 * Description and ValidFrom in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsRepresentativeStatusCodeLookupDtoMapper
    {
        public static IIcsRepresentativeStatusCodeLookup ToDomain(this IcsRepresentativeStatusCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creating through the provider with the DTO's id ties the new entity to that id; the
            // remaining properties are set after creation, so their order does not matter.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsRepresentativeStatusCodeLookup>(dto.IcsRepresentativeStatusCodeLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static IcsRepresentativeStatusCodeLookupDto ToDto(this IIcsRepresentativeStatusCodeLookup domain)
        {
            return new IcsRepresentativeStatusCodeLookupDto
            {
                IcsRepresentativeStatusCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
