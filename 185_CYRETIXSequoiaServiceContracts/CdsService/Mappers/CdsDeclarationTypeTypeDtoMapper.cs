/*
 * Converts a declaration type between DTO and domain entity by property injection.
 * CdsDeclarationTypeId is passed to the provider on the way in, and Id is copied back on the way
 * out.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDeclarationTypeTypeDtoMapper
    {
        public static ICdsDeclarationType ToDomain(this CdsDeclarationTypeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationType>(dto.CdsDeclarationTypeId);
            domain.InjectFrom(dto);
            // Writes the key again after injection, so the entity ends with the DTO's
            // CdsDeclarationTypeId whatever the provider or injection put in Id.
            domain.Id = dto.CdsDeclarationTypeId;
            return domain;
        }

        public static CdsDeclarationTypeDto ToDto(this ICdsDeclarationType domain)
        {
            var dto = new CdsDeclarationTypeDto();
            dto.InjectFrom(domain);
            dto.CdsDeclarationTypeId = domain.Id;
            return dto;


        }
    }
}
