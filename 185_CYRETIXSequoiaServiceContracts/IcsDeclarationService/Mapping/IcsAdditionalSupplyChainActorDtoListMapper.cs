/*
 * Converts lists of additional supply chain actors in both directions, one element at a time
 * through the single-actor mapper, keeping their order. Null and empty inputs both produce a new
 * empty list, so the result is never null. A null element still maps to a null entry.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsAdditionalSupplyChainActorDtoListMapper
    {
        public static List<IcsAdditionalSupplyChainActorDto> ToDto(this List<IIcsAdditionalSupplyChainActor> domainList)
        {
            var emptyList = new List<IcsAdditionalSupplyChainActorDto>();

            if (domainList == null || !domainList.Any())
            {
                return emptyList;
            }

            var dtoList = new List<IcsAdditionalSupplyChainActorDto>();
            foreach (var domainObj in domainList)
            {
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }

        /// <summary>
        /// The one provider passed in is shared by every element. It is only used when the list has
        /// at least one non-null item, so an empty list succeeds even with a null provider.
        /// </summary>
        public static List<IIcsAdditionalSupplyChainActor> ToDomain(this List<IcsAdditionalSupplyChainActorDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var emptyDomainList = new List<IIcsAdditionalSupplyChainActor>();

            if (publicDtoList == null || !publicDtoList.Any())
            {
                return emptyDomainList;
            }

            var domainList = new List<IIcsAdditionalSupplyChainActor>();
            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
