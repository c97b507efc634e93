/*
 * Maps the CFSP supplementary summary between its DTO and domain entity. Both directions copy
 * matching properties with ValueInjecter and then set the identity by hand, because the DTO names
 * it CfspSupplementarySummaryId while the entity uses Id.
 */
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class CfspSupplementarySummaryDtoMapper
	{
		public static ICfspSupplementarySummary ToDomain(this CfspSupplementarySummaryDto cfspSupplementarySummaryDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var entity = domainEntitiesProvider.CreateSequoiaEntity<ICfspSupplementarySummary>(cfspSupplementarySummaryDto.CfspFrontierSummaryId);
			entity.InjectFrom(cfspSupplementarySummaryDto);
			// Assigned after InjectFrom, so Id ends up as the summary's own id, whatever the
			// factory was given (CfspFrontierSummaryId).
			entity.Id = cfspSupplementarySummaryDto.CfspSupplementarySummaryId;
			return entity;
		}

		public static CfspSupplementarySummaryDto ToDto(this ICfspSupplementarySummary cfspSupplementarySummary)
		{
			var dto = new CfspSupplementarySummaryDto();
			dto.InjectFrom(cfspSupplementarySummary);
			dto.CfspSupplementarySummaryId = cfspSupplementarySummary.Id;
			return dto;
		}
	}
}
