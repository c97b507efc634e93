/*
 * Maps a profile fallback between NctsProfileFallbackDto and the domain entity. InjectFrom copies
 * the same-named properties, and the guarantee type is converted through its own mapper only when
 * it is not null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsFallbackDtoMapper
	{
	    public static INctsProfileFallback ToDomain(this NctsProfileFallbackDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsProfileFallback>(dto.NctsProfileId);
			domain.InjectFrom(dto);

		    if (dto.GuaranteeType != null)
		    {
		        domain.GuaranteeType = dto.GuaranteeType.ToDomain(domainEntitiesProvider);
		    }

            return domain;
        }

		public static NctsProfileFallbackDto ToDto(this INctsProfileFallback domain)
		{
			var dto = new NctsProfileFallbackDto();
			dto.InjectFrom(domain);
			// The DTO key is named NctsProfileId, so the entity's Id is copied into it by hand
			// after InjectFrom.
			dto.NctsProfileId = domain.Id;

		    if (domain.GuaranteeType != null)
		    {
		        dto.GuaranteeType = domain.GuaranteeType.ToDto();
		    }

            return dto;
		}

	}
}
