/*
 * Maps lists of message summaries between domain and DTO form, passing each element to
 * CtcMessageSummaryDtoMapper and keeping the input's order and count.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcMessagesSummaryDtoListMapper
    {
        public static List<CtcMessageSummaryDto> ToDto(this List<ICtcMessageSummary> domainList)
        {
            // Null and empty inputs both return a new empty list, so the result is never null.
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcMessageSummaryDto>();
            }

            List<CtcMessageSummaryDto> dtoList = new List<CtcMessageSummaryDto>();

            foreach (var domainObj in domainList)
            {
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }


        public static List<ICtcMessageSummary> ToDomain(this List<CtcMessageSummaryDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcMessageSummary>();
            }

            List<ICtcMessageSummary> domainObjectList = new List<ICtcMessageSummary>();

            foreach (var dtoObj in publicDtoList)
            {
                // Each DTO gets its own entity from the provider. A null DTO adds a null entry
                // rather than being skipped, so a two-item list holding one null still gives a
                // two-item result.
                domainObjectList.Add(dtoObj.ToDomain(domainEntitiesProvider));
            }

            return domainObjectList;
        }
    }
}
