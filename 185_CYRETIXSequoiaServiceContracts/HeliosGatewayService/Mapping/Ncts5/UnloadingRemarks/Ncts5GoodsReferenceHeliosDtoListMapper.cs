/*
 * Maps lists of goods references between domain and Helios contract form by running each element
 * through Ncts5GoodsReferenceHeliosDtoMapper, keeping the input order. Both directions treat a
 * null list and an empty list alike and return null, so an empty list does not come back as an
 * empty list after a round trip.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

    public static class Ncts5GoodsReferenceHeliosDtoListMapper
    {
        public static List<Ncts5GoodsReferenceHeliosDto> ToHeliosContract(this List<ICtcGoodsReference> domainList)
        {
            if (domainList == null || domainList.Any() == false)
            {
                return null;
            }

            var publicDtoList = new List<Ncts5GoodsReferenceHeliosDto>();

            foreach (var domainObject in domainList)
            {
                // A null element is not skipped: the per-item mapper returns null for it and that
                // null is added, so the output keeps the input's count and positions.
                publicDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ICtcGoodsReference> ToDomain(this List<Ncts5GoodsReferenceHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || publicDtoList.Any() == false)
            {
                return null;
            }

            List<ICtcGoodsReference> domainList = new List<ICtcGoodsReference>();

            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
