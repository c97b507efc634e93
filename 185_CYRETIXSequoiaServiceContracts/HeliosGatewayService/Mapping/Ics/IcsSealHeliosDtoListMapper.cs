/*
 * Converts lists of seals between the domain IIcsSeal type and IcsSealHeliosDto in both
 * directions. Each element is mapped with the single-item seal mapper, and order is kept. Null and
 * empty lists both yield null rather than an empty list.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsSealHeliosDtoListMapper
    {
        public static List<IcsSealHeliosDto> ToHeliosContract(this List<IIcsSeal> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosList = new List<IcsSealHeliosDto>();

            foreach (var domainIE3P04 in domainList)
            {
                heliosList.Add(domainIE3P04.ToHeliosContract());
            }

            return heliosList;
        }

        public static List<IIcsSeal> ToDomain(this List<IcsSealHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<IIcsSeal>();

            foreach (var publicDto in publicDtoList)
            {
                // Null entries map to null and are kept. Duplicate seals are not merged, so two
                // DTOs with the same Identifier produce two separate domain entities, both passed
                // the same provider.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
