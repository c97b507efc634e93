/*
 * Maps associated stock declarations between DTO and domain forms. InjectFrom copies the flat
 * properties first. The nested internal declaration type and the list of additions and deductions
 * then go through their own mappers, because property injection only copies properties whose names
 * and types both match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class AssociatedStockRecordDeclarationDtoMapper
    {
        public static IAssociatedStockDeclaration ToDomain(this AssociatedStockDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockDeclaration>(dto.AssociatedStockDeclarationId);
            entity.InjectFrom(dto);
            if (dto.InternalDeclarationType != null)
            {
                // A null DTO value skips this conversion and leaves whatever the newly created
                // entity already holds.
                entity.InternalDeclarationType = dto.InternalDeclarationType.ToDomain(domainEntitiesProvider);
            }

            if (dto.StockDeclarationAdditionsDeductions != null)
            {
                foreach (var stockDeclarationAdditionsDeductionsDto in dto.StockDeclarationAdditionsDeductions)
                {
                    entity.StockDeclarationAdditionsDeductions.Add(stockDeclarationAdditionsDeductionsDto.ToDomain(domainEntitiesProvider));
                }    
            }
            

            return entity;
        }

        public static AssociatedStockDeclarationDto ToDto(this IAssociatedStockDeclaration domain)
        {
            var dto = new AssociatedStockDeclarationDto();
            dto.InjectFrom(domain);
            dto.AssociatedStockDeclarationId = domain.Id;

            // The null-conditional gives null when the domain object has no internal declaration
            // type.
            dto.InternalDeclarationType = domain.InternalDeclarationType?.ToDto();

            if (domain.StockDeclarationAdditionsDeductions != null)
            {
                foreach (var associatedStockDeclaration in domain.StockDeclarationAdditionsDeductions)
                {
                    // Appends to the collection the new DTO already holds; a null domain list
                    // leaves that collection as constructed.
                    dto.StockDeclarationAdditionsDeductions.Add(associatedStockDeclaration.ToDto());
                }   
            }

            return dto;
        }
    }
}
