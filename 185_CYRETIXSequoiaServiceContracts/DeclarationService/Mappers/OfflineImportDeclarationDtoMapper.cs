/*
 * Converts an offline import declaration between DTO and domain form using only flat properties.
 * ValueInjecter copies the matching names, and the key moves between DeclarationId on the DTO and
 * Id on the entity. Each key is assigned after injection, so it wins over any injected value.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class OfflineImportDeclarationDtoMapper
    {
        public static IOfflineImportDeclaration ToDomain(this OfflineImportDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IOfflineImportDeclaration>(dto.DeclarationId);
            domain.InjectFrom(dto);
            domain.Id = dto.DeclarationId;

            return domain;
        }

        public static OfflineImportDeclarationDto ToDto(this IOfflineImportDeclaration domain)
        {
            var dto = new OfflineImportDeclarationDto();
            dto.InjectFrom(domain);
            dto.DeclarationId = domain.Id;

            return dto;
        }
    }
}
