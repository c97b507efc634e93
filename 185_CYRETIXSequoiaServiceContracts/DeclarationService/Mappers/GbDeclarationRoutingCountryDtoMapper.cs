/*
 * Maps a routing country between its DTO and the domain entity. InjectFrom copies the matching
 * scalar properties. RoutingCountryId on the DTO is copied to Id by hand in ToDto. CountryCode is
 * a lookup object of a different type on each side, so it is converted with the lookup mapper
 * extensions only when it is present.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationRoutingCountryDtoMapper
    {

		public static IGbDeclarationRoutingCountry ToDomain(this GbDeclarationRoutingCountryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationRoutingCountry>(dto.RoutingCountryId);
			domain.InjectFrom(dto);
            // Skipping a null lookup keeps the lookup mapper from receiving null. The entity's
            // CountryCode then keeps the value it had after creation and injection.
            if (dto.CountryCode != null)
            {
                domain.CountryCode = dto.CountryCode.ToDomain(domainEntitiesProvider);
            }
            return domain;
		}

		public static GbDeclarationRoutingCountryDto ToDto(this IGbDeclarationRoutingCountry domain)
		{
			var dto = new GbDeclarationRoutingCountryDto();
			dto.InjectFrom(domain);

            dto.RoutingCountryId = domain.Id;
			if (domain.CountryCode != null)
			{
				dto.CountryCode = domain.CountryCode.ToDto();
			}
			return dto;
		}
	}
}
