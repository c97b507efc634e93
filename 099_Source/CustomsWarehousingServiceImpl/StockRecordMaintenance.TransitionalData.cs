/*
 * Builds stock item records for a stock header from transitional data rows, each naming a
 * declaration item, a worksheet reference and a worksheet row. The header's declaration items are
 * fetched in one call and each distinct worksheet once. Every row is then matched to its
 * declaration item and worksheet and turned into a StockItemData. Values are taken from the
 * transitional row first, then the worksheet row, then the declaration item, with codes resolved
 * to ids through the lookup server service. The entry method returns null when there are no rows,
 * no declaration items or no worksheets, and rows whose worksheet row cannot be found are left
 * out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
  internal partial class StockRecordMaintenance
  {
    #region Internal Methods

    /// <summary>
    /// transitionalData must not be null, since Any() throws on null. Returning null rather than an
    /// empty list signals that nothing could be built.
    /// </summary>
    private IList<IStockItemData> CreateStockItemsFromTransitionalData(IStockHeaderData stockHeader, IList<ITransitionalData> transitionalData, IDeclarationHeader declarationHeader)
    {
      if (!transitionalData.Any())
      {
        Logger.Debug(x => x.Message("No Worksheet data found to create Stock Items"));
        return null;
      }

      // A null result and an empty item list are treated alike in the check below.
      var declarationitems = GetDeclarationItemsForDeclarationHeader(declarationHeader);

      if (declarationitems == null || !declarationitems.Any())
      {
        Logger.Debug("No items available for declaration service");
        return null;
      }
      // Worksheets the service does not return are simply absent from this list, which matters for
      // the matching step.
      var worksheetHeaders = GetWorksheetHeadersFromTransitionalData(transitionalData);
      if (!worksheetHeaders.Any())
      {
        Logger.Debug("No worksheet header information available");
        return null;
      }
      return DoCreateStockItemsFromTransitionalData(stockHeader, transitionalData, declarationHeader, declarationitems, worksheetHeaders);

    }

    /// <summary>
    /// First throws InvalidOperationException when a row's DeclarationItemID matches no item or its
    /// WorksheetReference matches no fetched worksheet, and that ends the whole batch. Worksheet
    /// references are compared case-insensitively under the current culture.
    /// </summary>
    private IList<IStockItemData> DoCreateStockItemsFromTransitionalData(IStockHeaderData stockHeader, IEnumerable<ITransitionalData> transitionalDataList, IDeclarationHeader declarationHeader, IList<IDeclarationItem> declarationitems, IList<IWorksheetHeader> worksheetHeaders)
    {
      IList<IStockItemData> retVal = new List<IStockItemData>();
      foreach (var transitionalData in transitionalDataList)
      {
        var i = transitionalData;
        IDeclarationItem declarationItem = declarationitems.First(x => x.Id == i.DeclarationItemID);
        IWorksheetHeader worksheetHeader = worksheetHeaders.First(x => x.WorksheetReference.Equals(i.WorksheetReference, StringComparison.CurrentCultureIgnoreCase));
        IStockItemData item = BuildStockItemData(stockHeader, transitionalData, worksheetHeader, declarationHeader, declarationItem);
        // A null from BuildStockItemData drops that row, so the result can be shorter than the
        // input.
        if (item != null)
        {
          retVal.Add(item);
        }
      }
      return retVal;
    }

    /// <summary>
    /// Returns null when the worksheet has no rows or the row id is not found, and SingleOrDefault
    /// throws if two rows share that id. stockHeader.Depositor must be set, because its fields are
    /// read for the owner.
    /// </summary>
    private IStockItemData BuildStockItemData(IStockHeaderData stockHeader, ITransitionalData transitionalData, IWorksheetHeader worksheetHeader, IDeclarationHeader declarationHeader, IDeclarationItem declarationItem)
    {
      if (worksheetHeader == null || worksheetHeader.WorksheetRows == null)
      {
        Logger.Warn("Attempting to get a stock item, but no worksheet header information passed in");
        return null;
      }

      var worksheetRow = worksheetHeader.WorksheetRows.SingleOrDefault(x => x.Id == transitionalData.WorksheetRowId);

      if (worksheetRow == null)
      {
        Logger.Warn(x => x.Message("Attempting to get a worksheet row for ID {0}, but no match found.", transitionalData.WorksheetRowId));
        return null;
      }

      // The header's depositor fields are copied into a new party object, so the item's Owner is a
      // separate instance from the header's.
      IStockPartyData depositorData = new StockPartyData
                                        {
                                          CountryId = stockHeader.Depositor.CountryId,
                                          Eori = stockHeader.Depositor.Eori,
                                          Name = stockHeader.Depositor.Name,
                                          ShortCode = stockHeader.Depositor.ShortCode,
                                          Street = stockHeader.Depositor.Street,
                                          City = stockHeader.Depositor.City,
                                          State = stockHeader.Depositor.State,
                                          PostCode = stockHeader.Depositor.PostCode,
                                          AccountId = stockHeader.Depositor.AccountId
                                        };

      DateTime now = DateTime.Now;

      // Quantity and value take the transitional figure, then the worksheet row's, then zero. For
      // example, with transitional Quantity null and worksheet Quantity 12, both
      // QuantityIntoWarehouse and QuantityRemaining become 12. Code fields prefer a non-empty
      // worksheet value over the declaration item, and a missing invoice currency becomes
      // Guid.Empty.
      var stockItemData = new StockItemData()
      {
        StockItemDocuments = GetDocuments(declarationItem),
        StockItemAiStatements = GetAiStatements(declarationItem),
        Owner = depositorData,
        CurrencyId = declarationHeader.InvoiceAmountCurrencyId ?? Guid.Empty,
        DispatchCountryId = string.IsNullOrEmpty(worksheetRow.DispatchCountry) ? declarationItem.DispatchCountryId : LookupCountry(worksheetRow.DispatchCountry),
        OriginCountryId = string.IsNullOrEmpty(worksheetRow.OriginCountry) ? declarationItem.OriginCountryId : LookupCountry(worksheetRow.OriginCountry),
        IntoWarehouseDateTime = stockHeader.IntoWarehouseDateTime,
        QuantityIntoWarehouse = transitionalData.Quantity ?? worksheetRow.Quantity ?? decimal.Zero,
        QuantityRemaining = transitionalData.Quantity ?? worksheetRow.Quantity ?? decimal.Zero,
        ValueIntoWarehouse = transitionalData.TotalValue ?? worksheetRow.TotalValue ?? decimal.Zero,
        ValueRemaining = transitionalData.TotalValue ?? worksheetRow.TotalValue ?? decimal.Zero,
        ProductCode = worksheetRow.ProductCode ?? String.Empty,
        Sku = worksheetRow.Sku,
        SerialNumber = worksheetRow.SerialNumber,
        GoodsDescription = worksheetRow.GoodsDescription,
        PurchaseOrder = worksheetRow.PurchaseOrder,
        InvoiceNumber = worksheetRow.InvoiceNumber,
        UnitPrice = transitionalData.UnitPrice ?? decimal.Zero,
        CommodityCode = string.IsNullOrEmpty(worksheetRow.CommodityCode) ? declarationItem.TaricCommodityCode : worksheetRow.CommodityCode,
        CommodityAdditionalCode = string.IsNullOrEmpty(worksheetRow.CommodityAdditionalCode) ? declarationItem.AdditionalCode : worksheetRow.CommodityAdditionalCode,
        ItemGrossMass = transitionalData.ItemGrossMass ?? declarationItem.GrossMass,
        CustomsProcedureCode = string.IsNullOrEmpty(worksheetRow.CustomsProcedureCode) ? declarationItem.CustomsProcedureCode : worksheetRow.CustomsProcedureCode,
        ItemNetMass = transitionalData.ItemNetMass ?? declarationItem.NetMass,
        QuotaOrderNumber = string.IsNullOrEmpty(worksheetRow.QuotaOrderNumber) ? declarationItem.QuotaOrderNumber : worksheetRow.QuotaOrderNumber,
        ItemThirdQuantity = transitionalData.ItemThirdQuantity ?? declarationItem.ThirdQuantity,
        ValuationAdjustmentPercentage = worksheetRow.ValuationAdjustmentPercentage ?? declarationItem.ValuationAdjustmentPercentage,
        CustomerReference = stockHeader.CustomerReference,
        CreatedBy = m_Credential.UserId,
        CreatedOn = now
      };

      // The remaining masses start equal to the masses brought in, just as the remaining quantity
      // and value do above.
      stockItemData.ItemGrossMassRemaining = stockItemData.ItemGrossMass;
      stockItemData.ItemNetMassRemaining = stockItemData.ItemNetMass;
      stockItemData.WarehouseSiteId = stockHeader.WarehouseSiteId;
      // Left unset when neither source has a preference. A worksheet code is looked up, while the
      // declaration item already carries an id.
      if (!string.IsNullOrEmpty(worksheetRow.PreferenceCode) || declarationItem.PreferenceCodeId != null)
        stockItemData.PreferenceCodeId = !string.IsNullOrEmpty(worksheetRow.PreferenceCode) ? LookupPreference(worksheetRow.PreferenceCode) : declarationItem.PreferenceCodeId;

      // Here both sources hold codes, so the chosen one always goes through LookupValuationMethod;
      // the worksheet value wins when it is present.
      if (!string.IsNullOrEmpty(worksheetRow.ValuationMethodCode) || !string.IsNullOrEmpty(declarationItem.ValuationMethodCode))
        stockItemData.ValuationMethodCodeId = string.IsNullOrEmpty(worksheetRow.ValuationMethodCode) ? LookupValuationMethod(declarationItem.ValuationMethodCode) : LookupValuationMethod(worksheetRow.ValuationMethodCode);

      if (!string.IsNullOrEmpty(worksheetRow.ValuationAdjustmentCode) || !string.IsNullOrEmpty(declarationItem.ValuationAdjustmentCode))
        stockItemData.ValuationAdjustmentCodeId = string.IsNullOrEmpty(worksheetRow.ValuationAdjustmentCode) ? LookupValuationAdjustment(declarationItem.ValuationAdjustmentCode) : LookupValuationAdjustment(worksheetRow.ValuationAdjustmentCode);

      // The worksheet VatRate wins when present; otherwise the rate from the declaration item's
      // first tax line whose type starts with "B00" is looked up. If both are empty, VatRateId
      // stays unset.
      string vatRate = VatRateForB00TaxType(declarationItem);
      if (!string.IsNullOrEmpty(worksheetRow.VatRate) || !string.IsNullOrEmpty(vatRate))
        stockItemData.VatRateId = string.IsNullOrEmpty(worksheetRow.VatRate) ? LookupTaxRate(vatRate) : LookupTaxRate(worksheetRow.VatRate);

      return stockItemData;
    }



    /// <summary>
    /// Returns an empty string when there are no tax lines or none match. When several lines match,
    /// the first in list order is used.
    /// </summary>
    private string VatRateForB00TaxType(IDeclarationItem declarationItem)
    {
      if (declarationItem.TaxLines == null || declarationItem.TaxLines.Count == 0)
        return string.Empty;

      IDeclarationTaxLine b00TaxLine = declarationItem.TaxLines.FirstOrDefault(x => x.TaxType.StartsWith("B00"));
      if (b00TaxLine == null)
        return string.Empty;

      return b00TaxLine.TaxRate;

    }

    /// <summary>
    /// Makes one stock document per declaration document, copied field by field;
    /// declarationItem.Documents must not be null for the foreach.
    /// </summary>
    private IList<IStockItemDocumentData> GetDocuments(IDeclarationItem declarationItem)
    {
      IList<IStockItemDocumentData> retVal = new List<IStockItemDocumentData>();
      foreach (IDeclarationDocument declarationDocument in declarationItem.Documents)
      {
        IStockItemDocumentData stockDocument = new StockItemDocumentData()
                                                 {
                                                   DocumentCode = declarationDocument.Code,
                                                   DocumentReference = declarationDocument.Reference,
                                                   DocumentStatus = declarationDocument.Status,
                                                   Part = declarationDocument.Part,
                                                   Quantity = declarationDocument.Quantity,
                                                   Reason = declarationDocument.Reason
                                                 };
        retVal.Add(stockDocument);

      }
      return retVal;
    }

    /// <summary>
    /// Makes the same one-to-one copy for AiStatements, which must also be non-null.
    /// </summary>
    private IList<IStockItemAiStatementData> GetAiStatements(IDeclarationItem declarationItem)
    {
      IList<IStockItemAiStatementData> retVal = new List<IStockItemAiStatementData>();

      foreach (IDeclarationAiStatement declarationAiStatement in declarationItem.AiStatements)
      {
        retVal.Add(new StockItemAiStatementData()
                     {
                       AiStatementCode = declarationAiStatement.Code,
                       AiStatementText = declarationAiStatement.Text
                     });
      }
      return retVal;
    }


    /// <summary>
    /// All of the header's items are requested in one call with subordinate records, and each DTO
    /// is mapped to the domain type. A null response or a null item list gives null.
    /// </summary>
    private IList<IDeclarationItem> GetDeclarationItemsForDeclarationHeader(IDeclarationHeader declarationHeader)
    {
      Logger.Debug("Getting declaration items for declaration header");
      var result = m_DeclarationServiceClient.GetDeclarationItemInformation(new GetDeclarationItemInformationRequest
      {
        DeclarationItemIds = declarationHeader.DeclarationItemIds,
        RetrieveSubordinateRecords = true
      });

      if (result == null || result.DeclarationItems == null)
      {
        Logger.Debug("No data returned from declaration service");
        return null;
      }

      return result.DeclarationItems.Select(x => DeclarationItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
    }

    /// <summary>
    /// Distinct here is case-sensitive, so references that differ only in case are fetched
    /// separately, while the later matching ignores case.
    /// </summary>
    private IList<IWorksheetHeader> GetWorksheetHeadersFromTransitionalData(IEnumerable<ITransitionalData> transitionalDataList)
    {
      List<string> worksheetRefs = transitionalDataList.Select(x => x.WorksheetReference).Distinct().ToList();
      IList<IWorksheetHeader> retVal = new List<IWorksheetHeader>();
      foreach (string worksheetRef in worksheetRefs)
      {
        GetWorksheetResponse result = m_WorksheetServiceClient.GetWorksheet(new GetWorksheetRequest { WorksheetReference = worksheetRef });
        if (result != null && result.WorksheetHeader != null)
        {
          retVal.Add(WorksheetHeaderDtoMapper.ToDomain(result.WorksheetHeader, m_DomainEntitiesProvider));
        }
      }
      return retVal;
    }


    /// <summary>
    /// Resolves an ISO country code to its lookup id and logs the code the service returned.
    /// </summary>
    private Guid LookupCountry(string isoCode)
    {
      ICountryLookup country = m_LookupServerService.GetCountryByIsoCode(isoCode);
      Logger.Debug(x => x.Message("Return country code: {0}", country.IsoCode));
      return country.Id;
    }

    /// <summary>
    /// Resolves a preference code to its lookup id.
    /// </summary>
    private Guid LookupPreference(string preferenceCode)
    {
      Logger.Debug(x => x.Message("Looking up Preference for Code: {0}", preferenceCode));
      IPreferenceCodeLookup preferenceCodeLookup = m_LookupServerService.GetPreferenceCodeLookupByCode(preferenceCode);
      return preferenceCodeLookup.Id;
    }


    /// <summary>
    /// Resolves a VAT rate code to its lookup id.
    /// </summary>
    private Guid LookupTaxRate(string code)
    {
      Logger.Debug(x => x.Message("Looking for VAT Rate [{0}]", code));
      IVatRateLookup taxRateLookup = m_LookupServerService.GetVatRateByCode(code);
      return taxRateLookup.Id;
    }



    #endregion
  }
}
