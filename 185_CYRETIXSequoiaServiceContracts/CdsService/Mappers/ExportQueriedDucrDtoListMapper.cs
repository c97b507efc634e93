/*
 * Maps lists of queried DUCRs in both directions by calling the single-item mapper on each
 * element, keeping their order. A null or empty input gives a new empty list, so callers never
 * receive null. A null element becomes a null entry, because the item mapper returns null for it.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class ExportQueriedDucrDtoListMapper
    {
        public static List<ExportQueriedDucrDto> ToDto(this List<IExportQueriedDucr> domainList)
        {
            // The empty case returns early, though the loop below would give the same empty
            // result.
            if (domainList == null || !domainList.Any())
            {
                return new List<ExportQueriedDucrDto>();
            }

            var result = new List<ExportQueriedDucrDto>();

            foreach (var item in domainList)
            {
                result.Add(item.ToDto());
            }

            return result;
        }

        public static List<IExportQueriedDucr> ToDomain(this List<ExportQueriedDucrDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<IExportQueriedDucr>();
            }

            var result = new List<IExportQueriedDucr>();

            foreach (var item in publicDtoList)
            {
                result.Add(item.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
