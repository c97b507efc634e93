/*
 * Converts lists of goods references, each a sequence number and declaration goods item number,
 * between domain entities and Helios DTOs one element at a time in input order.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;
    using System.Collections.Generic;
    using System.Linq;

    public static class Ncts5GoodsReferenceHeliosDtoListMapper
    {
        public static List<Ncts5GoodsReferenceHeliosDto> ToHeliosContract(this List<ICtcGoodsReference> domainList)
        {
            // Null and empty both give null, so a transport equipment DTO whose goods reference
            // list is empty ends up with null GoodsReferences after inbound mapping.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<Ncts5GoodsReferenceHeliosDto>();

            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ICtcGoodsReference> ToDomain(this List<Ncts5GoodsReferenceHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainObjects = new List<ICtcGoodsReference>();

            foreach (var publicDto in publicDtoList)
            {
                // Null elements map to null entries rather than being dropped.
                domainObjects.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainObjects;
        }
    }
}
