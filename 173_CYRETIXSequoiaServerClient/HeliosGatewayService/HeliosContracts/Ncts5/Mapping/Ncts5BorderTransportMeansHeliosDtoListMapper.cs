/*
 * Converts whole lists of border transport means between domain entities and Ncts5 contract DTOs,
 * in both directions, by passing each element to the single-item mapper in
 * Ncts5BorderTransportMeansHeliosDtoMapper. Both methods return null instead of an empty list when
 * the input is null or empty.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5BorderTransportMeansHeliosDtoListMapper
    {
        public static List<Ncts5BorderTransportMeansHeliosDto> ToHeliosContract(this List<ICtcBorderTransportMeans> domainList)
        {
            // An empty list gives null, not an empty list, so a round trip of an empty list comes
            // back as null.
            if (domainList == null || !domainList.Any())
                return null;

            var publicApiDtoList = new List<Ncts5BorderTransportMeansHeliosDto>();

            foreach (ICtcBorderTransportMeans domainObject in domainList)
            {
                // A null element maps to a null entry, so the result keeps the input's count and
                // order.
                publicApiDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicApiDtoList;
        }

        public static List<ICtcBorderTransportMeans> ToDomain(this List<Ncts5BorderTransportMeansHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return null;

            var domainList = new List<ICtcBorderTransportMeans>();


            foreach (Ncts5BorderTransportMeansHeliosDto dto in publicDtoList)
            {
                // The provider is passed through unchanged, and only non-null elements use it to
                // create entities.
                domainList.Add(dto.ToDomain(domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
