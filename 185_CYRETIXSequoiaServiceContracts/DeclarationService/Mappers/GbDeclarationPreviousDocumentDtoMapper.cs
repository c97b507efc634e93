/*
 * Maps a previous document reference between its DTO and the domain entity. InjectFrom copies the
 * matching scalar properties. Type and Class are lookup objects with different DTO and domain
 * types, so injection does not copy them. Each is converted on its own with the lookup mapper
 * extensions, and a null lookup is skipped.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationPreviousDocumentDtoMapper
    {

		public static IGbDeclarationPreviousDocument ToDomain(this GbDeclarationPreviousDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>(dto.PreviousDocumentId);
			domain.InjectFrom(dto);
            // Each lookup has its own guard, so a DTO with a Type and no Class still gets its Type
            // converted.
            if (dto.Type != null)
            {
                domain.Type = dto.Type.ToDomain(domainEntitiesProvider);
            }
            if (dto.Class != null)
            {
                domain.Class = dto.Class.ToDomain(domainEntitiesProvider);
            }
            return domain;
		}

		public static GbDeclarationPreviousDocumentDto ToDto(this IGbDeclarationPreviousDocument domain)
		{
			var dto = new GbDeclarationPreviousDocumentDto();
			dto.InjectFrom(domain);

            dto.PreviousDocumentId = domain.Id;
			if (domain.Type != null)
			{
				dto.Type = domain.Type.ToDto();
			}
			if (domain.Class != null)
			{
				dto.Class = domain.Class.ToDto();
			}
			return dto;
		}
	}
}
