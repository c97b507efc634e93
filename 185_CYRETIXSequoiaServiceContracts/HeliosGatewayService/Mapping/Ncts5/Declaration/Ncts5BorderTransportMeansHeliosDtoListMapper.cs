/*
 * Converts lists of border transport means between domain entities and Helios DTOs, delegating
 * each element to the single-item mapper and keeping its order. A null or empty domain list is
 * sent out as null, whereas a null or empty DTO list comes in as a new empty list. For example, a
 * list of zero items maps out to null and back to an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5BorderTransportMeansHeliosDtoListMapper
    {
        public static List<Ncts5BorderTransportMeansHeliosDto> ToHeliosContract(this List<ICtcBorderTransportMeans> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var dtoList = new List<Ncts5BorderTransportMeansHeliosDto>();

            foreach (var ncts5DataModelObject in domainList)
            {
                // A null element yields a null DTO entry rather than being skipped, so the output
                // has as many entries as the input.
                dtoList.Add(ncts5DataModelObject.ToHeliosContract());
            }

            return dtoList;
        }

        public static List<ICtcBorderTransportMeans> ToDomain(this List<Ncts5BorderTransportMeansHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domainEntities = new List<ICtcBorderTransportMeans>();

            if (publicDtoList == null || !publicDtoList.Any())
            {
                return domainEntities;
            }

            foreach (var publicDtoObject in publicDtoList)
            {
                domainEntities.Add(publicDtoObject.ToDomain(domainEntitiesProvider));
            }

            return domainEntities;
        }
    }
}
