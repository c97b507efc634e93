/*
 * Converts lists of transport-at-border entries in both directions, delegating every element to
 * the single-item mapper and collecting the results in a new list.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityTransportAtBorderDtoListMapper
    {
        public static List<SafetyAndSecurityTransportAtBorderDto> ToDto(this List<ISafetyAndSecurityTransportAtBorder> domainList)
        {
            // A null list and an empty list are treated alike and produce a new empty list, so the
            // result can be enumerated without a null check.
            if (domainList == null || !domainList.Any())
                return new List<SafetyAndSecurityTransportAtBorderDto>();

            var dtoList = new List<SafetyAndSecurityTransportAtBorderDto>();

            foreach (var item in domainList)
            {
                dtoList.Add(item.ToDto());
            }

            return dtoList;
        }

        public static List<ISafetyAndSecurityTransportAtBorder> ToDomain(this List<SafetyAndSecurityTransportAtBorderDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return new List<ISafetyAndSecurityTransportAtBorder>();

            var domainList = new List<ISafetyAndSecurityTransportAtBorder>();

            foreach (var item in publicDtoList)
            {
                // Elements keep their position. A null DTO element yields a null domain element,
                // and non-null ones are built through domainEntitiesProvider.
                domainList.Add(item.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
