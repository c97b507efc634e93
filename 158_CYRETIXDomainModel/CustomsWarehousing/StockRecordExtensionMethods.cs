/*
 * Builds stock record items, the child entries of a stock record, from two shapes of worksheet row
 * (plain and CDS), and can also add one bare item. Each public builder loops over the rows and
 * creates an item and its associated stock item through the entities provider. It then calls a
 * private mapper that copies record-level values from the stock record and item-level values from
 * the row, and only then sets the item's Parent and appends it to StockItems. Plain rows use
 * name-based injection plus five numbered AI statement and document slots, with duplicates
 * dropped. CDS rows are mapped field by field, with their AI statements, documents, procedure code
 * and VAT rate built from the row's nested collections.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing
{
    /// <summary>
    /// Extension methods for stock records.
    /// </summary>
    public static class StockRecordExtensionMethods
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates the stock items from worksheet rows 
        /// </summary>
        /// <param name="stockRecord">
        /// The stock record.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <param name="worksheetRows">
        /// The worksheet rows.
        /// </param>
        public static void CreateStockItemsFromWorksheetRows(this IStockRecord stockRecord, IDomainEntitiesProvider domainEntitiesProvider, IList<IWorksheetRow> worksheetRows)
        {
            // A null or empty row list returns at once with only a debug message, so the stock
            // record is left untouched and no items are added.
            if (worksheetRows == null || !worksheetRows.Any())
            {
                Logger.Debug("No worksheet data to build stock items from; aborting...");
                return;
            }

            Logger.Debug("Building stock items from worksheet rows...");

            // Each row yields exactly one new item, in list order; rows are not merged or
            // de-duplicated against items already on the record.
            foreach (var worksheetRow in worksheetRows)
            {
                // The associated stock item must exist before mapping, because the mapper writes
                // DispatchCountry, OriginCountry and the other associated fields into it without a
                // null check.
                IStockRecordItem stockRecordItem = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>();
                stockRecordItem.AssociatedStockItem = domainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockItem>();

                Logger.Debug("Mapping stock item from worksheet rows...");
                MapWorksheetRowToStockItem(stockRecord, worksheetRow, stockRecordItem, domainEntitiesProvider);

                Logger.Debug("Linking stock item to stock record...");
                // Parent and collection membership are set after mapping, so the item joins
                // StockItems only once it is fully populated.
                stockRecordItem.Parent = stockRecord;
                stockRecord.StockItems.Add(stockRecordItem);
            }

            Logger.Debug("Finished building stock items from worksheet rows...");
        }

        /// <summary>
        /// Maps the worksheet row to stock item.
        /// </summary>
        /// <param name="stockRecord">
        /// The stock record.
        /// </param>
        /// <param name="worksheetRow">
        /// The worksheet row.
        /// </param>
        /// <param name="stockRecordItem">
        /// The stock record item.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        private static void MapWorksheetRowToStockItem(IStockRecord stockRecord, IWorksheetRow worksheetRow, IStockRecordItem stockRecordItem, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // ValueInjecter's default InjectFrom copies every property whose name and type match
            // on both objects, so any row field named like an item field arrives here implicitly;
            // the explicit assignments below run afterwards and overwrite anything injected under
            // the same name.
            stockRecordItem.InjectFrom(worksheetRow);
            // The entry date and time comes from the stock record, not the row, so every item
            // built in one call shares the record's value.
            stockRecordItem.IntoWarehouseDateTime = stockRecord.IntoWarehouseDateTime;

            // Both lookups are optional; when one is null the matching item field keeps whatever
            // it already held, which may be a value injected from the row.
            if (stockRecord.WarehouseAuthorisationLookup != null)
            {
                stockRecordItem.WarehouseAuthorisation = stockRecord.WarehouseAuthorisationLookup.WarehouseAuthorisation;
            }

            if (stockRecord.WarehouseSiteLookup != null)
            {
                stockRecordItem.WarehouseSiteShortCode = stockRecord.WarehouseSiteLookup.ShortCode;
            }

            // The owner is a new party entity filled from the record's owner, so the item does not
            // share the record's party object.
            stockRecordItem.Owner = domainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
            stockRecordItem.Owner.InjectFrom(stockRecord.Owner);
            // The Id copied by injection is reset to an empty Guid, so the new party does not
            // carry the record owner's Id.
            stockRecordItem.Owner.Id = System.Guid.Empty;

            stockRecordItem.AssociatedStockItem.DispatchCountry = worksheetRow.DispatchCountry;
            stockRecordItem.AssociatedStockItem.OriginCountry = worksheetRow.OriginCountry;
            stockRecordItem.AssociatedStockItem.PreferenceCode = worksheetRow.PreferenceCode;
            // The row's ValuationMethodCode feeds ValuationMethod; the names differ, so injection
            // would not have copied it and this explicit line is required.
            stockRecordItem.AssociatedStockItem.ValuationMethod = worksheetRow.ValuationMethodCode;
            stockRecordItem.AssociatedStockItem.Currency = worksheetRow.Currency;
            stockRecordItem.AssociatedStockItem.ValuationAdjustmentCode = worksheetRow.ValuationAdjustmentCode;
            stockRecordItem.AssociatedStockItem.VatRate = worksheetRow.VatRate;
            // The remaining masses start equal to the item masses, which this method never sets
            // itself; they hold whatever ItemGrossMass and ItemNetMass received from the injection
            // above.
            stockRecordItem.ItemGrossMassRemaining = stockRecordItem.ItemGrossMass;
            stockRecordItem.ItemNetMassRemaining = stockRecordItem.ItemNetMass;
            stockRecordItem.DutyPaid = stockRecord.DutyPaid;

            // Quantity, total value and unit price are nullable on the row; a null leaves both the
            // "into warehouse" and "remaining" fields unchanged, and a value such as 12.5 sets
            // both QuantityIntoWarehouse and QuantityRemaining to 12.5.
            if (worksheetRow.Quantity != null)
            {
                stockRecordItem.QuantityIntoWarehouse = (decimal)worksheetRow.Quantity;
                stockRecordItem.QuantityRemaining = stockRecordItem.QuantityIntoWarehouse;
            }

            if (worksheetRow.TotalValue != null)
            {
                stockRecordItem.ValueIntoWarehouse = (decimal)worksheetRow.TotalValue;
                stockRecordItem.ValueRemaining = stockRecordItem.ValueIntoWarehouse;
            }

            if (worksheetRow.UnitPrice != null)
            {
                stockRecordItem.UnitPrice = (decimal)worksheetRow.UnitPrice;
            }

            // Both helpers append to the item's existing StockItemAiStatements and
            // StockItemDocuments collections, so those collections must already be non-null on a
            // newly created item; the CDS path instead assigns new lists.
            MapAiStatements(worksheetRow, stockRecordItem, domainEntitiesProvider);
            MapDocuments(worksheetRow, stockRecordItem, domainEntitiesProvider);
        }

        /// <summary>
        /// Maps the AI statements.
        /// </summary>
        /// <param name="worksheetRow">
        /// The worksheet row.
        /// </param>
        /// <param name="stockRecordItem">
        /// The stock record item.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        private static void MapAiStatements(IWorksheetRow worksheetRow, IStockRecordItem stockRecordItem, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Statements are first gathered in a local list, so the duplicate check in
            // GetAiStatement compares only against this row's own slots and not against statements
            // already on the item.
            var aiStatements = new List<IStockItemAiStatement>();
            // Slots are read in order 1 to 5, so when two slots are duplicates the earlier slot's
            // entry is kept and the later one is dropped.
            GetAiStatement(aiStatements, worksheetRow.AiStatementCode, worksheetRow.AiStatementText, domainEntitiesProvider);
            GetAiStatement(aiStatements, worksheetRow.AiStatementCode2, worksheetRow.AiStatementText2, domainEntitiesProvider);
            GetAiStatement(aiStatements, worksheetRow.AiStatementCode3, worksheetRow.AiStatementText3, domainEntitiesProvider);
            GetAiStatement(aiStatements, worksheetRow.AiStatementCode4, worksheetRow.AiStatementText4, domainEntitiesProvider);
            GetAiStatement(aiStatements, worksheetRow.AiStatementCode5, worksheetRow.AiStatementText5, domainEntitiesProvider);
            // Each collected statement is appended to the item in slot order; with all five codes
            // empty nothing is added.
            aiStatements.ForEach(stockRecordItem.StockItemAiStatements.Add);
        }

        /// <summary>
        /// Gets the AI statement.
        /// </summary>
        /// <param name="aiStatements">
        /// The AI statements.
        /// </param>
        /// <param name="aiStatementCode">
        /// The AI statement code.
        /// </param>
        /// <param name="aiStatementText">
        /// The AI statement text.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        private static void GetAiStatement(List<IStockItemAiStatement> aiStatements, string aiStatementCode, string aiStatementText, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A slot counts only when its code has content; a slot with text but a null or empty
            // code is ignored entirely.
            if (string.IsNullOrEmpty(aiStatementCode))
            {
                return;
            }

            // A slot is a duplicate only when both code and text match ignoring case under the
            // invariant culture, so "ab"/"x" and "AB"/"X" collapse into one entry while "ab"/"x"
            // and "ab"/"y" produce two; two null texts also count as equal.
            if (aiStatements.Any(x => string.Equals(x.AiStatementCode, aiStatementCode, System.StringComparison.InvariantCultureIgnoreCase) && string.Equals(x.AiStatementText, aiStatementText, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            IStockItemAiStatement aiStatement = domainEntitiesProvider.CreateSequoiaEntity<IStockItemAiStatement>();
            aiStatement.AiStatementCode = aiStatementCode;
            aiStatement.AiStatementText = aiStatementText;    
            aiStatements.Add(aiStatement);
        }

        /// <summary>
        /// Maps the documents.
        /// </summary>
        /// <param name="worksheetRow">
        /// The worksheet row.
        /// </param>
        /// <param name="stockRecordItem">
        /// The stock record item.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        private static void MapDocuments(IWorksheetRow worksheetRow, IStockRecordItem stockRecordItem, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Documents follow the same pattern as AI statements: five numbered slots collected
            // into a local list, then appended to the item in slot order.
            var producedDocuments = new List<IStockItemDocument>();
            GetDocument(producedDocuments, worksheetRow.DocumentCode, worksheetRow.DocumentReference, worksheetRow.DocumentStatus, domainEntitiesProvider);
            GetDocument(producedDocuments, worksheetRow.DocumentCode2, worksheetRow.DocumentReference2, worksheetRow.DocumentStatus2, domainEntitiesProvider);
            GetDocument(producedDocuments, worksheetRow.DocumentCode3, worksheetRow.DocumentReference3, worksheetRow.DocumentStatus3, domainEntitiesProvider);
            GetDocument(producedDocuments, worksheetRow.DocumentCode4, worksheetRow.DocumentReference4, worksheetRow.DocumentStatus4, domainEntitiesProvider);
            GetDocument(producedDocuments, worksheetRow.DocumentCode5, worksheetRow.DocumentReference5, worksheetRow.DocumentStatus5, domainEntitiesProvider);
            producedDocuments.ForEach(stockRecordItem.StockItemDocuments.Add);
        }

        /// <summary>
        /// The get document.
        /// </summary>
        /// <param name="producedDocuments">
        /// The produced documents.
        /// </param>
        /// <param name="documentCode">
        /// The document code.
        /// </param>
        /// <param name="documentReference">
        /// The document reference.
        /// </param>
        /// <param name="documentStatus">
        /// The document status.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        private static void GetDocument(List<IStockItemDocument> producedDocuments, string documentCode, string documentReference, string documentStatus, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A slot without a document code is skipped even if its reference or status is filled.
            if (string.IsNullOrEmpty(documentCode))
            {
                return;
            }

            // Duplicates are judged on code and reference only, ignoring case; status is not
            // compared, so a later slot with the same code and reference but a different status is
            // dropped and the first slot's status is kept.
            if (producedDocuments.Any(x => string.Equals(x.DocumentCode, documentCode, System.StringComparison.InvariantCultureIgnoreCase) && string.Equals(x.DocumentReference, documentReference, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            IStockItemDocument document = domainEntitiesProvider.CreateSequoiaEntity<IStockItemDocument>();
            document.DocumentCode = documentCode;
            document.DocumentReference = documentReference;
            document.DocumentStatus = documentStatus;
            producedDocuments.Add(document);
        }

        /// <summary>
        /// Creates the new stock record item.
        /// </summary>
        /// <param name="stockRecord">
        /// The stock record.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The <see cref="IStockRecordItem"/>.
        /// </returns>
        public static IStockRecordItem CreateNewStockRecordItem(this IStockRecord stockRecord, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Unlike the builders, this links the item to the record straight away and returns it;
            // it creates no associated stock item and copies no row data, so the caller fills the
            // rest.
            IStockRecordItem stockRecordItem = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>();

            stockRecordItem.Parent = stockRecord;
            stockRecord.StockItems.Add(stockRecordItem);
            // Only record-level values are copied here: entry date and time, a fresh owner party
            // with an empty Id, the duty-paid flag, and the two optional lookup values.
            stockRecordItem.IntoWarehouseDateTime = stockRecord.IntoWarehouseDateTime;
            stockRecordItem.Owner = domainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
            stockRecordItem.Owner.InjectFrom(stockRecord.Owner);
            stockRecordItem.Owner.Id = System.Guid.Empty;
            stockRecordItem.DutyPaid = stockRecord.DutyPaid;

            if (stockRecord.WarehouseAuthorisationLookup != null)
            {
                stockRecordItem.WarehouseAuthorisation = stockRecord.WarehouseAuthorisationLookup.WarehouseAuthorisation;
            }

            if (stockRecord.WarehouseSiteLookup != null)
            {
                stockRecordItem.WarehouseSiteShortCode = stockRecord.WarehouseSiteLookup.ShortCode;
            }

            return stockRecordItem;
        }

        /// <summary>
        /// Creates the stock items from CDS worksheet rows 
        /// </summary>
        /// <param name="stockRecord">
        /// The stock record.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <param name="worksheetRows">
        /// The worksheet rows.
        /// </param>
        public static void CreateStockItemsFromCdsWorksheetRows(this IStockRecord stockRecord, IDomainEntitiesProvider domainEntitiesProvider, IList<ICdsWorksheetRow> worksheetRows)
        {
            // Same loop as the plain-row builder, but each row goes through the CDS mapper, which
            // sets every field explicitly instead of injecting by name.
            if (worksheetRows == null || !worksheetRows.Any())
            {
                Logger.Debug("No worksheet data to build stock items from; aborting...");
                return;
            }

            Logger.Debug("Building stock items from worksheet rows...");

            foreach (var worksheetRow in worksheetRows)
            {
                // The associated stock item is created before mapping for the same reason as in
                // the plain builder: the CDS mapper writes into it unconditionally.
                IStockRecordItem stockRecordItem = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>();
                stockRecordItem.AssociatedStockItem = domainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockItem>();

                Logger.Debug("Mapping stock item from CDS worksheet rows...");
                MapCdsWorksheetRowToStockItem(stockRecord, worksheetRow, stockRecordItem, domainEntitiesProvider);

                Logger.Debug("Linking stock item to stock record...");
                stockRecordItem.Parent = stockRecord;
                stockRecord.StockItems.Add(stockRecordItem);
            }

            Logger.Debug("Finished building stock items from worksheet rows...");
        }

        /// <summary>
        /// Maps the CDS worksheet row to stock item.
        /// </summary>
        /// <param name="stockRecord">
        /// The stock record.
        /// </param>
        /// <param name="worksheetRow">
        /// The worksheet row.
        /// </param>
        /// <param name="stockRecordItem">
        /// The stock record item.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        private static void MapCdsWorksheetRowToStockItem(IStockRecord stockRecord, ICdsWorksheetRow worksheetRow, IStockRecordItem stockRecordItem, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No injection happens on this path, so any item field not assigned below keeps the
            // value the entities provider gave the new item.
            stockRecordItem.IntoWarehouseDateTime = stockRecord.IntoWarehouseDateTime;

            if (stockRecord.WarehouseAuthorisationLookup != null)
            {
                stockRecordItem.WarehouseAuthorisation = stockRecord.WarehouseAuthorisationLookup.WarehouseAuthorisation;
            }

            if (stockRecord.WarehouseSiteLookup != null)
            {
                stockRecordItem.WarehouseSiteShortCode = stockRecord.WarehouseSiteLookup.ShortCode;
            }

            // The owner is copied from the record as a new party, and its injected Id is reset to
            // an empty Guid, as in the plain mapper.
            stockRecordItem.Owner = domainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
            stockRecordItem.Owner.InjectFrom(stockRecord.Owner);
            stockRecordItem.Owner.Id = System.Guid.Empty;
            stockRecordItem.AssociatedStockItem.DispatchCountry = worksheetRow.DispatchCountry;
            stockRecordItem.AssociatedStockItem.OriginCountry = worksheetRow.OriginCountry;
            // Several source names differ from the target names here (Preference, ValuationMethod,
            // CountryPreferentialOrigin), which is why each is assigned by hand.
            stockRecordItem.AssociatedStockItem.PreferenceCode = worksheetRow.Preference;
            stockRecordItem.AssociatedStockItem.ValuationMethod = worksheetRow.ValuationMethod;
            stockRecordItem.AssociatedStockItem.Currency = worksheetRow.Currency;
            // The VAT rate is not read from a row field; it is derived from the row's commodity
            // additional codes and may be null.
            stockRecordItem.AssociatedStockItem.VatRate = GetVatRateFromCdsWorksheetRow(worksheetRow);
            stockRecordItem.AssociatedStockItem.ValuationIndicators = worksheetRow.ValuationIndicators;
            stockRecordItem.AssociatedStockItem.CountryOfPreferentialOrigin = worksheetRow.CountryPreferentialOrigin;
            stockRecordItem.DutyPaid = stockRecord.DutyPaid;

            // As in the plain mapper, a null quantity or total value leaves both the initial and
            // the remaining field unchanged, and a present value seeds both to the same number.
            if (worksheetRow.Quantity != null)
            {
                stockRecordItem.QuantityIntoWarehouse = (decimal)worksheetRow.Quantity;
                stockRecordItem.QuantityRemaining = stockRecordItem.QuantityIntoWarehouse;
            }

            if (worksheetRow.TotalValue != null)
            {
                stockRecordItem.ValueIntoWarehouse = (decimal)worksheetRow.TotalValue;
                stockRecordItem.ValueRemaining = stockRecordItem.ValueIntoWarehouse;
            }

            stockRecordItem.ProductCode = worksheetRow.ProductCode;
            stockRecordItem.Sku = worksheetRow.Sku;
            stockRecordItem.SerialNumber = worksheetRow.SerialNumber;
            stockRecordItem.GoodsDescription = worksheetRow.GoodsDescription;
            stockRecordItem.PurchaseOrder = worksheetRow.PurchaseOrder;
            stockRecordItem.InvoiceNumber = worksheetRow.InvoiceNumber;

            if (worksheetRow.UnitPrice != null)
            {
                stockRecordItem.UnitPrice = (decimal)worksheetRow.UnitPrice;
            }

            stockRecordItem.CommodityCode = worksheetRow.CommodityCode;
            // Only the first additional commodity code is kept; a null or empty list gives null,
            // and any further codes are not mapped onto the item.
            stockRecordItem.CommodityAdditionalCode = worksheetRow.CommodityAdditionalCodes != null && worksheetRow.CommodityAdditionalCodes.Any() ? worksheetRow.CommodityAdditionalCodes[0].Code : null;
            // Unlike the plain path, the masses come explicitly from the row, and the remaining
            // masses are then seeded from the values just set.
            stockRecordItem.ItemGrossMass = worksheetRow.GrossMass;
            stockRecordItem.ItemGrossMassRemaining = stockRecordItem.ItemGrossMass;
            stockRecordItem.ItemNetMass = worksheetRow.NetMass;
            stockRecordItem.ItemNetMassRemaining = stockRecordItem.ItemNetMass;
            // The procedure code is built by concatenating the row's procedure code with its first
            // additional procedure code.
            stockRecordItem.CustomsProcedureCode = GetProcedureCode(worksheetRow);
            stockRecordItem.QuotaOrderNumber = worksheetRow.Quota;

            MapCdsAiStatements(worksheetRow, stockRecordItem, domainEntitiesProvider);
            MapCdsDocuments(worksheetRow, stockRecordItem, domainEntitiesProvider);
        }

        /// <summary>
        /// Gets the procedure code.
        /// </summary>
        /// <param name="worksheetRow">
        /// The worksheet row.
        /// </param>
        private static string GetProcedureCode(ICdsWorksheetRow worksheetRow)
        {
            // Only the first additional procedure code is used; for example "P1" with additional
            // codes "A2" and "B3" gives "P1A2", and "P1" with no additional codes gives "P1".
            // string.Format renders null as empty, so a null procedure code with no additional
            // codes yields an empty string rather than null.
            var additionalProcedureCode = worksheetRow.AdditionalProcedureCodes != null && worksheetRow.AdditionalProcedureCodes.Any() ? worksheetRow.AdditionalProcedureCodes[0].Code : null;
            return string.Format("{0}{1}", worksheetRow.ProcedureCode, additionalProcedureCode);
        }

        /// <summary>
        /// Maps the CDS AI statements.
        /// </summary>
        /// <param name="worksheetRow">
        /// The worksheet row.
        /// </param>
        /// <param name="stockRecordItem">
        /// The stock record item.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        private static void MapCdsAiStatements(ICdsWorksheetRow worksheetRow, IStockRecordItem stockRecordItem, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Any existing statements on the item are replaced by a new list, and this happens
            // before the null check, so a row with no additional information leaves the item with
            // an empty list rather than a null one.
            stockRecordItem.StockItemAiStatements = new List<IStockItemAiStatement>();
            if (worksheetRow.AdditionalInformation == null)
            {
                return;
            }

            // Unlike the plain path, no duplicate check is made, so two identical entries on the
            // row become two statements.
            foreach (ICdsAdditionalInformation additionalInformation in worksheetRow.AdditionalInformation)
            {
                // An entry without a code is skipped with a warning that names the row's Id, and
                // the loop carries on with the remaining entries.
                if (string.IsNullOrEmpty(additionalInformation.Code))
                {
                    Logger.Warn(x => x.Message("No CDS Additional Information 'Code' property set on worksheet row for ID matching [{0}]. Unable to map Additonal Information from worksheet row", worksheetRow.Id));
                    continue;
                }

                var aiStatement = domainEntitiesProvider.CreateSequoiaEntity<IStockItemAiStatement>();
                aiStatement.AiStatementCode = additionalInformation.Code;
                // The entry's Description becomes the statement text; it may be null or empty,
                // since only the code is required.
                aiStatement.AiStatementText = additionalInformation.Description;
                stockRecordItem.StockItemAiStatements.Add(aiStatement);
            }
        }

        /// <summary>
        /// Maps the CDS documents.
        /// </summary>
        /// <param name="worksheetRow">
        /// The worksheet row.
        /// </param>
        /// <param name="stockRecordItem">
        /// The stock record item.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        private static void MapCdsDocuments(ICdsWorksheetRow worksheetRow, IStockRecordItem stockRecordItem, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // As with the AI statements, the item's document list is replaced with a new empty
            // list before the null check, so a row without references still ends with an empty,
            // non-null collection.
            stockRecordItem.StockItemDocuments = new List<IStockItemDocument>();
            if (worksheetRow.DocumentCertificateAuthorisationReferences == null)
            {
                return;
            }

            // Each reference with a Type becomes one document, with no duplicate check, in the
            // row's order.
            foreach (ICdsDocumentCertificateAuthorisationReference documentCertificateAuthorisationReference in worksheetRow.DocumentCertificateAuthorisationReferences)
            {
                // Type is the only required field; an entry without it is logged with the row Id
                // and skipped, while the other fields may be empty.
                if (string.IsNullOrEmpty(documentCertificateAuthorisationReference.Type))
                {
                    Logger.Warn(x => x.Message("No CDS Document Certificate Authorisation Reference 'Type' property set on worksheet matching ID [{0}]. Unable to map CDS Document Certificate Authorisation Reference from worksheet row", worksheetRow.Id));
                    continue;
                }

                var stockItemDocument = domainEntitiesProvider.CreateSequoiaEntity<IStockItemDocument>();
                // Type maps to DocumentCode, Identifier to DocumentReference and ValidityDate to
                // DocumentExpiryDate; the other fields keep their names.
                stockItemDocument.DocumentCode = documentCertificateAuthorisationReference.Type;
                stockItemDocument.DocumentStatus = documentCertificateAuthorisationReference.Status;
                stockItemDocument.DocumentReference = documentCertificateAuthorisationReference.Identifier;
                stockItemDocument.Quantity = documentCertificateAuthorisationReference.Quantity;
                stockItemDocument.DocumentExpiryDate = documentCertificateAuthorisationReference.ValidityDate;
                stockItemDocument.Units = documentCertificateAuthorisationReference.Unit;
                stockItemDocument.Reason = documentCertificateAuthorisationReference.Reason;
                stockItemDocument.IssuingAuthority = documentCertificateAuthorisationReference.IssuingAuthority;

                stockRecordItem.StockItemDocuments.Add(stockItemDocument);
            }
        }

        /// <summary>
        /// Gets the VAT rate from CDS worksheet row.
        /// </summary>
        /// <param name="worksheetRow">
        /// The worksheet row.
        /// </param>
        private static string GetVatRateFromCdsWorksheetRow(ICdsWorksheetRow worksheetRow)
        {
            // A null code list yields a null VAT rate, and so does a list with no matching code.
            if (worksheetRow.CommodityAdditionalCodes == null)
            {
                return null;
            }

            // The rate is "Z" when any additional code equals "VATZ" under an ordinal,
            // case-insensitive comparison; for example codes "X1" and "vatz" give "Z", and only
            // "X1" gives null.
            if (worksheetRow.CommodityAdditionalCodes.Any(x => "VATZ".Equals(x.Code, System.StringComparison.OrdinalIgnoreCase)))
            {
                return "Z";
            }

            return null;
        }
    }
}
