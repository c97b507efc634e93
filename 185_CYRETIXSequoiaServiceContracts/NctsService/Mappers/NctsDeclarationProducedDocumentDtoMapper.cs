/*
 * Converts a produced-document record between DTO and domain entity, in both directions.
 * InjectFrom copies the properties that match by name and type. The key is carried across by hand
 * because its name differs on the two sides: the DTO's NctsDeclarationProducedDocumentId seeds the
 * provider-created entity, and the entity's Id fills that field going back. The nested Code lookup
 * is converted only when it is not null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class NctsDeclarationProducedDocumentDtoMapper
    {
        public static INctsDeclarationProducedDocument ToDomain(this NctsDeclarationProducedDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationProducedDocument>(dto.NctsDeclarationProducedDocumentId);
            domain.InjectFrom(dto);
            if (dto.Code != null)
            {
                domain.Code = dto.Code.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static NctsDeclarationProducedDocumentDto ToDto(this INctsDeclarationProducedDocument domain)
        {
            var dto = new NctsDeclarationProducedDocumentDto();
            dto.InjectFrom(domain);
            // The cast requires the entity's Id to hold a Guid.
            dto.NctsDeclarationProducedDocumentId = (System.Guid)domain.Id;
            if (domain.Code != null)
            {
                dto.Code = domain.Code.ToDto();
            }
            return dto;
        }
    }
}
