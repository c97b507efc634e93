/*
 * Maps an unassigned chief declaration between its DTO and its domain entity. The entity is
 * created through the entities provider using the DTO's identifier, and the key is carried by hand
 * because the DTO names it differently from the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class UnassignedChiefDeclarationDtoMapper
    {
        public static IUnassignedChiefDeclaration ToDomain(this UnassignedChiefDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IUnassignedChiefDeclaration>(dto.UnassignedChiefDeclarationId);
            // Copies the remaining same-named properties onto the entity that the provider
            // created.
            domain.InjectFrom(dto);
            return domain;
        }
        public static UnassignedChiefDeclarationDto ToDto(this IUnassignedChiefDeclaration domain)
        {
            var dto = new UnassignedChiefDeclarationDto();
            dto.UnassignedChiefDeclarationId = domain.Id;
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
