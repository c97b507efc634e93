/*
 * Maps a CDS declaration data element to and from its DTO with a flat property copy. The provider
 * creates the entity under the DTO's CdsDeclarationDataElementId. ToDto sets that field from Id
 * explicitly, because the differently named key is not matched by InjectFrom.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsDeclarationDataElementDtoMapper
	{
		public static ICdsDeclarationDataElement ToDomain(this CdsDeclarationDataElementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationDataElement>(dto.CdsDeclarationDataElementId);
			domain.InjectFrom(dto);
			
			
			
						return domain;
		}

		public static CdsDeclarationDataElementDto ToDto(this ICdsDeclarationDataElement domain)
		{
			var dto = new CdsDeclarationDataElementDto();
			dto.InjectFrom(domain);
			dto.CdsDeclarationDataElementId = domain.Id;

			
			
						return dto;
		}
	}
}
