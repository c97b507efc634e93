using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationContainerDtoMapper
    {

		public static IGbDeclarationContainer ToDomain(this GbDeclarationContainerDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationContainer>(dto.ContainerId);
			domain.InjectFrom(dto);
			return domain;
		}

		public static GbDeclarationContainerDto ToDto(this IGbDeclarationContainer domain)
		{
			var dto = new GbDeclarationContainerDto();
			dto.InjectFrom(domain);

            // ContainerId and Id have different names, so injection does not link them and this
            // assignment is needed.
            dto.ContainerId = domain.Id;
			return dto;
		}
	}
}
