/*
 * Turns a stock item data record into a StockRecordItemDto. MapStockItem first copies matching
 * flat properties with ValueInjecter. It then rebuilds the document and AI statement lists element
 * by element and sets the stock number from the header reference. Finally it resolves each id
 * (warehouse site, currency, dispatch and origin country, preference code, valuation method and
 * adjustment, VAT rate, owner country) through the injected lookup service into lookup DTOs. Each
 * lookup helper leaves its DTO property as the flat copy left it when the id is absent or the
 * lookup returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal class StockItemMapper
    {
        /// <summary>
        /// Lookup service shared by every Map helper to turn ids into lookup objects; it is set
        /// once in the constructor.
        /// </summary>
        private readonly ISequoiaEntityLookupServerService m_LookupService;

        public StockItemMapper(ISequoiaEntityLookupServerService lookupService)
        {
            m_LookupService = lookupService;
        }

        [Obsolete("Use StockRecordItemMapper ToDomain instead")]
        internal StockRecordItemDto MapStockItem(IStockItemData data)
        {
            // A null record yields null rather than an empty DTO.
            if (data == null)
                return null;

            var dto = new StockRecordItemDto();

            // Copy non-hierarchical properties
            dto.InjectFrom(data);

            // Child collections are built item by item, each element getting its own name-matching
            // copy, because their element types differ between data and DTO.
            MapItemDocuments(dto, data);
            MapItemAiStatements(dto, data);

            // hierarchical properties - we don't use ValueInjecter because we cant guarantee consistent
            // data types

            dto.StockNumber = data.StockHeaderReference;
            // The helpers from here on run after InjectFrom, so any property they set replaces
            // what the flat copy put there.
            MapItemOwner(dto, data);

            MapWarehouseAuthorisation(dto, data);
            MapCurrency(dto, data);
            MapDispatchCountry(dto, data);
            MapOriginCountry(dto, data);
            MapPreferenceCode(dto, data);
            MapValuationMethod(dto, data);
            MapValuationAdjustment(dto, data);
            MapVatRate(dto, data);

            return dto;
        }

        /// <summary>
        /// Both WarehouseSiteShortCode and WarehouseAuthorisation come from one site lookup; a
        /// missing site id or an unknown site leaves both untouched.
        /// </summary>
        private void MapWarehouseAuthorisation(StockRecordItemDto dto, IStockItemData data)
        {
            if (!data.WarehouseSiteId.HasValue)
                return;

            IWarehouseSiteLookup warehouseSiteLookup = m_LookupService.GetWarehouseSiteById(data.WarehouseSiteId.Value);

            if (warehouseSiteLookup == null)
                return;

            dto.WarehouseSiteShortCode = warehouseSiteLookup.ShortCode;
            dto.WarehouseAuthorisation = warehouseSiteLookup.WarehouseAuthorisation;

        }

        /// <summary>
        /// Same pattern as the other lookup helpers: no id or no match means VatRate is not set.
        /// </summary>
        private void MapVatRate(StockRecordItemDto dto, IStockItemData data)
        {
            if (!data.VatRateId.HasValue)
                return;

            IVatRateLookup vatRate = m_LookupService.GetVatRateById(data.VatRateId.Value);

            if (vatRate != null)
                dto.VatRate = vatRate.ToDto();
        }

        private void MapValuationAdjustment(StockRecordItemDto dto, IStockItemData data)
        {
            if (!data.ValuationAdjustmentCodeId.HasValue)
                return;

            IValuationAdjustmentCodeLookup valuationAdjustment =
                m_LookupService.GetValuationAdjustmentById(data.ValuationAdjustmentCodeId.Value);

            if (valuationAdjustment != null)
                dto.ValuationAdjustmentCode = valuationAdjustment.ToDto();                
        }

        private void MapValuationMethod(StockRecordItemDto dto, IStockItemData data)
        {
            if (!data.ValuationMethodCodeId.HasValue)
                return;

            IValuationMethodLookup valuationMethod =
                m_LookupService.GetValuationMethodById(data.ValuationMethodCodeId.Value);

            if (valuationMethod != null)
                dto.ValuationMethodCode = valuationMethod.ToDto();   
        }

        private void MapPreferenceCode(StockRecordItemDto dto, IStockItemData data)
        {
            if (!data.PreferenceCodeId.HasValue)
                return;

            IPreferenceCodeLookup prefCode = m_LookupService.GetPreferenceCodeLookupById(data.PreferenceCodeId.Value);

            if (prefCode != null)
                dto.PreferenceCode = prefCode.ToDto();
        }

        private void MapOriginCountry(StockRecordItemDto dto, IStockItemData data)
        {
            if (!data.OriginCountryId.HasValue)
                return;

            ICountryLookup countryLookup = m_LookupService.GetCountryById(data.OriginCountryId.Value);

            if (countryLookup != null)
                dto.OriginCountry = countryLookup.ToDto();

        }

        private void MapDispatchCountry(StockRecordItemDto dto, IStockItemData data)
        {
            if (!data.DispatchCountryId.HasValue)
                return;

            ICountryLookup countryLookup = m_LookupService.GetCountryById(data.DispatchCountryId.Value);

            if (countryLookup != null)
                dto.DispatchCountry = countryLookup.ToDto();

        }

        /// <summary>
        /// CurrencyId is tested against Guid.Empty rather than with HasValue; in that case no
        /// lookup is made and Currency is left as copied.
        /// </summary>
        private void MapCurrency(StockRecordItemDto dto, IStockItemData data)
        {
            if (data.CurrencyId == Guid.Empty)
                return;

            ICurrencyLookup currencyLookup = m_LookupService.GetCurrencyById(data.CurrencyId);

            if (currencyLookup != null)
                dto.Currency = currencyLookup.ToDto();
        }

        /// <summary>
        /// A null or empty source leaves dto.StockItemAiStatements unset rather than assigning an
        /// empty list.
        /// </summary>
        private void MapItemAiStatements(StockRecordItemDto dto, IStockItemData data)
        {
            if (data.StockItemAiStatements == null || !data.StockItemAiStatements.Any())
                return;

            dto.StockItemAiStatements = new List<StockItemAiStatementDto>();

            foreach (IStockItemAiStatementData stockItemAiStatementData in data.StockItemAiStatements)
            {
                var aiDto = new StockItemAiStatementDto();
                aiDto.InjectFrom(stockItemAiStatementData);
                
                dto.StockItemAiStatements.Add(aiDto);
            }
        }

        /// <summary>
        /// As with AI statements, a null or empty document list leaves dto.StockItemDocuments
        /// unset.
        /// </summary>
        private void MapItemDocuments(StockRecordItemDto dto, IStockItemData data)
        {
            if (data.StockItemDocuments == null)
                return;

            if (!data.StockItemDocuments.Any())
                return;

            dto.StockItemDocuments = new List<StockItemDocumentDto>();

            foreach (IStockItemDocumentData stockItemDocumentData in data.StockItemDocuments)
            {
                var documentDto = new StockItemDocumentDto();
                documentDto.InjectFrom(stockItemDocumentData);

                // Quantity is set explicitly through Convert.ToDecimal after the name-matching
                // copy, so the DTO always gets a decimal built from the source quantity.
                documentDto.Quantity = Convert.ToDecimal(stockItemDocumentData.Quantity);

                dto.StockItemDocuments.Add(documentDto);
            }
        }

        /// <summary>
        /// With no owner, dto.Owner stays unset; otherwise a new StockPartyDto gets the owner's
        /// matching properties plus its resolved country.
        /// </summary>
        private void MapItemOwner(StockRecordItemDto dto, IStockItemData data)
        {
            if (data.Owner == null)
                return;

            dto.Owner = new StockPartyDto();

            dto.Owner.InjectFrom(data.Owner);

            // The owner's CountryId goes straight to the lookup with no HasValue or empty check,
            // unlike the item's own country ids.
            ICountryLookup countryLookup = m_LookupService.GetCountryById(data.Owner.CountryId);

            if (countryLookup != null)
                dto.Owner.Country = countryLookup.ToDto();

        }



    }
}
