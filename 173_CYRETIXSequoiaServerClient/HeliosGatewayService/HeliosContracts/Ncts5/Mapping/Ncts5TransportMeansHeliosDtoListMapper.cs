/*
 * Converts lists of transport means between domain entities and Ncts5 contract DTOs, delegating
 * each item to Ncts5TransportMeansHeliosDtoMapper. A null or empty list maps to null in both
 * directions, and otherwise a new list of the same length and order is returned.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5TransportMeansHeliosDtoListMapper
    {
        public static List<Ncts5TransportMeansHeliosDto> ToHeliosContract(this List<ICtcTransportMeans> domainList)
        {
            // Empty input gives null, so callers cannot tell an empty list from a missing one
            // after mapping.
            if (domainList == null || !domainList.Any())
                return null;

            var publicApiDtoList = new List<Ncts5TransportMeansHeliosDto>();

            foreach (ICtcTransportMeans domainObject in domainList)
            {
                // Null items become null entries, keeping positions aligned with the input.
                publicApiDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicApiDtoList;
        }

        public static List<ICtcTransportMeans> ToDomain(this List<Ncts5TransportMeansHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return null;

            var domainList = new List<ICtcTransportMeans>();


            foreach (Ncts5TransportMeansHeliosDto dto in publicDtoList)
            {
                // Each DTO gets the same provider, and a null DTO adds a null entry without
                // calling it.
                domainList.Add(dto.ToDomain(domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
