/*
 * Maps whole lists of customs office entries between domain and DTO form by calling the
 * single-item customs office mapper on each element in order. Both directions return a fresh list,
 * never null, so callers can enumerate the result without checking it.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityCustomsOfficeDtoListMapper
    {
        #region "To Dto"

        public static List<Dto.SafetyAndSecurity.SafetyAndSecurityCustomsOfficeDto> ToDto(this List<Sequoia.ISafetyAndSecurityCustomsOffice> domainList)
        {
            // A null source and an empty source both give a new empty list, so a missing list and
            // an empty list look the same once mapped.
            if (domainList == null || !domainList.Any())
            {
                return new List<Dto.SafetyAndSecurity.SafetyAndSecurityCustomsOfficeDto>();
            }

            var publicDtoList = new List<Dto.SafetyAndSecurity.SafetyAndSecurityCustomsOfficeDto>();
            foreach (Sequoia.ISafetyAndSecurityCustomsOffice domainObject in domainList)
            {
                // A null element is still passed on, and the item mapper returns null for it, so
                // the output keeps the same count and order; three inputs with a null middle one
                // give three outputs with a null middle one.
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        #endregion

        #region "To Domain"

        public static List<Sequoia.ISafetyAndSecurityCustomsOffice> ToDomain(this List<Dto.SafetyAndSecurity.SafetyAndSecurityCustomsOfficeDto> publicDtoList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<Sequoia.ISafetyAndSecurityCustomsOffice>();
            }
            
            var domainList = new List<Sequoia.ISafetyAndSecurityCustomsOffice>();
            foreach (Dto.SafetyAndSecurity.SafetyAndSecurityCustomsOfficeDto publicDto in publicDtoList)
            {
                // The provider is used only for non-empty input; on the early-return path it is
                // never touched.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }

        #endregion

    }
}
