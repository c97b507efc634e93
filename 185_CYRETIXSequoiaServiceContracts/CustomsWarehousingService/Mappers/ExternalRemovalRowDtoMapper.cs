/*
 * Converts single external removal rows between DTO and domain entity. ValueInjecter copies the
 * matching properties, and the row identifier is carried between the DTO's ExternalRemovalRowId
 * and the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class ExternalRemovalRowDtoMapper
    {
        public static IExternalRemovalRow ToDomain(this ExternalRemovalRowDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IExternalRemovalRow>(dto.ExternalRemovalRowId);
            entity.InjectFrom(dto);
            return entity;
        }

        public static ExternalRemovalRowDto ToDto(this IExternalRemovalRow domain)
        {
            // The identifier is set before InjectFrom runs, so a domain property with the same
            // name and type as ExternalRemovalRowId would overwrite it.
            var dto = new ExternalRemovalRowDto
            {
                ExternalRemovalRowId = domain.Id
            };
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
