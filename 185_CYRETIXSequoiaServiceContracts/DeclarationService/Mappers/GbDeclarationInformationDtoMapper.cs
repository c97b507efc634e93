/*
 * Maps the GB declaration identifier between DTO and entity. It copies flat properties with
 * InjectFrom, carries the id between DeclarationId and the entity's Id, and converts the nested
 * Badge through the LookupService mappers.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class GbDeclarationInformationDtoMapper
    {
        public static IGbDeclarationIdentifier ToDomain(this GbDeclarationIdentifierDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationIdentifier>(dto.DeclarationId);
            domain.InjectFrom(dto);

            if (dto.Badge != null)
            {
                domain.Badge = dto.Badge.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        public static GbDeclarationIdentifierDto ToDto(this IGbDeclarationIdentifier domain)
        {
            var dto = new GbDeclarationIdentifierDto();
            dto.InjectFrom(domain);

            dto.DeclarationId = domain.Id;

            if (domain.Badge != null)
            {
                dto.Badge = domain.Badge.ToDto();
            }
            return dto;
        }
    }
}
