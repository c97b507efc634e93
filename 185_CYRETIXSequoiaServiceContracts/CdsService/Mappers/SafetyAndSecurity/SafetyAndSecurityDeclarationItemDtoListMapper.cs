/*
 * Maps lists of declaration items between domain and DTO form, handing each element to the
 * declaration item mapper and keeping the input order. Either direction returns a newly built
 * list, never null.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityDeclarationItemDtoListMapper
    {
        #region "To Dto"

        public static List<Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationItemDto> ToDto(this List<Sequoia.ISafetyAndSecurityDeclarationItem> domainList)
        {
            // Null and empty inputs both return early with a new empty list; without this check,
            // enumerating a null list in the loop below would throw.
            if (domainList == null || !domainList.Any())
            {
                return new List<Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationItemDto>();
            }

            var publicDtoList = new List<Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationItemDto>();
            foreach (Sequoia.ISafetyAndSecurityDeclarationItem domainObject in domainList)
            {
                // Each item mapper call also maps that item's nested parties, documents,
                // containers and packages, so this loop drives the deepest part of the declaration
                // mapping.
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        #endregion

        #region "To Domain"

        public static List<Sequoia.ISafetyAndSecurityDeclarationItem> ToDomain(this List<Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationItemDto> publicDtoList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Null and empty DTO lists both come back as a new empty domain list, and the provider
            // is not used at all in that case.
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<Sequoia.ISafetyAndSecurityDeclarationItem>();
            }
            
            var domainList = new List<Sequoia.ISafetyAndSecurityDeclarationItem>();
            foreach (Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationItemDto publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }

        #endregion

    }
}
