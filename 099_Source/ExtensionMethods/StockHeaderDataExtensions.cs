/*
 * Builds the StockRecordDto for a stock header by copying matching properties and mapping the
 * depositor, owner and declaration when present. Each stock item is then converted together with
 * its associated item. Stored associated data is turned into a domain entity and then a DTO; when
 * there is none, an associated item is synthesised from the codes of the item DTO's resolved
 * lookups. Associated declaration data and its additions and deductions are also converted into
 * domain entities created through the domain entities provider.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;
using UnLocationLookupDto = CYRETIX.Sequoia.Service.Contracts.LookupService.Dto.UnLocationLookupDto;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal static class StockHeaderDataExtensions
    {
        internal static StockRecordDto ToDto(this IStockHeaderData stockHeaderData,
                                             IDomainEntitiesProvider domainEntitiesProvider,
                                             ISequoiaEntityLookupServerService lookupServerService,
                                             ISequoiaEntityLookupService lookupService)
        {
           // StockItems starts as an empty list so items can be appended in the loop below, and
           // the result carries an empty list when the header has no items.
           var result = new StockRecordDto
                        {
                            StockItems = new List<StockRecordItemDto>()
                        };

            result.InjectFrom(stockHeaderData);

            if (stockHeaderData.Depositor != null)
            {
                result.Depositor = stockHeaderData.Depositor.ToDto(lookupServerService);
            }
            if (stockHeaderData.Owner != null)
            {
                result.Owner = stockHeaderData.Owner.ToDto(lookupServerService);
            }

            if (stockHeaderData.StockDeclaration != null)
            {
                result.StockDeclaration = stockHeaderData.StockDeclaration.ToDto(lookupServerService, lookupService);
            }

            // Each item is converted first so that, when no associated item is stored, the
            // fallback can read the item DTO's already resolved lookups.
            foreach (var stockItemData in stockHeaderData.StockItems)
            {
                var stockItemDto = stockItemData.ToDto(domainEntitiesProvider, lookupServerService);
                stockItemDto.AssociatedStockItemDto = stockItemData.AssociatedStockItem != null
                                                          ? AssociatedStockItemDtoMapper.ToDto(stockItemData.AssociatedStockItem.ToDomain(domainEntitiesProvider))
                                                          : AssociatedStockItemDtoMapper.ToDto(CreateAssociatedStockItemFromStockRecord(stockItemDto, domainEntitiesProvider));
                result.StockItems.Add(stockItemDto);
            }
            // Warehouse authorisation and site are looked up by id without any condition, which
            // costs one server call each per header.
            result.WarehouseAuthorisation = WarehouseAuthorisationLookupDtoMapper.ToDto(lookupServerService.GetWarehouseAuthorisationById(stockHeaderData.WarehouseAuthorisationId));
            result.WarehouseSite = WarehouseSiteLookupDtoMapper.ToDto(lookupServerService.GetWarehouseSiteById(stockHeaderData.WarehouseSiteId));

            return result;
        }

        internal static IAssociatedStockDeclaration ToDomain(this IAssociatedStockDeclarationData data,
                                                         IDomainEntitiesProvider domainEntitiesProvider,
                                                         ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            // The entity is created with the associated declaration's id. The internal declaration
            // type is resolved before injection and is the only property here that is set by a
            // lookup.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockDeclaration>(data.AssociatedStockDeclarationId);
            if (data.InternalDeclarationTypeId != null)
            {
                result.InternalDeclarationType = sequoiaEntityLookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>
                                                                           ("Id = '{0}'", data.InternalDeclarationTypeId.Value);
            }
            result.InjectFrom(data);
            if (data.AdditionsDeductions != null)
            {
                foreach (var asdData in data.AdditionsDeductions)
                {
                    // Because of the ?., additions and deductions are skipped without error when
                    // the created entity has no collection to receive them.
                    result.StockDeclarationAdditionsDeductions?.Add(asdData.ToDomain(domainEntitiesProvider));
                }
            }

            return result;
        }

        internal static IStockDeclarationAdditionsDeductions ToDomain(this IStockDeclarationAdditionsDeductionsData data,
                                                                      IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The new entity is created with the data's AssociatedStockDeclarationId, and only
            // Code, Amount, Currency and Order are copied onto it.
            var mapTo = domainEntitiesProvider.CreateSequoiaEntity<IStockDeclarationAdditionsDeductions>(data.AssociatedStockDeclarationId);
            mapTo.Code = data.Code;
            mapTo.Amount = data.Amount;
            mapTo.Currency = data.Currency;
            mapTo.Order = data.Order;
            return mapTo;
        }

        /// <summary>
        /// Fills only the item id and the codes taken from the item DTO's lookups; any lookup left
        /// null on the DTO gives a null code.
        /// </summary>
        private static IAssociatedStockItem CreateAssociatedStockItemFromStockRecord(StockRecordItemDto recordItemDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var associatedStockItem = domainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockItem>();
            associatedStockItem.StockRecordItemId = recordItemDto.StockItemId;
            associatedStockItem.OriginCountry = recordItemDto.OriginCountry?.IsoCode;
            associatedStockItem.Currency = recordItemDto.Currency?.Code;
            associatedStockItem.DispatchCountry = recordItemDto.DispatchCountry?.IsoCode;
            associatedStockItem.PreferenceCode = recordItemDto.PreferenceCode?.Code;
            associatedStockItem.ValuationAdjustmentCode = recordItemDto.ValuationAdjustmentCode?.Code;
            associatedStockItem.ValuationMethod = recordItemDto.ValuationMethodCode?.Code;
            associatedStockItem.VatRate = recordItemDto.VatRate?.Code;
            return associatedStockItem;
        }
    }
}
