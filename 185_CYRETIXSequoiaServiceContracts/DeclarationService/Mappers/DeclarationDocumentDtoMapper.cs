/*
 * Maps a declaration document between its DTO and the domain entity. InjectFrom copies the
 * matching properties. DocumentId on the DTO and Id on the entity are assigned to each other
 * explicitly, and always after injection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class DeclarationDocumentDtoMapper
    {

		public static IDeclarationDocument ToDomain(this DeclarationDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationDocument>(dto.DocumentId);
			domain.InjectFrom(dto);
			domain.Id = dto.DocumentId;
			return domain;
		}

		public static DeclarationDocumentDto ToDto(this IDeclarationDocument domain)
		{
			var dto = new DeclarationDocumentDto();
			dto.InjectFrom(domain);

            dto.DocumentId = domain.Id;
			return dto;
		}
	}
}
