/*
 * Maps a declaration AI statement between its DTO and the domain entity. InjectFrom copies the
 * matching properties. AiStatementId on the DTO and Id on the entity are then assigned to each
 * other by hand, because their names differ and injection would skip them.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class DeclarationAiStatementDtoMapper
    {

		public static IDeclarationAiStatement ToDomain(this DeclarationAiStatementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationAiStatement>(dto.AiStatementId);
			domain.InjectFrom(dto);
			domain.Id = dto.AiStatementId;
			return domain;
		}

		public static DeclarationAiStatementDto ToDto(this IDeclarationAiStatement domain)
		{
			var dto = new DeclarationAiStatementDto();
			dto.InjectFrom(domain);

            // This is set after injection, so it always reflects the entity's Id.
            dto.AiStatementId = domain.Id;
			return dto;
		}
	}
}
