/*
 * Maps lists of special mentions to and from DTOs one element at a time through the single-item
 * mapper, keeping the input order and count.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecuritySpecialMentionDtoListMapper
    {
        public static List<SafetyAndSecuritySpecialMentionDto> ToDto(this List<ISafetyAndSecuritySpecialMention> domainList)
        {
            // Null and empty lists both come back as a fresh empty list rather than null.
            if (domainList == null || !domainList.Any())
                return new List<SafetyAndSecuritySpecialMentionDto>();

            var dtoList = new List<SafetyAndSecuritySpecialMentionDto>();

            foreach (var item in domainList)
            {
                dtoList.Add(item.ToDto());
            }

            return dtoList;
        }

        /// <summary>
        /// Each DTO element becomes a domain entity created by domainEntitiesProvider. Null
        /// elements stay null in the result and do not touch the provider.
        /// </summary>
        public static List<ISafetyAndSecuritySpecialMention> ToDomain(this List<SafetyAndSecuritySpecialMentionDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return new List<ISafetyAndSecuritySpecialMention>();

            var domainList = new List<ISafetyAndSecuritySpecialMention>();

            foreach (var item in publicDtoList)
            {
                domainList.Add(item.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
