/*
 * Converts whole lists of dangerous-goods entries between the domain interface and the Helios DTO
 * in either direction, passing each element to the single-item mapper in
 * IcsDangerousGoodsHeliosDtoMapper.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsDangerousGoodsHeliosDtoListMapper
    {
        public static List<IcsDangerousGoodsHeliosDto> ToHeliosContract(this List<IIcsDangerousGoods> domainList)
        {
            // A null list and an empty list both yield null rather than an empty list, so callers
            // see absent and empty the same way.
            if (domainList == null || (!domainList.Any()))
            {
                return null;
            }

            List<IcsDangerousGoodsHeliosDto> result = new List<IcsDangerousGoodsHeliosDto>();

            foreach (IIcsDangerousGoods domainObject in domainList)
            {
                // Order is kept, and a null element becomes a null entry because the item mapper
                // returns null for it.
                result.Add(domainObject.ToHeliosContract());
            }

            return result;
        }

        public static List<IIcsDangerousGoods> ToDomain(
            this List<IcsDangerousGoodsHeliosDto> publicDtoList, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || (!publicDtoList.Any()))
            {
                return null;
            }

            List<IIcsDangerousGoods> result = new List<IIcsDangerousGoods>();

            foreach (IcsDangerousGoodsHeliosDto publicDto in publicDtoList)
            {
                // Every element gets the same provider, so each new domain entity comes from it.
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
