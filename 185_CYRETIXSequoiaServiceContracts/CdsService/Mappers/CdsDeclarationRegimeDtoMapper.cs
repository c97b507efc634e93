/*
 * Converts a CDS declaration regime between its DTO and its domain entity. The entity is created
 * by the provider with CdsDeclarationRegimeId as its key, and the other properties are injected by
 * matching name and type. ToDto does the reverse and copies Id back into CdsDeclarationRegimeId.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsDeclarationRegimeDtoMapper
	{
		public static ICdsDeclarationRegime ToDomain(this CdsDeclarationRegimeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRegime>(dto.CdsDeclarationRegimeId);
			domain.InjectFrom(dto);
			
			
			
						return domain;
		}

		public static CdsDeclarationRegimeDto ToDto(this ICdsDeclarationRegime domain)
		{
			var dto = new CdsDeclarationRegimeDto();
			dto.InjectFrom(domain);
			dto.CdsDeclarationRegimeId = domain.Id;

			
			
						return dto;
		}
	}
}
