using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityErrorResponseErrorDtoListMapper
    {
        #region "To Dto"

        /// <summary>
        /// A new output list is built on every call, including for null input, so the caller never
        /// shares a list with the source.
        /// </summary>
        public static List<Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseErrorDto> ToDto(this List<Sequoia.ISafetyAndSecurityErrorResponseError> domainList)
        {
            // Both the null case and the empty case return early with a new list; without this
            // check, enumerating a null list in the loop would throw.
            if (domainList == null || !domainList.Any())
            {
                return new List<Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseErrorDto>();
            }

            var publicDtoList = new List<Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseErrorDto>();
            foreach (Sequoia.ISafetyAndSecurityErrorResponseError domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        #endregion

        #region "To Domain"

        public static List<Sequoia.ISafetyAndSecurityErrorResponseError> ToDomain(this List<Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseErrorDto> publicDtoList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<Sequoia.ISafetyAndSecurityErrorResponseError>();
            }
            
            var domainList = new List<Sequoia.ISafetyAndSecurityErrorResponseError>();
            foreach (Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseErrorDto publicDto in publicDtoList)
            {
                // Each element is converted on its own, and a null entry maps to null and stays in
                // place, so [a, null] gives [a', null].
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }

        #endregion

    }
}
