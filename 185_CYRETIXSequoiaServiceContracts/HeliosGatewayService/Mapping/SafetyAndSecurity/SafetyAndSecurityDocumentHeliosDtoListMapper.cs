/*
 * Converts lists of document entries in both directions, item by item, through the single-item
 * document mappers, keeping the order. Both directions return null for a null or empty list, so an
 * empty list does not survive a round trip.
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
    public static class SafetyAndSecurityDocumentHeliosDtoListMapper
    {
        public static List<SafetyAndSecurityDocumentHeliosDto> ToHeliosContract(this List<ISafetyAndSecurityDocument> domainList)
        {
            // An empty list is treated like null: a list of zero documents becomes null, not a new
            // empty list.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var dtoList = new List<SafetyAndSecurityDocumentHeliosDto>();

            foreach (var domain in domainList)
            {
                // A null element still produces an entry, because the single-item mapper returns
                // null for it and that null is added.
                dtoList.Add(domain.ToHeliosContract());
            }

            return dtoList;
        }

        public static List<ISafetyAndSecurityDocument> ToDomain(this List<SafetyAndSecurityDocumentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ISafetyAndSecurityDocument>();

            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
