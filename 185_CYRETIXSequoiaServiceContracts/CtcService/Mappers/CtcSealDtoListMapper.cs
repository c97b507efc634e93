/*
 * Maps lists of seals between domain and DTO form by calling CtcSealDtoMapper on each element,
 * keeping the input's order and count.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcSealDtoListMapper
    {
        public static List<CtcSealDto> ToDto(this List<ICtcSeal> domainList)
        {
            // Null or empty input gives a new empty list. Because the input list itself is never
            // returned, changes to the result do not affect the input.
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcSealDto>();
            }

            List<CtcSealDto> dtoList = new List<CtcSealDto>();

            foreach (var domainObj in domainList)
            {
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }


        public static List<ICtcSeal> ToDomain(this List<CtcSealDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcSeal>();
            }

            List<ICtcSeal> domainObjectList = new List<ICtcSeal>();

            foreach (var dtoObj in publicDtoList)
            {
                // A null DTO in the list becomes a null entry, since the single-item mapper
                // returns null for it.
                domainObjectList.Add(dtoObj.ToDomain(domainEntitiesProvider));
            }

            return domainObjectList;
        }
    }
}
