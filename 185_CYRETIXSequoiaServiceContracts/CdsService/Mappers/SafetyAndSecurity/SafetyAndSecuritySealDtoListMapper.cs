using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecuritySealDtoListMapper
    {
        public static List<SafetyAndSecuritySealDto> ToDto(this List<ISafetyAndSecuritySeal> domainList)
        {
            // A null or empty input yields a new empty list, so callers never get null back. A
            // null element inside a list maps to a null entry.
            if (domainList == null || !domainList.Any())
                return new List<SafetyAndSecuritySealDto>();

            var dtoList = new List<SafetyAndSecuritySealDto>();

            foreach (var item in domainList)
            {
                dtoList.Add(item.ToDto());
            }

            return dtoList;
        }

        public static List<ISafetyAndSecuritySeal> ToDomain(this List<SafetyAndSecuritySealDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return new List<ISafetyAndSecuritySeal>();

            var domainList = new List<ISafetyAndSecuritySeal>();

            foreach (var item in publicDtoList)
            {
                // The provider is handed to each element. Only non-null elements use it, to create
                // their domain entity.
                domainList.Add(item.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
