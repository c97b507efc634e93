using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcDocumentDtoListMapper
	{
		public static List<CtcDocumentDto> ToDto( this List<ICtcDocument> domainList )
		{
			// Null and empty input both give a new empty list, so callers never receive null. A
			// null element inside a non-empty list comes back as a null entry.
			if ( domainList == null || !domainList.Any() )
			{
				return new List<CtcDocumentDto>();
			}
			List<CtcDocumentDto> publicDtoList = new List<CtcDocumentDto>();
			foreach ( ICtcDocument domainEntity in domainList )
			{
				publicDtoList.Add( domainEntity.ToDto() );
			}

			return publicDtoList;
		}

		public static List<ICtcDocument> ToDomain( this List<CtcDocumentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDtoList == null || !publicDtoList.Any() )
			{
				return new List<ICtcDocument>();
			}
			List<ICtcDocument> domainList = new List<ICtcDocument>();
			foreach ( CtcDocumentDto publicDto in publicDtoList )
			{
				domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
			}

			return domainList;
		}
	}
}
