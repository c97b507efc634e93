/*
 * Maps a single dangerous-goods entry between domain and Helios DTO, copying only its UnNumber;
 * null maps to null in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsDangerousGoodsHeliosDtoMapper
    {
        public static IcsDangerousGoodsHeliosDto ToHeliosContract(this IIcsDangerousGoods domainObject)
        {     
            if (domainObject == null)
            {
                return null;
            }

            return new IcsDangerousGoodsHeliosDto
                {               
                    UnNumber = domainObject.UnNumber
                };
        }
        
        public static IIcsDangerousGoods ToDomain(
            this IcsDangerousGoodsHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The domain object is obtained from the provider rather than constructed here, so
            // domainEntitiesProvider must be non-null whenever publicDto is; UnNumber is the only
            // value set on it.
            IIcsDangerousGoods result = domainEntitiesProvider.CreateSequoiaEntity<IIcsDangerousGoods>();
            result.UnNumber = publicDto.UnNumber;
            return result;
        }
    }
}
