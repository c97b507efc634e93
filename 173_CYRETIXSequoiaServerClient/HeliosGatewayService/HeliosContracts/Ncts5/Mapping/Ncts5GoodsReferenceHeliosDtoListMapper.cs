/*
 * Converts lists of goods references between ICtcGoodsReference entities and
 * Ncts5GoodsReferenceHeliosDto objects, element by element and in the original order, in both
 * directions. A null or empty list yields null rather than an empty list, so after mapping an
 * empty collection looks the same as a missing one.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5GoodsReferenceHeliosDtoListMapper
    {
        public static List<Ncts5GoodsReferenceHeliosDto> ToHeliosContract(this List<ICtcGoodsReference> domainList)
        {
            // Any() only detects the empty case. For three input items the result also has three,
            // and a null item becomes a null entry because the single-item mapper returns null for
            // null.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var result = new List<Ncts5GoodsReferenceHeliosDto>();

            foreach (var domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        public static List<ICtcGoodsReference> ToDomain(this List<Ncts5GoodsReferenceHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var result = new List<ICtcGoodsReference>();

            foreach (var publicDto in publicDtoList)
            {
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
