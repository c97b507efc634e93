/*
 * Converts whole lists of additional-information items in both directions by applying the
 * single-item mapper to each element in order. A null or empty input list yields a new empty list,
 * never null, so callers can iterate the result without checking for null.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsAdditionalInformationDtoListMapper
    {
        public static List<IcsAdditionalInformationDto> ToDto(this List<IIcsAdditionalInformation> domainList)
        {
            var emptyList = new List<IcsAdditionalInformationDto>();

            if (domainList == null || !domainList.Any())
            {
                return emptyList;
            }

            var dtoList = new List<IcsAdditionalInformationDto>();
            foreach (var domainObj in domainList)
            {
                // This resolves to the single-item ToDto, so a null element becomes a null entry
                // rather than being skipped, and the output always has one entry per input
                // element.
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }

        public static List<IIcsAdditionalInformation> ToDomain(this List<IcsAdditionalInformationDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var emptyDomainList = new List<IIcsAdditionalInformation>();

            if (publicDtoList == null || !publicDtoList.Any())
            {
                return emptyDomainList;
            }

            var domainList = new List<IIcsAdditionalInformation>();
            foreach (var publicDto in publicDtoList)
            {
                // The single provider is shared by every element, so all entities in the result
                // come from the same source.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
