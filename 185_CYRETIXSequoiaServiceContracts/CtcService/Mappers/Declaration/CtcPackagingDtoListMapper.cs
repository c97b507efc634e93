using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcPackagingDtoListMapper
	{
		public static List<CtcPackagingDto> ToDto( this List<ICtcPackaging> domainList )
		{
			// Both methods return a new empty list for null or empty input, never null. Null
			// elements pass through as null entries.
			if ( domainList == null || !domainList.Any() )
			{
				return new List<CtcPackagingDto>();
			}
			List<CtcPackagingDto> publicDtoList = new List<CtcPackagingDto>();
			foreach ( ICtcPackaging domainEntity in domainList )
			{
				publicDtoList.Add( domainEntity.ToDto() );
			}

			return publicDtoList;
		}

		/// <summary>
		/// The provider is only forwarded to the item mapper, which uses it to create one domain
		/// entity per non-null dto.
		/// </summary>
		public static List<ICtcPackaging> ToDomain( this List<CtcPackagingDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDtoList == null || !publicDtoList.Any() )
			{
				return new List<ICtcPackaging>();
			}
			List<ICtcPackaging> domainList = new List<ICtcPackaging>();
			foreach ( CtcPackagingDto publicDto in publicDtoList )
			{
				domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
			}

			return domainList;
		}
	}
}
