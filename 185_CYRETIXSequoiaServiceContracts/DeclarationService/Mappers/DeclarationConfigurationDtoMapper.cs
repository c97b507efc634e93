/*
 * Maps declaration configuration between its contract DTO and domain entity. It copies same-named,
 * same-typed properties with ValueInjecter and carries the key across by hand, between
 * DeclarationConfigurationId on the DTO and Id on the entity. Neither method checks for null.
 */
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class DeclarationConfigurationDtoMapper
	{
		public static IDeclarationConfiguration ToDomain(this DeclarationConfigurationDto declarationConfigurationDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var entity = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationConfiguration>(declarationConfigurationDto.DeclarationConfigurationId);
			entity.InjectFrom(declarationConfigurationDto);
			// Set after the injection, so this key wins over anything the injection wrote to Id.
			entity.Id = declarationConfigurationDto.DeclarationConfigurationId;
			return entity;
		}

		public static DeclarationConfigurationDto ToDto(this IDeclarationConfiguration declarationConfiguration)
		{
			var dto = new DeclarationConfigurationDto();
			dto.InjectFrom(declarationConfiguration);
			dto.DeclarationConfigurationId = declarationConfiguration.Id;
			return dto;
		}
	}
}
