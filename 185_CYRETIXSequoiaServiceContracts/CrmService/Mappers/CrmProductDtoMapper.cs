/*
 * Converts between CrmProductDto and ICrmProduct, using ProductId as the entity key.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;

    public static class CrmProductDtoMapper
    {
        public static ICrmProduct ToDomain(this CrmProductDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // ProductId is both the creation id and, below, the entity Id.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICrmProduct>(dto.ProductId);
            entity.InjectFrom(dto);

            // Assigned by hand because injection matches properties by name, and ProductId is not
            // Id.
            entity.Id = dto.ProductId;
            
            return entity;
        }

        public static CrmProductDto ToDto(this ICrmProduct domain)
        {
            var dto = new CrmProductDto();
            dto.InjectFrom(domain);
            dto.ProductId = domain.Id;

            return dto;
        }
    }
}
