using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityRoutingCountryDtoListMapper
    {
        public static List<SafetyAndSecurityRoutingCountryDto> ToDto(this List<ISafetyAndSecurityRoutingCountry> domainList)
        {
            var dtoList = new List<SafetyAndSecurityRoutingCountryDto>();

            if (domainList == null || !domainList.Any()) return dtoList;

            foreach (var domain in domainList)
            {
                // Resolves to the single-country ToDto, which returns null for a null element, so
                // a null entry stays null at the same position.
                dtoList.Add(domain.ToDto());
            }

            return dtoList;
        }

        public static List<ISafetyAndSecurityRoutingCountry> ToDomain(this List<SafetyAndSecurityRoutingCountryDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domainList = new List<ISafetyAndSecurityRoutingCountry>();

            if (publicDtoList == null || !publicDtoList.Any()) return domainList;

            foreach (var publicDto in publicDtoList)
            {
                // The same provider is passed to every element, so each country entity is created
                // by it.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
