/*
 * Maps a tax line between DTO and domain entity both ways. ValueInjecter copies same-named
 * properties, and the id is passed to the provider inward and set by hand outward.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsTaxlineDtoMapper
    {
        public static ICdsTaxline ToDomain(this CdsTaxlineDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>(dto.CdsTaxlineId);
            // Runs after creation, so same-named DTO values overwrite those on the new entity.
            target.InjectFrom(dto);
            return target;
        }

        public static CdsTaxlineDto ToDto(this ICdsTaxline domain)
        {
            var target = new CdsTaxlineDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsTaxline.Id - map manually. 
            target.CdsTaxlineId = domain.Id;
            return target;
        }
    }
}
