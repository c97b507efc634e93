/*
 * Maps a seal between NctsSealDto and the domain entity. The factory receives NctsSealId as the
 * key when building the entity, InjectFrom copies the same-named properties, and the reverse path
 * copies Id back into NctsSealId.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsSealDtoMapper
	{
	    public static INctsSeal ToDomain(this NctsSealDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsSeal>(dto.NctsSealId);
			domain.InjectFrom(dto);
            return domain;
        }

		public static NctsSealDto ToDto(this INctsSeal domain)
		{
			var dto = new NctsSealDto();
			dto.InjectFrom(domain);
			dto.NctsSealId = domain.Id;

            return dto;
		}

	}
}
