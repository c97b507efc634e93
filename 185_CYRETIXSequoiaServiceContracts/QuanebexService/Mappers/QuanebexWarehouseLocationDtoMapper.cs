/*
 * Converts warehouse locations between DTO and domain entity: ValueInjecter copies matching
 * properties, then the key is copied between QuanebexWarehouseLocationId and Id in each direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class QuanebexWarehouseLocationDtoMapper
    {
        public static IQuanebexWarehouseLocation ToDomain(this QuanebexWarehouseLocationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexWarehouseLocation>(dto.QuanebexWarehouseLocationId);

            entity.InjectFrom(dto);
            // Assigned after injection so the entity's key always equals
            // QuanebexWarehouseLocationId, even if the injection set Id to something else.
            entity.Id = dto.QuanebexWarehouseLocationId;
            
            return entity;
        }

        public static QuanebexWarehouseLocationDto ToDto(this IQuanebexWarehouseLocation domainObject)
        {
            var dto = new QuanebexWarehouseLocationDto();
            dto.InjectFrom(domainObject);

            dto.QuanebexWarehouseLocationId = domainObject.Id;
            
            return dto;
        }
    }
}
