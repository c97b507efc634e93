/*
 * Maps a GB declaration warehousing response between DTO and domain form: it creates the entity
 * through the provider under the DTO's WarehousingResponseId and copies matching properties with
 * ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class GbDeclarationWarehousingResponseDtoMapper
    {
        public static IGbDeclarationWarehousingResponse ToDomain(this GbDeclarationWarehousingResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationWarehousingResponse>(dto.WarehousingResponseId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static GbDeclarationWarehousingResponseDto ToDto(this IGbDeclarationWarehousingResponse domain)
        {
            var dto = new GbDeclarationWarehousingResponseDto();
            dto.InjectFrom(domain);
            dto.WarehousingResponseId = domain.Id;
            return dto;
        }
    }
}
