/*
 * Copies a goods reference's sequence number and declaration goods item number between
 * ICtcGoodsReference and CtcGoodsReferenceDto, and returns null for null input either way.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcGoodsReferenceDtoMapper
	{
		public static CtcGoodsReferenceDto ToDto( this ICtcGoodsReference domainObject )
		{
			if ( domainObject == null )
			{
				return null;
			}

			return new CtcGoodsReferenceDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber
			};
		}

		public static ICtcGoodsReference ToDomain( this CtcGoodsReferenceDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDto == null )
			{
				return null;
			}

			// The domain instance comes from the provider's factory because only its interface is
			// known here. The provider is touched only once the dto is known to be non-null.
			ICtcGoodsReference domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();
			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;

			return domainObject;
		}
	}
}
