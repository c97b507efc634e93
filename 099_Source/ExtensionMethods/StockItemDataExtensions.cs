/*
 * Converts stored stock item data into the StockRecordItemDto. Matching properties are copied by
 * injection, then the AI statements, documents, removals and owner are mapped, and each lookup id
 * is resolved through the lookup server service. The nested collections start as empty lists and
 * are filled only when the source collection is present, so the DTO carries empty lists rather
 * than null for them. Warehouse authorisation and site short code come from one site lookup, made
 * only when a site id is set.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;
using VatRateLookupDto = CYRETIX.Sequoia.Service.Contracts.LookupService.Dto.VatRateLookupDto;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    public static class StockItemDataExtensions
    {
        /// <summary>
        /// The domain entities provider is only forwarded to the stock removal mapping; every
        /// lookup here goes through the server lookup service.
        /// </summary>
        public static StockRecordItemDto ToDto(this IStockItemData stockItemData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupServerService lookupService)
        {
            var result = new StockRecordItemDto
                         {
                             StockItemAiStatements = new List<StockItemAiStatementDto>(),
                             StockItemDocuments = new List<StockItemDocumentDto>(),
                             StockRemovals = new List<StockRemovalDto>() 
                         };
            // The lists created above are what the loops below append to, so they must exist
            // before any item is added.
            result.InjectFrom(stockItemData);

            if (stockItemData.StockItemAiStatements != null)
            {
                foreach (var stockItemAiStatementData in stockItemData.StockItemAiStatements)
                {
                    result.StockItemAiStatements.Add(MapAiStatement(stockItemAiStatementData));
                }
            }
            
            if (stockItemData.StockItemDocuments != null)
            {
                foreach (var stockItemdocumentData in stockItemData.StockItemDocuments)
                {
                    result.StockItemDocuments.Add(MapDocument(stockItemdocumentData));
                }
            }

            // Each removal is mapped by its own ToDto, with both the provider and the lookup
            // service passed on.
            if (stockItemData.StockRemovals != null)
            {
                foreach (var stockRemovalData in stockItemData.StockRemovals)
                {
                    result.StockRemovals.Add(stockRemovalData.ToDto(domainEntitiesProvider, lookupService));
                }
            }
           

            if (stockItemData.Owner != null)
            {
                result.Owner = stockItemData.Owner.ToDto(lookupService);
            }
                
            // Currency is fetched without a HasValue check, unlike the lookups below, which take
            // nullable ids and return null when an id is absent.
            result.Currency = CurrencyLookupDtoMapper.ToDto(lookupService.GetCurrencyById(stockItemData.CurrencyId));

            // Each helper yields null when its id has no value; otherwise it makes one server call
            // and maps the result to a lookup DTO.
            result.DispatchCountry = GetCountryLookup(stockItemData.DispatchCountryId, lookupService);

            result.OriginCountry = GetCountryLookup(stockItemData.OriginCountryId, lookupService);

            result.PreferenceCode = GetPreferenceCodeLookup(stockItemData.PreferenceCodeId, lookupService);
            
            result.ValuationAdjustmentCode = GetValuationAdjustmentCodeLookup(stockItemData.ValuationAdjustmentCodeId, lookupService);
            
            result.ValuationMethodCode = GetValuationMethodLookup(stockItemData.ValuationMethodCodeId, lookupService);
            
            result.VatRate = GetVatRateLookup(stockItemData.VatRateId, lookupService);

            // One site fetch supplies both fields; when no site id is set they keep what injection
            // left.
            if (stockItemData.WarehouseSiteId.HasValue)
            {
                var warehouseSite = lookupService.GetWarehouseSiteById(stockItemData.WarehouseSiteId.Value);
                result.WarehouseAuthorisation = warehouseSite.WarehouseAuthorisation;
                result.WarehouseSiteShortCode = warehouseSite.ShortCode;
            }

            return result;
        }
        
        private static VatRateLookupDto GetVatRateLookup(Guid? vatRateId, ISequoiaEntityLookupServerService lookupService)
        => vatRateId.HasValue
               ? VatRateLookupDtoMapper.ToDto(lookupService.GetVatRateById(vatRateId.Value))
               : null;

        private static Service.Contracts.LookupService.Dto.ValuationMethodLookupDto GetValuationMethodLookup(Guid? valuationMethodCodeId, ISequoiaEntityLookupServerService lookupService)
        => valuationMethodCodeId.HasValue
               ? ValuationMethodLookupDtoMapper.ToDto(lookupService.GetValuationMethodById(valuationMethodCodeId.Value))
               : null;

        private static Service.Contracts.LookupService.Dto.ValuationAdjustmentCodeLookupDto GetValuationAdjustmentCodeLookup(Guid? valuationAdjustmentCodeId, ISequoiaEntityLookupServerService lookupService)
        => valuationAdjustmentCodeId.HasValue
               ? ValuationAdjustmentCodeLookupDtoMapper.ToDto(lookupService.GetValuationAdjustmentById(valuationAdjustmentCodeId.Value))
               : null;

        private static Service.Contracts.LookupService.Dto.PreferenceCodeLookupDto GetPreferenceCodeLookup(Guid? preferenceCodeId, ISequoiaEntityLookupServerService lookupService)
        => preferenceCodeId.HasValue
               ? PreferenceCodeLookupDtoMapper.ToDto(lookupService.GetPreferenceCodeLookupById(preferenceCodeId.Value))
               : null;

        private static Service.Contracts.LookupService.Dto.CountryLookupDto GetCountryLookup(Guid? countryId,
                                                                             ISequoiaEntityLookupServerService lookupService)
           => countryId.HasValue
                  ? CountryLookupDtoMapper.ToDto(lookupService.GetCountryById(countryId.Value))
                  : null;

        /// <summary>
        /// AI statements need no conversion, so name-and-type injection alone fills the DTO.
        /// </summary>
        private static StockItemAiStatementDto MapAiStatement(IStockItemAiStatementData stockItemAiStatementData)
        {
            var mapTo = new StockItemAiStatementDto();
            mapTo.InjectFrom(stockItemAiStatementData);
            return mapTo;
        }

        /// <summary>
        /// Injection copies the properties that match. Quantity is then set through
        /// Convert.ToDecimal from the source value, but only when the source has one; a null source
        /// quantity leaves the DTO's quantity as injection or its default left it.
        /// </summary>
        private static StockItemDocumentDto MapDocument(IStockItemDocumentData stockItemDocumentData)
        {
            var mapTo = new StockItemDocumentDto();
            mapTo.InjectFrom(stockItemDocumentData);
            if (stockItemDocumentData.Quantity != null)
            {
                mapTo.Quantity = Convert.ToDecimal(stockItemDocumentData.Quantity.Value);
            }
            return mapTo;
        }
    }

}
