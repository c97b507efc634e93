/*
 * Copies SequenceNumber and DeclarationGoodsItemNumber of one goods reference between the domain
 * interface and the Helios DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5GoodsReferenceHeliosDtoMapper
	{
		public static Ncts5GoodsReferenceHeliosDto ToHeliosContract(this ICtcGoodsReference domainObject)
		{
			if(domainObject == null)
			{
				return null;
			}
			
			var publicDto = new Ncts5GoodsReferenceHeliosDto
			                {
                                SequenceNumber = domainObject.SequenceNumber,
			                    DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber
			                };
			

			return publicDto;
		}

		public static ICtcGoodsReference ToDomain(this Ncts5GoodsReferenceHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The entity is created before the null check. A null DTO therefore comes back as a
			// provider-made goods reference with nothing copied, never null, and the provider is
			// needed even then.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();

			if (publicDto == null)
			{
				return domainObject;
			}
			
			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;
			
			return domainObject;
		}
	}
}
