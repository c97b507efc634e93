/*
 * Converts a previous-document record between its service DTO and its domain entity, in both
 * directions. Each direction first copies same-named, same-typed properties with ValueInjecter's
 * InjectFrom. It then fills in what that copy cannot: the identifier, which has a different name
 * on each side, and the nested Type lookup, which goes through its own mapper only when present.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class NctsDeclarationPreviousDocumentDtoMapper
    {
        public static INctsDeclarationPreviousDocument ToDomain(this NctsDeclarationPreviousDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationPreviousDocument>(dto.NctsDeclarationPreviousDocumentId);
            domain.InjectFrom(dto);
            if (dto.Type != null)
            {
                domain.Type = dto.Type.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static NctsDeclarationPreviousDocumentDto ToDto(this INctsDeclarationPreviousDocument domain)
        {
            var dto = new NctsDeclarationPreviousDocumentDto();
            dto.InjectFrom(domain);
            // The explicit cast expects the entity's Id to hold a Guid.
            dto.NctsDeclarationPreviousDocumentId = (System.Guid)domain.Id;
            if (domain.Type != null)
            {
                dto.Type = domain.Type.ToDto();
            }
            return dto;
        }
    }
}
