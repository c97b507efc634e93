/*
 * Converts lists of routing countries between the domain IIcsRoutingCountry type and
 * IcsRoutingCountryHeliosDto in both directions. Each element is mapped through the single-item
 * mapper in input order. Null and empty lists both map to null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsRoutingCountryHeliosDtoListMapper
    {
        public static List<IcsRoutingCountryHeliosDto> ToHeliosContract(this List<IIcsRoutingCountry> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosList = new List<IcsRoutingCountryHeliosDto>();

            // List order is kept as is, and SequenceNumber is copied per element rather than
            // recomputed. Entries out of sequence therefore stay that way: items numbered 2 then 1
            // map in that order with those numbers.
            foreach (var domainIE3P04 in domainList)
            {
                heliosList.Add(domainIE3P04.ToHeliosContract());
            }

            return heliosList;
        }

        public static List<IIcsRoutingCountry> ToDomain(this List<IcsRoutingCountryHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<IIcsRoutingCountry>();

            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
