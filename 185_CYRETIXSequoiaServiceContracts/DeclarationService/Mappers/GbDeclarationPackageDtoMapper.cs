/*
 * Maps a declaration package between its DTO and the domain entity. InjectFrom copies the matching
 * scalar properties. Kind is a lookup object of a different type on each side, so it is converted
 * with the lookup mapper extensions, but only when it is not null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationPackageDtoMapper
    {

		public static IGbDeclarationPackage ToDomain(this GbDeclarationPackageDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPackage>(dto.PackageId);
			domain.InjectFrom(dto);
            // When Kind is null, the lookup mapper is not called and the entity's Kind is left as
            // it was after creation and injection.
            if (dto.Kind != null)
            {
                domain.Kind = dto.Kind.ToDomain(domainEntitiesProvider);
            }
            return domain;
		}

		public static GbDeclarationPackageDto ToDto(this IGbDeclarationPackage domain)
		{
			var dto = new GbDeclarationPackageDto();
			dto.InjectFrom(domain);

            dto.PackageId = domain.Id;
			if (domain.Kind != null)
			{
				dto.Kind = domain.Kind.ToDto();
			}
			return dto;
		}
	}
}
