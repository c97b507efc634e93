/*
 * Converts lists of house consignment goods items in both directions, mapping each element through
 * Ncts5Response025HouseConsignmentItemHeliosDtoMapper into a new list of the same length and
 * order. A null or empty input list returns null from either method.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response025HouseConsignmentItemHeliosDtoListMapper
    {
        public static List<Ncts5Response025HouseConsignmentItemHeliosDto> ToHeliosContract(this List<ICtcResponse025HouseConsignmentItem> domainList)
        {
            // Empty is treated like null, so zero items become null rather than an empty list. For
            // example, an input of three items yields three entries, and an input of none yields
            // null.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var result = new List<Ncts5Response025HouseConsignmentItemHeliosDto>();

            foreach (var item in domainList)
            {
                result.Add(item.ToHeliosContract());
            }

            return result;
        }
        
        public static List<ICtcResponse025HouseConsignmentItem> ToDomain(this List<Ncts5Response025HouseConsignmentItemHeliosDto> publicDtoList,IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var result = new List<ICtcResponse025HouseConsignmentItem>();

            foreach (var item in publicDtoList)
            {
                // Every element gets the same provider, so all item entities in one list come from
                // one provider.
                result.Add(item.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
