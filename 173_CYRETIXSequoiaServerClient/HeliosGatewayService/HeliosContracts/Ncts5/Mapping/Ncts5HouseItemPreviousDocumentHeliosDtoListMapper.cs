/*
 * Converts lists of house item previous documents between ICtcHouseItemPreviousDocument and
 * Ncts5HouseItemPreviousDocumentHeliosDto, element by element via the matching single-item
 * extension methods.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5HouseItemPreviousDocumentHeliosDtoListMapper
    {
        public static List<Ncts5HouseItemPreviousDocumentHeliosDto> ToHeliosContract(this List<ICtcHouseItemPreviousDocument> domainList)
        {
            // Returns null, not an empty list, when the input is null or has no elements, so a
            // caller that needs a list must substitute one.
            if (domainList == null || !domainList.Any()) return null;

            var returnList = new List<Ncts5HouseItemPreviousDocumentHeliosDto>();
            foreach (var item in domainList)
            {
                returnList.Add(item.ToHeliosContract());
            }

            return returnList;
        }

        public static List<ICtcHouseItemPreviousDocument> ToDomain(this List<Ncts5HouseItemPreviousDocumentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any()) return null;

            // The result list is built fresh and input order is kept, so the nth DTO maps to the
            // nth domain entry.
            var returnList = new List<ICtcHouseItemPreviousDocument>();
            foreach (var publicDtoItem in publicDtoList)
            {
                returnList.Add(publicDtoItem.ToDomain(domainEntitiesProvider));
            }

            return returnList;
        }
    }
}
