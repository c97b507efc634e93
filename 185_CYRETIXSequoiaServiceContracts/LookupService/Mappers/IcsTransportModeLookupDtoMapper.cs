/*
 * Converts transport mode lookups between the service DTO and the domain entity, field by field in
 * both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsTransportModeLookupDtoMapper
    {
        public static IIcsTransportModeLookup ToDomain(this IcsTransportModeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's id goes to the provider at creation; Code, Description and ValidFrom
            // follow as direct copies without validation.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsTransportModeLookup>(dto.IcsTransportModeLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static IcsTransportModeLookupDto ToDto(this IIcsTransportModeLookup domain)
        {
            return new IcsTransportModeLookupDto
            {
                IcsTransportModeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
