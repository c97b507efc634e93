/*
 * Converts a stock record, the header that owns stock items, a depositor, an owner and a
 * declaration, between its transfer object and its domain entity. Conversion to the domain also
 * links each child back to the header through Parent, so the entity graph can be navigated upward.
 * Conversion to the DTO copies the children without any back-links.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockRecordDtoMapper
    {
        public static IStockRecord ToDomain(this StockRecordDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The header's key in the DTO is StockHeaderId. It is passed to the provider here and
            // copied into Id once all children are attached.
            var stockHeader = domainEntitiesProvider.CreateSequoiaEntity<IStockRecord>(dto.StockHeaderId);

            stockHeader.InjectFrom(dto);
            if (dto.WarehouseAuthorisation != null)
                stockHeader.WarehouseAuthorisationLookup = dto.WarehouseAuthorisation.ToDomain(domainEntitiesProvider);
            if (dto.WarehouseSite != null)
                stockHeader.WarehouseSiteLookup = dto.WarehouseSite.ToDomain(domainEntitiesProvider);


            // Items are appended to the collection the created entity already exposes, so this
            // assumes that collection is not null. Two DTO items produce two entries, each with
            // Parent set to this header.
            if (dto.StockItems != null)
            {
                foreach (var item in dto.StockItems)
                {
                    var stockItem = item.ToDomain(domainEntitiesProvider);
                    stockItem.Parent = stockHeader;
                    stockHeader.StockItems.Add(stockItem);
                }
            }
            // Depositor, owner and declaration each get Parent set right after conversion. That
            // assignment only works because the member has just been given a non-null value.
            if (dto.Depositor != null)
            {
                stockHeader.Depositor = dto.Depositor.ToDomain(domainEntitiesProvider);
                stockHeader.Depositor.Parent = stockHeader;
            }
            if (dto.Owner != null)
            {
                stockHeader.Owner = dto.Owner.ToDomain(domainEntitiesProvider);
                stockHeader.Owner.Parent = stockHeader;
            }
            if (dto.StockDeclaration != null)
            {
                stockHeader.StockDeclaration = dto.StockDeclaration.ToDomain(domainEntitiesProvider);
                stockHeader.StockDeclaration.Parent = stockHeader;
            }
            stockHeader.Id = dto.StockHeaderId;
            return stockHeader;
        }

        /// <summary>
        /// Fills the DTO's own StockItems collection item by item rather than assigning a new list;
        /// the warehouse lookups are added last.
        /// </summary>
        public static StockRecordDto ToDto(this IStockRecord domain)
        {
            var stockHeaderDto = new StockRecordDto();

            stockHeaderDto.InjectFrom(domain);
            stockHeaderDto.StockHeaderId = domain.Id;
            // Unlike the other members, items are iterated without a null check, so the entity's
            // StockItems must be non-null when this is called.
            foreach (var item in domain.StockItems)
            {
                var stockItemDto = item.ToDto();
                stockHeaderDto.StockItems.Add(stockItemDto);
            }
            if (domain.Depositor != null)
                stockHeaderDto.Depositor = domain.Depositor.ToDto();
            if (domain.Owner != null)
                stockHeaderDto.Owner = domain.Owner.ToDto();
            if (domain.StockDeclaration != null)
                stockHeaderDto.StockDeclaration = domain.StockDeclaration.ToDto();
            if (domain.WarehouseAuthorisationLookup != null)
                stockHeaderDto.WarehouseAuthorisation = domain.WarehouseAuthorisationLookup.ToDto();
            if (domain.WarehouseSiteLookup != null)
                stockHeaderDto.WarehouseSite = domain.WarehouseSiteLookup.ToDto();
            return stockHeaderDto;
        }
    }
}
