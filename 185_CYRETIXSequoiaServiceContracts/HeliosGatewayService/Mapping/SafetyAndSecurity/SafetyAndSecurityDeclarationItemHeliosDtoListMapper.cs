/*
 * Converts lists of declaration items in both directions by running each element through the
 * single-item mapper, which itself maps nested containers, packages, documents and parties. A null
 * or empty list yields null rather than an empty list, and input order is kept.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityDeclarationItemHeliosDtoListMapper
    {
        public static List<SafetyAndSecurityDeclarationItemHeliosDto> ToHeliosContract(this List<ISafetyAndSecurityDeclarationItem> domainList)
        {
            //Guard
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosContractList = new List<SafetyAndSecurityDeclarationItemHeliosDto>();
            foreach (var domainObject in domainList)
            {
                heliosContractList.Add(domainObject.ToHeliosContract());
            }

            return heliosContractList;
        }

        /// <summary>
        /// Every item shares the caller's provider; a null entry maps to null and is still added,
        /// so indexes line up between input and output.
        /// </summary>
        public static List<ISafetyAndSecurityDeclarationItem> ToDomain(this List<SafetyAndSecurityDeclarationItemHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            //Guard
            if (publicDtoList == null || !publicDtoList.Any())
            {
               return null;   
            }

            var domainList = new List<ISafetyAndSecurityDeclarationItem>();
            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }
            
            return domainList;
        }
    }
}
