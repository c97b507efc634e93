/*
 * Maps a declaration party between its DTO and the domain entity. InjectFrom copies the matching
 * scalar properties. CountryCode is a lookup object whose types differ between the two sides, so
 * it is converted with the lookup mapper extensions in each direction, but only when it is not
 * null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationPartyDtoMapper
    {

		public static IGbDeclarationParty ToDomain(this GbDeclarationPartyDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(dto.PartyId);
			domain.InjectFrom(dto);
            if (dto.CountryCode != null)
            {
                domain.CountryCode = dto.CountryCode.ToDomain(domainEntitiesProvider);
            }
            return domain;
		}

		public static GbDeclarationPartyDto ToDto(this IGbDeclarationParty domain)
		{
			var dto = new GbDeclarationPartyDto();
			dto.InjectFrom(domain);

            // PartyId and Id have different names, so this copy is made by hand after injection.
            dto.PartyId = domain.Id;
			if (domain.CountryCode != null)
			{
				dto.CountryCode = domain.CountryCode.ToDto();
			}
			return dto;
		}
	}
}
