/*
 * Converts stock declaration addition and deduction entries between DTO and domain entity.
 * AssociatedStockRecordDeclarationDtoMapper calls these extensions for each entry in a
 * declaration's list. Matching properties are copied with ValueInjecter, and the identifier moves
 * between StockDeclarationAdditionsDeductionsId and Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockDeclarationAdditionsDeductions
    {
        public static IStockDeclarationAdditionsDeductions ToDomain(this StockDeclarationAdditionsDeductionsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IStockDeclarationAdditionsDeductions>(dto.StockDeclarationAdditionsDeductionsId);
            entity.InjectFrom(dto);
            return entity;
        }

        public static StockDeclarationAdditionsDeductionsDto ToDto(this IStockDeclarationAdditionsDeductions domain)
        {
            var dto = new StockDeclarationAdditionsDeductionsDto();
            dto.InjectFrom(domain);
            // Set after injection because the two identifier properties have different names.
            dto.StockDeclarationAdditionsDeductionsId = domain.Id;
            return dto;
        }
    }
}
