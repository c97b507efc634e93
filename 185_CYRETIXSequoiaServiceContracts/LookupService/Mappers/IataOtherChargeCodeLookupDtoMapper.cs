/*
 * Maps IATA other charge code lookups between DTO and domain entity, bridging the DTO's
 * IataOtherChargeCodeId key to the domain Id by hand because the names differ.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IataOtherChargeCodeLookupDtoMapper
    {
        public static IIataOtherChargeCodeLookup ToDomain(this IataOtherChargeCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is keyed by IataOtherChargeCodeId, not by a property named Id, since that
            // is the DTO's key.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIataOtherChargeCodeLookup>(dto.IataOtherChargeCodeId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static IataOtherChargeCodeLookupDto ToDto(this IIataOtherChargeCodeLookup domainObject)
        {
            var result = new IataOtherChargeCodeLookupDto();
            result.InjectFrom(domainObject);
            // Injection matches by property name, so the domain Id cannot reach
            // IataOtherChargeCodeId without this assignment.
            result.IataOtherChargeCodeId = domainObject.Id;
            return result;
        }
    }
}
