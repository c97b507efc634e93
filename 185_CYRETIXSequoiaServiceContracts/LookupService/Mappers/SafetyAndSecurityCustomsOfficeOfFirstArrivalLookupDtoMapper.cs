/*
 * Maps customs office of first arrival lookups between the contract DTO and the domain entity; the
 * values carried are Code, Port and TrafficType, plus the id.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDtoMapper
    {
        public static ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup ToDomain(this SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity for the DTO's id; only Code, Port and TrafficType
            // are then set, copied as they are without checks, and ToDto reads the same three
            // values back together with the entity's Id.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup>(dto.SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupId);

            domain.Code = dto.Code;
            domain.Port = dto.Port;
            domain.TrafficType = dto.TrafficType;

            return domain;
        }

        public static SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto ToDto(this ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup domain)
        {
            return new SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto
            {
                SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupId = domain.Id,
                Code = domain.Code,
                Port = domain.Port,
                TrafficType = domain.TrafficType
            };
        }
    }
}
