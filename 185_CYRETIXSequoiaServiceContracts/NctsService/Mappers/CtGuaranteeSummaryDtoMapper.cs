/*
 * Maps the guarantee summary between its DTO and domain entity: the provider creates the entity
 * keyed by the DTO's id, and ValueInjecter copies same-named properties in each direction.
 */
using Omu.ValueInjecter;

using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class CtGuaranteeSummaryDtoMapper
	{
		public static ICtGuaranteeSummary ToDomain(this CtGuaranteeSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtGuaranteeSummary>(dto.CtGuaranteeSummaryId);
			domain.InjectFrom(dto);

			return domain;
		}

		public static CtGuaranteeSummaryDto ToDto(this ICtGuaranteeSummary domain)
		{
			var dto = new CtGuaranteeSummaryDto();
			dto.InjectFrom(domain);
			// The entity key is Id, so it is copied by hand into the DTO's differently named id
			// field.
			dto.CtGuaranteeSummaryId = domain.Id;

			return dto;
		}
	}
}
