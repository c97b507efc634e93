/*
 * Maps a customs office between DTO and domain entity. ValueInjecter copies the flat properties,
 * and the nested country lookup is converted through the lookup mappers, which receive the same
 * entity provider.
 */
using Omu.ValueInjecter;

using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class EuCustomsOfficeDtoMapper
	{
		public static IEuCustomsOffice ToDomain(this EuCustomsOfficeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IEuCustomsOffice>(dto.EuCustomsOfficeId);
			domain.InjectFrom(dto);

			// A null country lookup is skipped, so the entity's property keeps whatever creation
			// and injection left there.
			if (dto.CountryLookup != null)
			{
				domain.CountryLookup = dto.CountryLookup.ToDomain(domainEntitiesProvider);
			}

			return domain;
		}

		public static EuCustomsOfficeDto ToDto(this IEuCustomsOffice domain)
		{
			var dto = new EuCustomsOfficeDto();
			dto.InjectFrom(domain);

			if (domain.CountryLookup != null)
			{
				dto.CountryLookup = domain.CountryLookup.ToDto();
			}

			// Assigned after injection, so the DTO key always ends up holding the domain Id.
			dto.EuCustomsOfficeId = domain.Id;

			return dto;
		}
	}
}
