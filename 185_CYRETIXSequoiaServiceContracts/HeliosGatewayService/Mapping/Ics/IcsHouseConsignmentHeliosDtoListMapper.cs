/*
 * Converts lists of house consignments element by element in both directions, using
 * IcsHouseConsignmentHeliosDtoMapper for each entry; the declaration consignment mapper calls it
 * for its HouseConsignments member.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsHouseConsignmentHeliosDtoListMapper
    {
        public static List<IcsHouseConsignmentHeliosDto> ToHeliosContract(this List<IIcsHouseConsignment> domainList)
        {
            // Null and empty input both return null, so an empty domain list does not survive a
            // round trip as an empty list.
            if (domainList == null || (!domainList.Any()))
            {
                return null;
            }

            List<IcsHouseConsignmentHeliosDto> result = new List<IcsHouseConsignmentHeliosDto>();

            foreach (IIcsHouseConsignment domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        public static List<IIcsHouseConsignment> ToDomain(
            this List<IcsHouseConsignmentHeliosDto> publicDtoList, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || (!publicDtoList.Any()))
            {
                return null;
            }

            List<IIcsHouseConsignment> result = new List<IIcsHouseConsignment>();

            foreach (IcsHouseConsignmentHeliosDto publicDto in publicDtoList)
            {
                // Each element keeps its position; a null DTO entry stays null and never touches
                // the provider.
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
