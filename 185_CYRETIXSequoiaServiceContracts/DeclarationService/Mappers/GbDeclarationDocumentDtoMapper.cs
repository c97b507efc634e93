/*
 * Maps a declaration document between its DTO and the domain entity. The scalar properties are
 * copied by InjectFrom. Code and Status are lookup objects whose DTO and domain types differ, so
 * injection does not copy them. They are converted with the lookup mapper extensions instead. A
 * null lookup is skipped, and the target keeps the value it had after creation and injection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationDocumentDtoMapper
    {

		public static IGbDeclarationDocument ToDomain(this GbDeclarationDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationDocument>(dto.DocumentId);
			domain.InjectFrom(dto);
            // The guard keeps a null lookup from being passed to the lookup mapper.
            if (dto.Code != null)
            {
                domain.Code = dto.Code.ToDomain(domainEntitiesProvider);
            }
            if (dto.Status != null)
            {
                domain.Status = dto.Status.ToDomain(domainEntitiesProvider);
            }
            return domain;
		}

		public static GbDeclarationDocumentDto ToDto(this IGbDeclarationDocument domain)
		{
			var dto = new GbDeclarationDocumentDto();
			dto.InjectFrom(domain);

            dto.DocumentId = domain.Id;
			if (domain.Code != null)
			{
				dto.Code = domain.Code.ToDto();
			}
			if (domain.Status != null)
			{
				dto.Status = domain.Status.ToDto();
			}
			return dto;
		}
	}
}
