/*
 * Converts an export query response by handing its queried DUCR, queried MUCR, parent MUCR and
 * child MUCR and DUCR lists to their own mappers. A null response maps to null. With the item
 * mappers shown here, a null single value stays null. A null child list, however, comes back as an
 * empty list, so a round trip can turn null lists into empty ones.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	public static class ExportQueryResponseDtoMapper
	{
		public static ExportQueryResponseDto ToDto(this IExportQueryResponse domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}

			return new ExportQueryResponseDto()
			{
				QueriedDucr = domainObject.QueriedDucr.ToDto(),
				QueriedMucr = domainObject.QueriedMucr.ToDto(),
				ParentMucr = domainObject.ParentMucr.ToDto(),
				ChildMucrList = domainObject.ChildMucrList.ToDto(),
				ChildDucrList = domainObject.ChildDucrList.ToDto()
			};
		}

		public static IExportQueryResponse ToDomain(this ExportQueryResponseDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

			var result = domainEntitiesProvider.CreateSequoiaEntity<IExportQueryResponse>();

			result.QueriedDucr = publicDto.QueriedDucr.ToDomain(domainEntitiesProvider);
			result.QueriedMucr = publicDto.QueriedMucr.ToDomain(domainEntitiesProvider);
			result.ParentMucr = publicDto.ParentMucr.ToDomain(domainEntitiesProvider);
			result.ChildMucrList = publicDto.ChildMucrList.ToDomain(domainEntitiesProvider);
			result.ChildDucrList = publicDto.ChildDucrList.ToDomain(domainEntitiesProvider);

			return result;
		}
	}
}
