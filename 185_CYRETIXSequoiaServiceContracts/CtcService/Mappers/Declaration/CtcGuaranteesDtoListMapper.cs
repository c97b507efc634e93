using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    public static class CtcGuaranteesDtoListMapper
    {
        public static List<CtcGuaranteesDto> ToDto(this List<ICtcGuarantees> domainList)
        {
            // Null or empty input gives a fresh empty list, so callers can iterate the result
            // without a null check.
            if (domainList == null || !domainList.Any())
                return new List<CtcGuaranteesDto>();

            var publicDtoList = new List<CtcGuaranteesDto>();

            foreach (var item in domainList)
            {
                publicDtoList.Add(item.ToDto());
            }

            return publicDtoList;
        }

        public static List<ICtcGuarantees> ToDomain(this List<CtcGuaranteesDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return new List<ICtcGuarantees>();

            var domainList = new List<ICtcGuarantees>();

            foreach (var item in publicDtoList)
            {
                domainList.Add(item.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
