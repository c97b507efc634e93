/*
 * Maps a container between DTO and domain entity. The entity is created with the DTO's container
 * id, and ValueInjecter copies same-named properties.
 */
using Omu.ValueInjecter;

using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsContainerDtoMapper
	{
		public static INctsContainer ToDomain(this NctsContainerDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsContainer>(dto.NctsContainerId);
			domain.InjectFrom(dto);

			return domain;
		}

		public static NctsContainerDto ToDto(this INctsContainer domain)
		{
			var dto = new NctsContainerDto();
			dto.InjectFrom(domain);
			// Copies the entity's Id into the DTO's differently named key.
			dto.NctsContainerId = domain.Id;

			return dto;
		}
	}
}
