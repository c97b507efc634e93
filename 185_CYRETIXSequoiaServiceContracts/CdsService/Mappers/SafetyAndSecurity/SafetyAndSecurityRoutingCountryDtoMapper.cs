/*
 * Converts one routing country between DTO and domain form; Country is the only value copied. A
 * null input in either direction gives null, and domain entities come from the provider without an
 * id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityRoutingCountryDtoMapper
    {
        public static SafetyAndSecurityRoutingCountryDto ToDto(this ISafetyAndSecurityRoutingCountry domainObject)
        {
            if (domainObject == null) return null;

            return new SafetyAndSecurityRoutingCountryDto
            {
                Country = domainObject.Country
            };
        }

        public static ISafetyAndSecurityRoutingCountry ToDomain(this SafetyAndSecurityRoutingCountryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityRoutingCountry>();
            domain.Country = publicDto.Country;

            return domain;
        }
    }
}
