/*
 * Copies a parsed worksheet message onto a header domain entity supplied by the caller, field by
 * field, and appends one new row entity per worksheet row to the header's WorksheetRows. The
 * worksheet type enum becomes one of two resource strings, and that string then decides whether
 * every row is read as an import row or an export row. Optional numeric values are copied,
 * converted to decimal, only when their Specified flag is set, so absent values leave the target
 * untouched. Nested collections such as packages, documents, taxlines and customer-defined values
 * go through Map helpers that write straight onto the row entity.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Api;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common.Properties;

namespace CYRETIX.Sequoia.Service.Common.Worksheet
{
  public class CdsWorksheetMapper : CdsWorksheetMapperBase
  {
    /// <summary>
    /// Creates every row entity. The same provider and the lookup service are also handed to the
    /// base class.
    /// </summary>
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly ISequoiaEntityLookupService m_LookupService;

    public CdsWorksheetMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
    {
      m_LookupService = lookupService;
      m_DomainEntitiesProvider = domainEntitiesProvider;
    }

    /// <summary>
    /// Mutates and returns the same header instance. WorksheetRows must already be a non-null
    /// collection. Rows are appended, not replaced, so mapping twice onto one header doubles its
    /// rows.
    /// </summary>
    public ICdsWorksheetHeader MapCdsWorksheet(cdsWorksheet cdsWorksheet, ICdsWorksheetHeader cdsWorksheetHeaderDomain)
    {
      cdsWorksheetHeaderDomain.WorksheetReference = cdsWorksheet.worksheetReference;
      cdsWorksheetHeaderDomain.InvoiceNumber = cdsWorksheet.invoiceNumber;
      cdsWorksheetHeaderDomain.PurchaseOrderNumber = cdsWorksheet.purchaseOrderNumber;
      // A Specified flag marks whether the optional element was present. Without this check, an
      // absent date would overwrite ShipmentDate with the default DateTime.
      if (cdsWorksheet.shipmentDateSpecified)
      {
        cdsWorksheetHeaderDomain.ShipmentDate = cdsWorksheet.shipmentDate;
      }
      cdsWorksheetHeaderDomain.ShipmentMaster = cdsWorksheet.shipmentMaster;
      cdsWorksheetHeaderDomain.ShipmentHouse = cdsWorksheet.shipmentHouse;
      cdsWorksheetHeaderDomain.TransportIdentity = cdsWorksheet.transportIdentity;
      cdsWorksheetHeaderDomain.DeliveryTerms = cdsWorksheet.deliveryTerms;
      MapDeliveryTermsLocation(cdsWorksheet.deliveryTermsLocation, cdsWorksheetHeaderDomain);
      cdsWorksheetHeaderDomain.Warehouse = cdsWorksheet.warehouse;
      cdsWorksheetHeaderDomain.WarehouseSiteShortCode = cdsWorksheet.warehouseSiteShortCode;
      // This must run before MapWorkSheetRows, which reads WorksheetType back to choose the row
      // kind.
      cdsWorksheetHeaderDomain.WorksheetType = SetWorksheetType(cdsWorksheet.worksheetType);

      var worksheetSupplierDetails = cdsWorksheet.supplier;
      // The supplier is mapped only when it exists and its Item is non-empty. Otherwise Supplier
      // keeps whatever value the header already had.
      if (worksheetSupplierDetails != null && !string.IsNullOrEmpty(worksheetSupplierDetails.Item))
      {
        cdsWorksheetHeaderDomain.Supplier = MapSupplier(worksheetSupplierDetails);
      }

      cdsWorksheetHeaderDomain.IgnoreProductCatalogue = cdsWorksheet.ignoreProductCatalogue;
      // Supplying a header-level net mass also raises ApportionNetMassByValue. The flag is never
      // cleared here, so when the mass is absent the flag keeps its prior value. Gross mass
      // follows the same pattern.
      if (cdsWorksheet.netMassSpecified)
      {
        cdsWorksheetHeaderDomain.NetMass = Convert.ToDecimal(cdsWorksheet.netMass);
        cdsWorksheetHeaderDomain.ApportionNetMassByValue = true;
      }
      if (cdsWorksheet.grossMassSpecified)
      {
        cdsWorksheetHeaderDomain.GrossMass = Convert.ToDecimal(cdsWorksheet.grossMass);
        cdsWorksheetHeaderDomain.ApportionGrossMassByValue = true;
      }

      // Items must be a non-null List<object> at runtime. Any other collection type fails this
      // cast, and a null list makes the foreach in MapWorkSheetRows throw.
      MapWorkSheetRows((List<object>)cdsWorksheet.Items, cdsWorksheetHeaderDomain);

      return cdsWorksheetHeaderDomain;
    }

    private string SetWorksheetType(cdsWorksheetWorksheetType worksheetType)
    {
      // Only Import yields the import string; every other enum value falls through to the export
      // string.
      return worksheetType == cdsWorksheetWorksheetType.Import ? Resources.CdsWorksheetImportType : Resources.CdsWorksheetExportType;
    }

    private void MapWorkSheetRows( List<object> cdsWorksheetRows, ICdsWorksheetHeader cdsWorksheetHeaderDomain)
    {
      // This comparison holds because SetWorksheetType assigned exactly one of the two resource
      // strings.
      var isImport = cdsWorksheetHeaderDomain.WorksheetType == Resources.CdsWorksheetImportType;

      if (isImport)
      {
        // The typed foreach casts each object. A single export row inside an import worksheet
        // throws InvalidCastException, so all rows must match the worksheet type.
        foreach (cdsWorksheetImportRow cdsWorksheetRow in cdsWorksheetRows)
        {
          cdsWorksheetHeaderDomain.WorksheetRows.Add(MapImportRow(cdsWorksheetRow));
        }
      }
      else
      {
        foreach (cdsWorksheetExportRow cdsWorksheetRow in cdsWorksheetRows)
        {
          cdsWorksheetHeaderDomain.WorksheetRows.Add(MapExportRow(cdsWorksheetRow));
        }
      }
    }

    /// <summary>
    /// Builds a fresh row entity for one import row, copies its scalars and passes the row to
    /// helpers that fill its collections.
    /// </summary>
    private ICdsWorksheetRow MapImportRow(cdsWorksheetImportRow cdsWorksheetImportRow)
    {
      var cdsImportRow = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetRow>();

      int lineNumber;

      // For example, "10" sets LineNumber to 10. "A1", an empty string or null fail TryParse and
      // leave LineNumber at the entity's default.
      if (int.TryParse(cdsWorksheetImportRow.lineNumber, out lineNumber))
      {
        cdsImportRow.LineNumber = lineNumber;
      }

      cdsImportRow.OrderNumber = cdsWorksheetImportRow.orderNumber;
      cdsImportRow.ProductCode = cdsWorksheetImportRow.productCode;
      cdsImportRow.Sku = cdsWorksheetImportRow.sku;
      cdsImportRow.SerialNumber = cdsWorksheetImportRow.serialNumber;
      cdsImportRow.PurchaseOrder = cdsWorksheetImportRow.purchaseOrder;
      cdsImportRow.InvoiceNumber = cdsWorksheetImportRow.invoiceNumber;
      cdsImportRow.CommodityCode = cdsWorksheetImportRow.commodityCode;
      MapCommodityAdditionalCodes(cdsWorksheetImportRow.additionalCommodityCodes, cdsImportRow);

      cdsImportRow.ProcedureCode = cdsWorksheetImportRow.procedureCode;
      MapProcedureCodes(cdsWorksheetImportRow.additionalProcedureCodes, cdsImportRow);

      cdsImportRow.GoodsDescription = cdsWorksheetImportRow.goodsDescription;

      cdsImportRow.CusCode = cdsWorksheetImportRow.cusCode;

      // ItemElementName records which element of the origin choice was present. Its Item goes to
      // OriginCountry or to CountryPreferentialOrigin, never both. A null origin throws here.
      if (cdsWorksheetImportRow.origin.ItemElementName == CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.CountryChoiceType.worksheetCountryOfOrigin)
      {
        cdsImportRow.OriginCountry = cdsWorksheetImportRow.origin.Item;
      }
      else
      {
        cdsImportRow.CountryPreferentialOrigin = cdsWorksheetImportRow.origin.Item;
      }
      
      cdsImportRow.Preference = cdsWorksheetImportRow.preference;
      cdsImportRow.Quota = cdsWorksheetImportRow.quota;
      if (cdsWorksheetImportRow.quantitySpecified)
      {
        cdsImportRow.Quantity = Convert.ToDecimal(cdsWorksheetImportRow.quantity);
      }

      cdsImportRow.Currency = cdsWorksheetImportRow.currency;

      if (cdsWorksheetImportRow.unitPriceSpecified)
      {
        cdsImportRow.UnitPrice = Convert.ToDecimal(cdsWorksheetImportRow.unitPrice);
      }

      if (cdsWorksheetImportRow.totalValueSpecified)
      {
        cdsImportRow.TotalValue = Convert.ToDecimal(cdsWorksheetImportRow.totalValue);
      }
      if (cdsWorksheetImportRow.statisticalValueSpecified)
      {
        cdsImportRow.StatisticalValue = Convert.ToDecimal(cdsWorksheetImportRow.statisticalValue);
      }
      if (cdsWorksheetImportRow.netMassSpecified)
      {
        cdsImportRow.NetMass = Convert.ToDecimal(cdsWorksheetImportRow.netMass);
      }
      if (cdsWorksheetImportRow.grossMassSpecified)
      {
        cdsImportRow.GrossMass = Convert.ToDecimal(cdsWorksheetImportRow.grossMass);
      }
      cdsImportRow.ValuationMethod = cdsWorksheetImportRow.valuationMethod;
      cdsImportRow.ValuationIndicators = cdsWorksheetImportRow.valuationIndicators;
      cdsImportRow.DestinationCountry = cdsWorksheetImportRow.destinationCountry;
      cdsImportRow.DispatchCountry = cdsWorksheetImportRow.dispatchCountry;
      cdsImportRow.NatureOfTransaction = cdsWorksheetImportRow.natureOfTransaction;
      // Import rows carry exporter, seller and buyer parties. Export rows carry consignee and
      // consignor instead.
      cdsImportRow.Exporter = MapParty(cdsWorksheetImportRow.exporter);
      cdsImportRow.Seller = MapParty(cdsWorksheetImportRow.seller);
      cdsImportRow.Buyer = MapParty(cdsWorksheetImportRow.buyer);

      // Only import rows get taxlines and additions and deductions.
      MapTaxlines(cdsWorksheetImportRow.taxlines, cdsImportRow);
      MapPackages(cdsWorksheetImportRow.packages, cdsImportRow);
      MapPreviousDocuments(cdsWorksheetImportRow.previousDocuments, cdsImportRow);
      MapItemDocumentCertificates(cdsWorksheetImportRow.documentsAndCertificates, cdsImportRow);
      MapAdditionsAndDeductions(cdsWorksheetImportRow.additionsAndDeductions, cdsImportRow);
      MapAdditionalInformation(cdsWorksheetImportRow.aiStatements, cdsImportRow);
      MapImportCustomerDefinedInformation(cdsWorksheetImportRow.customerDefinedValues, cdsImportRow);
      MapFiscalReference(cdsWorksheetImportRow.fiscalReferences, cdsImportRow);
      MapSupplyChainActor(cdsWorksheetImportRow.supplyChainActors, cdsImportRow);
      // Containers are assigned from a returned value, unlike the other collections, which the
      // helpers add to the row themselves.
      cdsImportRow.Containers = MapContainers(cdsWorksheetImportRow.containers);

      return cdsImportRow;
    }

    /// <summary>
    /// Mirrors MapImportRow for export rows. OriginCountry is a plain field here, not a choice, and
    /// there are no preference, quota, valuation, taxline or addition and deduction fields.
    /// </summary>
    private ICdsWorksheetRow MapExportRow(cdsWorksheetExportRow cdsWorksheetExportRow)
    {
      var cdsExportRow = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetRow>();

      int lineNumber;

      // Same parsing rule as for import rows: non-numeric or missing line numbers leave LineNumber
      // at its default.
      if (int.TryParse(cdsWorksheetExportRow.lineNumber, out lineNumber))
      {
        cdsExportRow.LineNumber = lineNumber;
      }

      cdsExportRow.OrderNumber = cdsWorksheetExportRow.orderNumber;
      cdsExportRow.ProductCode = cdsWorksheetExportRow.productCode;
      cdsExportRow.Sku = cdsWorksheetExportRow.sku;
      cdsExportRow.SerialNumber = cdsWorksheetExportRow.serialNumber;
      cdsExportRow.PurchaseOrder = cdsWorksheetExportRow.purchaseOrder;
      cdsExportRow.InvoiceNumber = cdsWorksheetExportRow.invoiceNumber;
      cdsExportRow.CommodityCode = cdsWorksheetExportRow.commodityCode;
      cdsExportRow.CusCode = cdsWorksheetExportRow.cusCode;
      cdsExportRow.OriginCountry = cdsWorksheetExportRow.originCountry;

      MapCommodityAdditionalCodes(cdsWorksheetExportRow.additionalCommodityCodes, cdsExportRow);

      cdsExportRow.ProcedureCode = cdsWorksheetExportRow.procedureCode;
      MapProcedureCodes(cdsWorksheetExportRow.additionalProcedureCodes, cdsExportRow);

      cdsExportRow.GoodsDescription = cdsWorksheetExportRow.goodsDescription;
      // Each optional numeric value is converted only when present, as for import rows.
      if (cdsWorksheetExportRow.quantitySpecified)
      {
        cdsExportRow.Quantity = Convert.ToDecimal(cdsWorksheetExportRow.quantity);
      }

      cdsExportRow.Currency = cdsWorksheetExportRow.currency;

      if (cdsWorksheetExportRow.unitPriceSpecified)
      {
        cdsExportRow.UnitPrice = Convert.ToDecimal(cdsWorksheetExportRow.unitPrice);
      }

      if (cdsWorksheetExportRow.totalValueSpecified)
      {
        cdsExportRow.TotalValue = Convert.ToDecimal(cdsWorksheetExportRow.totalValue);
      }
      if (cdsWorksheetExportRow.statisticalValueSpecified)
      {
        cdsExportRow.StatisticalValue = Convert.ToDecimal(cdsWorksheetExportRow.statisticalValue);
      }
      if (cdsWorksheetExportRow.netMassSpecified)
      {
        cdsExportRow.NetMass = Convert.ToDecimal(cdsWorksheetExportRow.netMass);
      }
      if (cdsWorksheetExportRow.grossMassSpecified)
      {
        cdsExportRow.GrossMass = Convert.ToDecimal(cdsWorksheetExportRow.grossMass);
      }
      cdsExportRow.DestinationCountry = cdsWorksheetExportRow.destinationCountry;
      cdsExportRow.DispatchCountry = cdsWorksheetExportRow.dispatchCountry;
      cdsExportRow.NatureOfTransaction = cdsWorksheetExportRow.natureOfTransaction;
      cdsExportRow.Consignee = MapParty(cdsWorksheetExportRow.consignee);
      cdsExportRow.Consignor = MapParty(cdsWorksheetExportRow.consignor);

      MapPackages(cdsWorksheetExportRow.packages, cdsExportRow);
      MapPreviousDocuments(cdsWorksheetExportRow.previousDocuments, cdsExportRow);
      MapItemDocumentCertificates(cdsWorksheetExportRow.documentsAndCertificates, cdsExportRow);
      MapAdditionalInformation(cdsWorksheetExportRow.aiStatements, cdsExportRow);
      // Export rows use their own customer-defined values helper, separate from the import one.
      MapExportCustomerDefinedInformation(cdsWorksheetExportRow.customerDefinedValues, cdsExportRow);
      MapFiscalReference(cdsWorksheetExportRow.fiscalReferences, cdsExportRow);
      MapSupplyChainActor(cdsWorksheetExportRow.supplyChainActors, cdsExportRow);
      cdsExportRow.Containers = MapContainers(cdsWorksheetExportRow.containers);

      return cdsExportRow;
    }
  }
}
