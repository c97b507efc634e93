/*
 * Maps an FSD declaration summary between its DTO and domain entity. Both directions copy matching
 * properties with ValueInjecter and then fix the key: the DTO's DeclarationId becomes the entity's
 * Id, and the entity's Id becomes DeclarationId. Neither method checks its arguments, so null
 * input fails with an exception on first use.
 */
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class FsdDeclarationSummaryDtoMapper
	{
		public static IFsdDeclarationSummary ToDomain(this FsdDeclarationSummaryDto fsdDeclarationSummaryDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var entity = domainEntitiesProvider.CreateSequoiaEntity<IFsdDeclarationSummary>(fsdDeclarationSummaryDto.DeclarationId);
			entity.InjectFrom(fsdDeclarationSummaryDto);
			entity.Id = fsdDeclarationSummaryDto.DeclarationId;
			return entity;
		}

		public static FsdDeclarationSummaryDto ToDto(this IFsdDeclarationSummary fsdDeclarationSummary)
		{
			var dto = new FsdDeclarationSummaryDto();
			dto.InjectFrom(fsdDeclarationSummary);
			dto.DeclarationId = fsdDeclarationSummary.Id;
			return dto;
		}
	}
}
