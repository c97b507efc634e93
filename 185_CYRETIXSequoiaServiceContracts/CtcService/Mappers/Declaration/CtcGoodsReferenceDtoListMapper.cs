/*
 * Converts lists of goods references between ICtcGoodsReference and CtcGoodsReferenceDto. Each
 * element is mapped through the single-item extensions in CtcGoodsReferenceDtoMapper, and the
 * input order is kept.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcGoodsReferenceDtoListMapper
	{
		public static List<CtcGoodsReferenceDto> ToDto( this List<ICtcGoodsReference> domainList )
		{
			// A null or empty source yields a new empty list rather than null. A null element is
			// kept as a null entry, because the item mapper returns null for it, so the result
			// always has the same count as a non-empty source.
			if ( domainList == null || !domainList.Any() )
			{
				return new List<CtcGoodsReferenceDto>();
			}
			List<CtcGoodsReferenceDto> publicDtoList = new List<CtcGoodsReferenceDto>();
			foreach ( ICtcGoodsReference domainEntity in domainList )
			{
				publicDtoList.Add( domainEntity.ToDto() );
			}

			return publicDtoList;
		}

		public static List<ICtcGoodsReference> ToDomain( this List<CtcGoodsReferenceDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDtoList == null || !publicDtoList.Any() )
			{
				return new List<ICtcGoodsReference>();
			}
			List<ICtcGoodsReference> domainList = new List<ICtcGoodsReference>();
			foreach ( CtcGoodsReferenceDto publicDto in publicDtoList )
			{
				domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
			}

			return domainList;
		}
	}
}
