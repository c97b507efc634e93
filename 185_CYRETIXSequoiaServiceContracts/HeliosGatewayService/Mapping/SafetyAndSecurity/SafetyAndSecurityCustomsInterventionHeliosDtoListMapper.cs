using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityCustomsInterventionHeliosDtoListMapper
    {
        public static List<ISafetyAndSecurityCustomsIntervention> ToDomain(this List<SafetyAndSecurityCustomsInterventionHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            //Guard
            if (publicDtoList == null || !publicDtoList.Any())
            {
               // Null and empty input both yield null, not an empty list, so callers must
               // null-check the result.
               return null;   
            }

            var domainList = new List<ISafetyAndSecurityCustomsIntervention>();
            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }
            
            return domainList;
        }
    }
}
