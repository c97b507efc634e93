/*
 * Maps an NCTS status between DTO and domain entity. InjectFrom copies matching properties, the
 * entity is created under NctsStatusId, and ToDto writes the entity's Id back into NctsStatusId
 * because the names differ.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsStatusDtoMapper
	{
	    public static INctsStatus ToDomain(this NctsStatusDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsStatus>(dto.NctsStatusId);
			domain.InjectFrom(dto);
            return domain;
        }

		public static NctsStatusDto ToDto(this INctsStatus domain)
		{
			var dto = new NctsStatusDto();
			dto.InjectFrom(domain);
			dto.NctsStatusId = domain.Id;

            return dto;
		}

	}
}
