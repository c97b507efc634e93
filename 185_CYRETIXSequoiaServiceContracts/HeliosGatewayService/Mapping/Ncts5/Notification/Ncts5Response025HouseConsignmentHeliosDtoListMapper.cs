/*
 * Converts lists of 025 house consignments in both directions by mapping each element with
 * Ncts5Response025HouseConsignmentHeliosDtoMapper and collecting the results in a new list in the
 * same order. Both methods treat a null list and an empty list alike and return null for either.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response025HouseConsignmentHeliosDtoListMapper
    {
        public static List<Ncts5Response025HouseConsignmentHeliosDto> ToHeliosContract(this List<ICtcResponse025HouseConsignment> domainList)
        {
            // Any() is checked so that an empty list returns null, not an empty list. Callers
            // reading the result must expect null for zero consignments.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var result = new List<Ncts5Response025HouseConsignmentHeliosDto>();

            foreach (var houseConsignment in domainList)
            {
                // A null element maps to null and is still added, so the output always has as many
                // entries as the input.
                result.Add(houseConsignment.ToHeliosContract());
            }

            return result;
        }
        
        public static List<ICtcResponse025HouseConsignment> ToDomain(this List<Ncts5Response025HouseConsignmentHeliosDto> publicDtoList,IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var result = new List<ICtcResponse025HouseConsignment>();

            foreach (var houseConsignment in publicDtoList)
            {
                result.Add(houseConsignment.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
