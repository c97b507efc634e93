/*
 * Maps the default principle record without ValueInjecter. Only the id, the trader identity and
 * the nested account travel in either direction, so any other property is left out of the mapping.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsDefaultPrincipleDtoMapper
	{
		public static INctsDefaultPrinciple ToDomain(this NctsDefaultPrincipleDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The entity is keyed by the DTO's NctsDefaultProfileId, and ToDto writes Id back into
			// that same field.
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsDefaultPrinciple>(dto.NctsDefaultProfileId);

			domain.NctsDeclarationTraderIdentity = dto.NctsDeclarationTraderIdentity;

			// A null account is not mapped, so the entity's Account keeps its initial value.
			if (dto.Account != null)
			{
				domain.Account = dto.Account.ToDomain(domainEntitiesProvider);
			}

			return domain;
		}

		public static NctsDefaultPrincipleDto ToDto(this INctsDefaultPrinciple domain)
		{
			var dto = new NctsDefaultPrincipleDto();

			dto.NctsDefaultProfileId = domain.Id;

			dto.NctsDeclarationTraderIdentity = domain.NctsDeclarationTraderIdentity;

			if (domain.Account != null)
			{
				dto.Account = domain.Account.ToDto();
			}

			return dto;
		}
	}
}
