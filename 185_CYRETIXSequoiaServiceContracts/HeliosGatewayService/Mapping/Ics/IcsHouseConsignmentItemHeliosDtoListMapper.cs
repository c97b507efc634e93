/*
 * Converts lists of house consignment goods items in both directions, one element at a time
 * through IcsHouseConsignmentItemHeliosDtoMapper; the house consignment mapper uses it for its
 * Items member.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsHouseConsignmentItemHeliosDtoListMapper
    {
        public static List<IcsHouseConsignmentItemHeliosDto> ToHeliosContract(
            this List<IIcsHouseConsignmentItem> domainList)
        {
            // Null or empty input returns null; a list of, say, three items returns three mapped
            // entries in the same order, with any null element kept as null.
            if (domainList == null || (!domainList.Any()))
            {
                return null;
            }

            List<IcsHouseConsignmentItemHeliosDto> result = new List<IcsHouseConsignmentItemHeliosDto>();

            foreach (IIcsHouseConsignmentItem domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        public static List<IIcsHouseConsignmentItem> ToDomain(
            this List<IcsHouseConsignmentItemHeliosDto> publicDtoList, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || (!publicDtoList.Any()))
            {
                return null;
            }

            List<IIcsHouseConsignmentItem> result = new List<IIcsHouseConsignmentItem>();

            foreach (IcsHouseConsignmentItemHeliosDto publicDto in publicDtoList)
            {
                // Every element shares the caller's provider, so all created item entities come
                // from it.
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
