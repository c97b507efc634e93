/*
 * Converts a declaration seal between its service DTO and its domain entity both ways.
 * ValueInjecter copies properties with matching names and types, and the identifier is handled by
 * hand.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDeclarationSealDtoMapper
    {
        public static ICdsDeclarationSeal ToDomain(this CdsDeclarationSealDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created with the DTO's id, because injection would not map
            // CdsDeclarationSealId onto Id.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationSeal>(dto.CdsDeclarationSealId);
            result.InjectFrom(dto);
            return result;
        }

        public static CdsDeclarationSealDto ToDto(this ICdsDeclarationSeal domain)
        {
            var result = new CdsDeclarationSealDto();
            result.InjectFrom(domain);
            // Set after injection, which skips this differently named id.
            result.CdsDeclarationSealId = domain.Id;
            return result;
        }
    }
}
