/*
 * Converts lists of routing countries between domain entities and Ncts5 contract DTOs, calling
 * Ncts5RoutingCountryHeliosDtoMapper for each element. A null or empty input list yields null, and
 * otherwise the output matches the input in count and order.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5RoutingCountryHeliosDtoListMapper
    {
        public static List<Ncts5RoutingCountryHeliosDto> ToHeliosContract(this List<ICtcRoutingCountry> domainList)
        {
            // An empty list is reported as null, not as an empty list.
            if (domainList == null || !domainList.Any())
                return null;

            var publicApiDtoList = new List<Ncts5RoutingCountryHeliosDto>();

            foreach (ICtcRoutingCountry domainObject in domainList)
            {
                // Order is preserved, so each SequenceNumber stays in the position it had in the
                // input.
                publicApiDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicApiDtoList;
        }

        public static List<ICtcRoutingCountry> ToDomain(this List<Ncts5RoutingCountryHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return null;

            var domainList = new List<ICtcRoutingCountry>();


            foreach (Ncts5RoutingCountryHeliosDto dto in publicDtoList)
            {
                // The provider is only used for non-null DTOs; a null element becomes a null
                // entry.
                domainList.Add(dto.ToDomain(domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
