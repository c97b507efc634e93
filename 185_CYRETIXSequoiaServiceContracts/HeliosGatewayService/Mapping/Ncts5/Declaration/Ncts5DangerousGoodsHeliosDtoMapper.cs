/*
 * Copies one dangerous-goods entry's SequenceNumber and UNNumber between the domain interface and
 * the Helios DTO, both ways; the list mapper calls these once per element.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5DangerousGoodsHeliosDtoMapper
	{
		public static Ncts5DangerousGoodsHeliosDto ToHeliosContract(this ICtcDangerousGoods domainObject)
		{
			if(domainObject == null)
			{
				return null;
			}
			
			var publicDto = new Ncts5DangerousGoodsHeliosDto
			                {
                                SequenceNumber = domainObject.SequenceNumber,
			                    UNNumber = domainObject.UNNumber
			                };
			

			return publicDto;
		}

		public static ICtcDangerousGoods ToDomain(this Ncts5DangerousGoodsHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// A null DTO gives null, and the provider is not called, so no blank entity is
			// created.
			if (publicDto == null)
			{
				return null;
			}
			
			// The entity comes from the provider, not a constructor, so the provider must be
			// non-null whenever the DTO is.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcDangerousGoods>();

			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.UNNumber = publicDto.UNNumber;
			
			return domainObject;
		}
	}
}
