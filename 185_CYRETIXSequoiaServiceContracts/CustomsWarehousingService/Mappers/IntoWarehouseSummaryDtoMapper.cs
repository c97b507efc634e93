/*
 * Converts into-warehouse summaries between DTO and domain entity, copying matching properties
 * with ValueInjecter and linking the DTO's DeclarationId to the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class IntoWarehouseSummaryDtoMapper
    {
        public static IIntoWarehouseSummary ToDomain(this IntoWarehouseSummaryDto intoWarehouseSummaryDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's DeclarationId serves as the identifier passed to the provider when the
            // entity is created.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IIntoWarehouseSummary>(intoWarehouseSummaryDto.DeclarationId);
            entity.InjectFrom(intoWarehouseSummaryDto);
            return entity;
        }

        public static IntoWarehouseSummaryDto ToDto(this IIntoWarehouseSummary intoWarehouseSummary)
        {
            var dto = new IntoWarehouseSummaryDto();
            dto.InjectFrom(intoWarehouseSummary);
            // Assigned after injection, so the summary's Id overrides anything InjectFrom wrote to
            // DeclarationId.
            dto.DeclarationId = intoWarehouseSummary.Id;
            return dto;
        }
    }
}
