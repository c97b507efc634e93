/*
 * Converts the inventory summary DTO to and from its domain entity, using ValueInjecter to copy
 * properties that match by name and type.
 */
namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class QuanebexInventorySummaryDtoMapper
    {
        public static IQuanebexInventorySummary ToDomain(this QuanebexInventorySummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventorySummary>(dto.ErtsInventoryId);

            entity.InjectFrom(dto);
            // Assigned after InjectFrom so that ErtsInventoryId overrides any Id value the
            // injection may have copied.
            entity.Id = dto.ErtsInventoryId;
            return entity;
        }

        public static QuanebexInventorySummaryDto ToDto(this IQuanebexInventorySummary domainObject)
        {
            var dto = new QuanebexInventorySummaryDto();
            // No id is assigned explicitly here, so only same-named, same-typed properties reach
            // the DTO.
            dto.InjectFrom(domainObject);
    
            return dto;
        }
    }
}
