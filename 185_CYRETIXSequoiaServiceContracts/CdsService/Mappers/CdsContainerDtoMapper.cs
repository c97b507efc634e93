/*
 * Maps a container between DTO and domain entity both ways, with ValueInjecter copying same-named
 * properties and the id handled separately in each direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsContainerDtoMapper
    {
        public static ICdsContainer ToDomain(this CdsContainerDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>(dto.CdsContainerId);
            // Injection runs after creation, so any DTO property with the same name and type
            // overwrites the freshly created entity's value.
            target.InjectFrom(dto);
            return target;
        }

        public static CdsContainerDto ToDto(this ICdsContainer domain)
        {
            var target = new CdsContainerDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsContainer.Id - map manually. 
            target.CdsContainerId = domain.Id;
            return target;
        }
    }
}
