/*
 * Maps a declaration seal between its DTO and the domain entity. The seal has no nested lookups,
 * so InjectFrom copies everything that matches by name and type. In ToDto, SealId is the only
 * property assigned by hand.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationSealDtoMapper
    {

		public static IGbDeclarationSeal ToDomain(this GbDeclarationSealDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationSeal>(dto.SealId);
			domain.InjectFrom(dto);
			return domain;
		}

		public static GbDeclarationSealDto ToDto(this IGbDeclarationSeal domain)
		{
			var dto = new GbDeclarationSealDto();
			dto.InjectFrom(domain);

            dto.SealId = domain.Id;
			return dto;
		}
	}
}
