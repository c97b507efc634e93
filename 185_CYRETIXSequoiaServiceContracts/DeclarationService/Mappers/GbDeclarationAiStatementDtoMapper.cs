using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class GbDeclarationAiStatementDtoMapper
	{
		public static IGbDeclarationAiStatement ToDomain(this GbDeclarationAiStatementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var entity = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>(dto.AiStatementId);
			entity.InjectFrom(dto);
			// A null Code is left unset rather than mapped.
			if(dto.Code != null)
			{
				entity.Code = dto.Code.ToDomain(domainEntitiesProvider);
			}
			return entity;
		}

		public static GbDeclarationAiStatementDto ToDto(this IGbDeclarationAiStatement domain)
		{
			var dto = new GbDeclarationAiStatementDto();
			dto.InjectFrom(domain);
			dto.AiStatementId = domain.Id;
			if(domain.Code != null)
			{
				dto.Code = domain.Code.ToDto();
			}
			return dto;
		}
	}
}
