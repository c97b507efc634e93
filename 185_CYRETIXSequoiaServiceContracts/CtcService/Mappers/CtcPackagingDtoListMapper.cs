/*
 * Maps lists of packaging entries between domain and DTO form, one element at a time through
 * CtcPackagingDtoMapper, and returns a new list in the input's order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcPackagingDtoListMapper
    {
        public static List<CtcPackagingDto> ToDto(this List<ICtcPackaging> domainList)
        {
            // A null or empty list gives a new empty list, never null.
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcPackagingDto>();
            }

            List<CtcPackagingDto> dtoList = new List<CtcPackagingDto>();

            foreach (var domainObj in domainList)
            {
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }


        public static List<ICtcPackaging> ToDomain(this List<CtcPackagingDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcPackaging>();
            }

            List<ICtcPackaging> domainObjectList = new List<ICtcPackaging>();

            // The same provider instance is reused for every element, so it creates each packaging
            // entity in the result.
            foreach (var dtoObj in publicDtoList)
            {
                domainObjectList.Add(dtoObj.ToDomain(domainEntitiesProvider));
            }

            return domainObjectList;
        }
    }
}
