/*
 * Maps a declaration tax line between its DTO and domain entity. ValueInjecter copies properties
 * that match by name and type, and the key moves by hand between TaxLineId and the entity's Id,
 * which the factory also receives when it builds the entity.
 */
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class DeclarationTaxLineDtoMapper
	{
		public static IDeclarationTaxLine ToDomain(this DeclarationTaxLineDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var entity = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationTaxLine>(dto.TaxLineId);
			entity.InjectFrom(dto);
			entity.Id = dto.TaxLineId;
			return entity;
		}

		public static DeclarationTaxLineDto ToDto(this IDeclarationTaxLine domain)
		{
			var dto = new DeclarationTaxLineDto();
			dto.InjectFrom(domain);
			dto.TaxLineId = domain.Id;
			return dto;
		}
	}
}
