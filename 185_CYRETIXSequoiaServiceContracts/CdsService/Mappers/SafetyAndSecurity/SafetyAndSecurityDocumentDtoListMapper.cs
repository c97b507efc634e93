/*
 * Maps lists of document entries between domain and DTO form, one element at a time through the
 * document mapper, preserving order and count. Both directions hand back a fresh list even for
 * null input.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityDocumentDtoListMapper
    {
        #region "To Dto"

        public static List<Dto.SafetyAndSecurity.SafetyAndSecurityDocumentDto> ToDto(this List<Sequoia.ISafetyAndSecurityDocument> domainList)
        {
            // Null and empty inputs are treated alike and produce a new empty list, so the result
            // does not show which one the caller had.
            if (domainList == null || !domainList.Any())
            {
                return new List<Dto.SafetyAndSecurity.SafetyAndSecurityDocumentDto>();
            }

            var publicDtoList = new List<Dto.SafetyAndSecurity.SafetyAndSecurityDocumentDto>();
            foreach (Sequoia.ISafetyAndSecurityDocument domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        #endregion

        #region "To Domain"

        public static List<Sequoia.ISafetyAndSecurityDocument> ToDomain(this List<Dto.SafetyAndSecurity.SafetyAndSecurityDocumentDto> publicDtoList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<Sequoia.ISafetyAndSecurityDocument>();
            }
            
            var domainList = new List<Sequoia.ISafetyAndSecurityDocument>();
            foreach (Dto.SafetyAndSecurity.SafetyAndSecurityDocumentDto publicDto in publicDtoList)
            {
                // A null DTO element becomes a null entity in the output, since the document
                // mapper returns null for it; no element is skipped.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }

        #endregion

    }
}
