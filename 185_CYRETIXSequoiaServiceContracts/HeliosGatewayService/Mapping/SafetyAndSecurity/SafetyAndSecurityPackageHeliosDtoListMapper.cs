/*
 * Converts lists of package entries in both directions, item by item, through the single-item
 * package mappers, keeping the order. A null or empty list gives null either way.
 */
#region

using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityPackageHeliosDtoListMapper
    {
        public static List<SafetyAndSecurityPackageHeliosDto> ToHeliosContract(this List<ISafetyAndSecurityPackage> domainList)
        {
            // An empty list is treated like null: a list of zero packages becomes null, so a round
            // trip of an empty list ends as null.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var dtoList = new List<SafetyAndSecurityPackageHeliosDto>();

            foreach (var domain in domainList)
            {
                dtoList.Add(domain.ToHeliosContract());
            }

            return dtoList;
        }

        public static List<ISafetyAndSecurityPackage> ToDomain(this List<SafetyAndSecurityPackageHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ISafetyAndSecurityPackage>();

            foreach (var publicDto in publicDtoList)
            {
                // Each element gets the same provider, so every entity in the result comes from
                // one source.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
