/*
 * Maps IATA special handling code lookups between DTO and domain entity, with the entities
 * provider creating the domain side and ValueInjecter copying same-named, same-typed properties
 * each way.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IataSpecialHandlingCodeDtoMapper
    {
        public static IIataSpecialHandlingCodeLookup ToDomain(this IataSpecialHandlingCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created for dto.Id first, then overlaid with the DTO's matching properties.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIataSpecialHandlingCodeLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        public static IataSpecialHandlingCodeLookupDto ToDto(this IIataSpecialHandlingCodeLookup domainObject)
        {
            var result = new IataSpecialHandlingCodeLookupDto();
            // The DTO is populated only by this injection, so its values are exactly the domain
            // properties that match by name and type.
            result.InjectFrom(domainObject);
            return result;
        }
    }
}
