/*
 * Converts lists of house consignments between domain entities and DTOs, mapping each element with
 * the single-consignment mapper, which in turn maps its nested items and documents.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    public static class CtcHouseConsignmentDtoListMapper
    {
        public static List<CtcHouseConsignmentDto> ToDto(this List<ICtcHouseConsignment> domainList)
        {
            // Null and empty lists both map to a new empty list rather than null, so an absent
            // collection comes back as an empty one after a round trip.
            if (domainList == null || !domainList.Any())
                return new List<CtcHouseConsignmentDto>();

            var publicDtoList = new List<CtcHouseConsignmentDto>();

            foreach (var item in domainList)
            {
                publicDtoList.Add(item.ToDto());
            }

            return publicDtoList;
        }

        public static List<ICtcHouseConsignment> ToDomain(this List<CtcHouseConsignmentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return new List<ICtcHouseConsignment>();

            var domainList = new List<ICtcHouseConsignment>();

            foreach (var item in publicDtoList)
            {
                // Elements are mapped in order, one output per input.
                domainList.Add(item.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
