/*
 * Converts a declaration status between DTO and domain entity. It has no nested members, so
 * InjectFrom copies everything that matches by name and type. Only the key, named
 * NctsDeclarationStatusId on the DTO and Id on the entity, is carried across by hand: into the
 * provider on the way in, and through a Guid cast on the way out.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class NctsDeclarationStatusDtoMapper
    {
        public static INctsDeclarationStatus ToDomain(this NctsDeclarationStatusDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationStatus>(dto.NctsDeclarationStatusId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static NctsDeclarationStatusDto ToDto(this INctsDeclarationStatus domain)
        {
            var dto = new NctsDeclarationStatusDto();
            dto.InjectFrom(domain);
            dto.NctsDeclarationStatusId = (System.Guid)domain.Id;
            return dto;
        }
    }
}
