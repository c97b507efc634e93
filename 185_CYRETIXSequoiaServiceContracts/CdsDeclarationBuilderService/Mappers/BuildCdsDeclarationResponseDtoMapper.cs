using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Mappers
{
	public static class BuildCdsDeclarationResponseDtoMapper
	{
		public static IBuildCdsDeclarationResponse ToDomain(this BuildCdsDeclarationResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IBuildCdsDeclarationResponse>();

			// A null declaration is skipped, leaving the property as the provider created it
			// instead of passing null to the declaration mapper.
			if (dto.CdsDeclaration != null)
			{
				domainObject.CdsDeclaration = CdsDeclarationDtoMapper.ToDomain(dto.CdsDeclaration, domainEntitiesProvider);
			}

			domainObject.BuildErrors = dto.BuildErrors ?? new List<string>();

			return domainObject;
		}

		public static BuildCdsDeclarationResponseDto ToDto(this IBuildCdsDeclarationResponse domainObject)
		{
			var dto = new BuildCdsDeclarationResponseDto();

			if (domainObject.CdsDeclaration != null)
			{
				dto.CdsDeclaration = CdsDeclarationDtoMapper.ToDto(domainObject.CdsDeclaration);
			}

			dto.BuildErrors = domainObject.BuildErrors ?? new List<string>();

			return dto;
		}
	}
}
