/*
 * Converts lists of transport means between domain entities and Helios DTOs element by element,
 * keeping input order.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
    using System.Collections.Generic;
    using System.Linq;

    public static class Ncts5TransportMeansHeliosDtoListMapper
    {
        public static List<Ncts5TransportMeansHeliosDto> ToHeliosContract(this List<ICtcTransportMeans> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<Ncts5TransportMeansHeliosDto>();

            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ICtcTransportMeans> ToDomain(this List<Ncts5TransportMeansHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The result exists before the check, so inbound a null or empty DTO list yields an
            // empty list, never null; outbound returns null for the same input.
            var domainObjects = new List<ICtcTransportMeans>();

            if (publicDtoList == null || !publicDtoList.Any())
            {
                return domainObjects;
            }

            foreach (var publicDto in publicDtoList)
            {
                // A null element is not dropped: the item mapper turns it into an unfilled entity,
                // so a list of three with one null gives three entities.
                domainObjects.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainObjects;
        }
    }
}
