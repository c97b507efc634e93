/*
 * Converts a declaration routing country between its service DTO and its domain entity in both
 * directions. ValueInjecter copies the properties whose names and types match, and the identifier
 * is handled by hand.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDeclarationRoutingCountryDtoMapper
    {
        public static ICdsDeclarationRoutingCountry ToDomain(this CdsDeclarationRoutingCountryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider receives the DTO's id at creation, because injection would not copy
            // CdsDeclarationRoutingCountryId into Id.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRoutingCountry>(dto.CdsDeclarationRoutingCountryId);
            result.InjectFrom(dto);
            return result;
        }

        public static CdsDeclarationRoutingCountryDto ToDto(this ICdsDeclarationRoutingCountry domain)
        {
            var result = new CdsDeclarationRoutingCountryDto();
            result.InjectFrom(domain);
            // Injection cannot fill this differently named id, so it is set explicitly last.
            result.CdsDeclarationRoutingCountryId = domain.Id;
            return result;
        }
    }
}
