#region

using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityErrorResponseErrorHeliosDtoListMapper
    {
        public static List<ISafetyAndSecurityErrorResponseError> ToDomain(this List<SafetyAndSecurityErrorResponseErrorHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Null and empty input both give null, so a response with zero errors carries a null
            // list rather than an empty one, and code that iterates the result needs a null check.
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ISafetyAndSecurityErrorResponseError>();

            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
