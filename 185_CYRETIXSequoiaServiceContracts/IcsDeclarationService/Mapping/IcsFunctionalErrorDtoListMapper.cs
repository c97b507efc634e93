/*
 * Converts lists of functional errors in both directions by mapping each element through
 * IcsFunctionalErrorDtoMapper, keeping order and count. Null and empty inputs both yield a new
 * empty list, so callers never get null from these methods.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsFunctionalErrorDtoListMapper
    {
        public static List<IcsFunctionalErrorDto> ToDto(this List<IIcsFunctionalError> domainList)
        {
            var emptyList = new List<IcsFunctionalErrorDto>();

            if (domainList == null || !domainList.Any())
            {
                return emptyList;
            }

            var dtoList = new List<IcsFunctionalErrorDto>();
            foreach (var domainObj in domainList)
            {
                // A null error in the source list produces a null entry here, because the element
                // mapper returns null rather than throwing.
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }

        public static List<IIcsFunctionalError> ToDomain(this List<IcsFunctionalErrorDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var emptyDomainList = new List<IIcsFunctionalError>();

            if (publicDtoList == null || !publicDtoList.Any())
            {
                return emptyDomainList;
            }

            var domainList = new List<IIcsFunctionalError>();
            foreach (var publicDto in publicDtoList)
            {
                // Each DTO gets its own entity from the provider. A null DTO element becomes a
                // null entry without touching the provider.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
