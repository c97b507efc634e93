/*
 * Converts an unloading remarks item between DTO and domain form without any nested mapping.
 * InjectFrom copies the same-named properties, and the key is the only field handled by hand: it
 * is read from NctsUnloadingRemarksItemId into the factory and written back there from Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsUnloadingRemarksItemDtoMapper
	{
	    public static INctsUnloadingRemarksItem ToDomain(this NctsUnloadingRemarksItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsUnloadingRemarksItem>(dto.NctsUnloadingRemarksItemId);
			domain.InjectFrom(dto);
            return domain;
        }

		public static NctsUnloadingRemarksItemDto ToDto(this INctsUnloadingRemarksItem domain)
		{
			var dto = new NctsUnloadingRemarksItemDto();
			dto.InjectFrom(domain);
			dto.NctsUnloadingRemarksItemId = domain.Id;

            return dto;
		}

	}
}
