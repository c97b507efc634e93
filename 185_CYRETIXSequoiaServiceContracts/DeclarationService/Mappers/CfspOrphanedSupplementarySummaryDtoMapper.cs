/*
 * Converts orphaned supplementary summaries between the contract DTO and the domain entity,
 * copying same-named properties and carrying the declaration id over as the entity's identity.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class CfspOrphanedSupplementarySummaryDtoMapper
	{
		public static ICfspOrphanedSupplementarySummary ToDomain(this CfspOrphanedSupplementarySummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			Check.ArgumentNotNull(dto, "dto");
			Check.ArgumentNotNull(domainEntitiesProvider, "domainEntitiesProvider");

			// The provider builds the entity keyed by the DTO's DeclarationId, so its identity is
			// fixed before the remaining properties are injected.
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICfspOrphanedSupplementarySummary>(dto.DeclarationId);

			Check.ObjectNotNull(domain, "domain");

			domain.InjectFrom(dto);

			return domain;
		}

		public static CfspOrphanedSupplementarySummaryDto ToDto(this ICfspOrphanedSupplementarySummary domain)
		{
			var dto = new CfspOrphanedSupplementarySummaryDto();
			dto.InjectFrom(domain);
			// Set explicitly because name-based injection cannot map the domain's Id onto
			// DeclarationId.
			dto.DeclarationId = domain.Id;
			return dto;
		}
	}
}
