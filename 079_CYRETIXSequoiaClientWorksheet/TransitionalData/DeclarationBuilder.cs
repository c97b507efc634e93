/*
 * Turns selected worksheet rows into declaration items. The declaration overload of Build groups
 * the rows by item number, replaces the declaration's items with one new item per group and fills
 * each item from its rows; the item overload rebuilds one item in place. Every item is filled by
 * BuildItem, which applies shared values and then import or export values, with lookups going
 * through the persistence controller stored by the latest Build. Tax lines come either from the
 * rows or, when a worksheet header asks for it, from one declaration builder service call made
 * after the items are built. ReBuild subtracts removed rows from item totals, and every path ends
 * by recomputing the header invoice amount.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationBuilderService;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Currency = CYRETIX.Sequoia.BusinessObjectModel.Currency;
using TaxlineDataRow = CYRETIX.Sequoia.BusinessObjectModel.TaxlineDataRow;
using Taxline = CYRETIX.Sequoia.BusinessObjectModel.Taxline;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
    /// <summary>
    /// Holds state between calls: the persistence controller set by each Build call and two
    /// snapshot lists filled by StoreCurrentItemDetails. ReBuild uses neither.
    /// </summary>
    public class DeclarationBuilder
    {
        /// <summary>
        /// The logger is keyed to the declaring type found through reflection; Build uses it to
        /// write its elapsed time at debug level.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Not readonly because each public Build overload replaces it. Every entity fetch in the
        /// private helpers goes through whichever controller the latest Build passed in.
        /// </summary>
        private IPersistenceController m_PersistenceController;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Previous documents copied from an item before it is replaced;
        /// AddOriginalPreviousDocuments adds one new previous document per entry to each item built
        /// afterwards.
        /// </summary>
        private readonly List<WrappedPreviousDocument> m_ExistingPreviousDocuments = new List<WrappedPreviousDocument>();
        /// <summary>
        /// Packages copied from an item before it is replaced; AddOriginalPackages adds one new
        /// package per entry to each item built afterwards.
        /// </summary>
        private readonly List<WrappedPackage> m_ExitingPackages = new List<WrappedPackage>();

        /// <summary>
        /// Keeps the lookup service for CPC code checks, the factory for the tax line generation
        /// service client and the message box service for that service's messages; the persistence
        /// controller is supplied later, per Build.
        /// </summary>
        public DeclarationBuilder(ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory, IMessageBoxService messageBoxService)
        {
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// Replaces every item of the declaration with items built from the selected rows, one per
        /// distinct ItemNumber, then adds service tax lines, the header invoice amount and
        /// warehouse details. Example: rows with item numbers 2, 1, 2 give groups 1:[row] and
        /// 2:[row, row], two new items are added, and item 2 is filled from both of its rows.
        /// </summary>
        public void Build(Declaration declaration, SelectedWorksheetContext context, IPersistenceController persistenceController, ICommoditySupplementaryUnitsSetter supplementaryUnitsSetter)
        {
            // Times the whole build for the debug log at the end.
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            // Stored before any helper runs, because the fetches in BuildItem and its callees read
            // this field.
            m_PersistenceController = persistenceController;

            // Store original values before remove all items
            if (declaration.SadHeader.DeclarationItems.Count > 0)
            {
                // Only the first existing item is snapshotted, yet its previous documents and
                // packages are restored onto every new item, not just the first.
                StoreCurrentItemDetails(declaration.SadHeader.DeclarationItems[0]);
            }

            // Remove All existing Items
            RemoveExistingItems(declaration);

            // Tax line mode is chosen from the rows. When the first row's CPC is an into-warehouse
            // code, this flag is true and service generation is ruled out even if a header asks
            // for it.
            bool autoPopulateTaxlines = context.SelectedWorksheetRows != null && context.SelectedWorksheetRows.Any() && IsIntoWarehouse(context.SelectedWorksheetRows.First().CustomsProcedureCode);
            // Service generation needs at least one row whose header has
            // AutoPopulateDeclarationTaxlines set. When it is on, false is passed into BuildItem,
            // so standard row-based tax lines are suppressed and an item gets only one kind of
            // automatic tax line.
            bool autoPopulateDeclarationTaxlines = context.SelectedWorksheetRows != null && context.SelectedWorksheetRows.Any(x => x.Header != null && x.Header.AutoPopulateDeclarationTaxlines) && !autoPopulateTaxlines;

            // Rows are grouped by ItemNumber and ordered by key; each group's list keeps the rows'
            // original order, so Value[0] is the first selected row of that item.
            Dictionary<int, List<TransitionalRow>> groupedDictionary = context.SelectedWorksheetRows.GroupBy(row => row.ItemNumber).OrderBy(x => x.Key).ToDictionary(grp => grp.Key, grp => grp.ToList());

            List<AutoPopulateTaxLineObject> autoPopulateTaxLineObjects = new List<AutoPopulateTaxLineObject>();

            // List-changed events are switched off while items are added and filled, and switched
            // back on only after the loop.
            declaration.SadHeader.DeclarationItems.RaiseListChangedEvents = false;
            declaration.PersistenceManager.Disconnect();
            // One new item is added per group, all while the persistence manager is disconnected.
            for (int count = 0; count < groupedDictionary.Count; count++)
            {
                declaration.SadHeader.AddNewItem();
            }

            declaration.PersistenceManager.Connect();
            foreach (var groupedItemRow in groupedDictionary)
            {
                // Get Item
                declaration.PersistenceManager.Disconnect();
                // Matches the new item by the group's item number, so First needs the added items
                // to carry numbers equal to the grouped keys.
                DeclarationItem declarationItem = declaration.SadHeader.DeclarationItems.First(x => x.ItemNumber == groupedItemRow.Value[0].ItemNumber);
                declaration.PersistenceManager.Connect();

                if (autoPopulateDeclarationTaxlines)
                {
                    // Remembered for the single service call after the loop; only the first row of
                    // the group feeds the request.
                    autoPopulateTaxLineObjects.Add(new AutoPopulateTaxLineObject{Item =  declarationItem, FirstRow = groupedItemRow.Value.First() });
                }

                // The last argument is true unless service generation is on; it decides whether
                // PopulateImportValues may add VAT and duty lines from the row.
                BuildItem(declarationItem, groupedItemRow.Value, supplementaryUnitsSetter, !autoPopulateDeclarationTaxlines);
            }

            // Re-enabled before service generation and the totals run.
            declaration.SadHeader.DeclarationItems.RaiseListChangedEvents = true;

            // Runs after all items exist so that one service call covers every item. The header
            // consignee party decides postponed VAT for all of them, and an empty list returns at
            // once.
            AutoPopulateTaxLines(autoPopulateTaxLineObjects, declaration.SadHeader.ConsigneeParty);

            // The header invoice amount is summed from the item prices that BuildItem set.
            RecalculateHeaderTotal(declaration);

            // Warehouse details come from worksheet headers, not rows, and are applied last.
            AddWarehouseDetails(declaration, context);

            stopwatch.Stop();

            Logger.Debug(x => x.Message(string.Format("Build declaration from worksheet in {0}ms", stopwatch.ElapsedMilliseconds)));
        }

        /// <summary>
        /// Sets the premises party identity only when the selected headers carry exactly one
        /// distinct non-empty warehouse identity. Headers with identities A and B, or with none,
        /// leave the declaration unchanged.
        /// </summary>
        private void AddWarehouseDetails(Declaration declaration, SelectedWorksheetContext context)
        {
            string[] possibleWarehouseIdentities = context.SelectedWorksheetHeaders.Where(worksheet => !string.IsNullOrEmpty(worksheet.WarehouseIdentity)).Select(worksheet => worksheet.WarehouseIdentity).Distinct().ToArray();

            if (possibleWarehouseIdentities.Length != 1 || string.IsNullOrEmpty(possibleWarehouseIdentities[0]))
            {
                return;
            }

            declaration.SadHeader.PremisesParty.TradersIdentityNumber = possibleWarehouseIdentities[0];
            // The site lookup needs this identity, so it runs only after the identity check
            // passes.
            AddWarehouseSite(declaration, context, possibleWarehouseIdentities[0]);
        }

        /// <summary>
        /// Unlike the identity, several distinct sites are tolerated and the first one is used. The
        /// site is assigned only when the query returns exactly one match; zero or several matches
        /// leave the header site as it was.
        /// </summary>
        private void AddWarehouseSite(Declaration declaration, SelectedWorksheetContext context, string warehouseIdentity)
        {
            string[] possibleWarehouseSites = context.SelectedWorksheetHeaders.Where(worksheet => !string.IsNullOrEmpty(worksheet.WarehouseSite)).Select(worksheet => worksheet.WarehouseSite).Distinct().ToArray();

            if (possibleWarehouseSites.Length == 0 || string.IsNullOrEmpty(possibleWarehouseSites[0]))
            {
                return;
            }

            // The query matches on both the warehouse identity and the site short code.
            var sites = m_PersistenceController.FetchEntities<CustomsWarehouseSite>(CustomsWarehouseSiteQueries.GetCustomsWarehouseSiteFromShortCode(warehouseIdentity, possibleWarehouseSites[0]));
            if (sites.Count != 1)
            {
                return;
            }

            declaration.SadHeader.CustomsWarehouseSite = sites.First();
        }

        /// <summary>
        /// Rebuilds one existing item in place from the given rows. The item's previous documents
        /// and packages are snapshotted, its data is purged, and the same fill steps as in the
        /// declaration overload run for this item alone.
        /// </summary>
        public void Build(DeclarationItem item, IEnumerable<TransitionalRow> transitionalRows, IPersistenceController persistenceController, ICommoditySupplementaryUnitsSetter supplementaryUnitsSetter)
        {
            m_PersistenceController = persistenceController;

            StoreCurrentItemDetails(item);

            // Purged after the snapshot, so the snapshot still sees the old previous documents and
            // packages that the AddOriginal helpers then restore.
            item.PurgeData();

            // Materialised once because the rows are enumerated several times below.
            IList<TransitionalRow> rows = transitionalRows.ToList();
            // Same mode selection as in the declaration overload, applied to these rows only.
            bool autoPopulateTaxlines = rows.Any() && IsIntoWarehouse(rows.First().CustomsProcedureCode);
            bool autoPopulateDeclarationTaxlines = rows.Any(x => x.Header != null && x.Header.AutoPopulateDeclarationTaxlines) && !autoPopulateTaxlines;

            BuildItem(item, rows, supplementaryUnitsSetter, !autoPopulateDeclarationTaxlines);

            if (autoPopulateDeclarationTaxlines)
            {
                // Service generation for this single item, driven by its first row.
                AutoPopulateTaxLines(new List<AutoPopulateTaxLineObject> { new AutoPopulateTaxLineObject { Item = item, FirstRow = rows.First() } }, item.SadHeader.ConsigneeParty);
            }

            foreach (TransitionalRow transitionalRow in rows)
            {
                // Each row is stamped with the item's number so that later regroupings by
                // ItemNumber, as in ReBuild, find this item.
                transitionalRow.ItemNumber = item.ItemNumber;
            }

            // The header total is recomputed across all items of the declaration, not just this
            // one.
            RecalculateHeaderTotal(item.SadHeader.Declaration);
        }

        /// <summary>
        /// True only when the CPC lookup finds an entry for the code and that entry is marked
        /// into-warehouse; an unknown code gives false.
        /// </summary>
        private bool IsIntoWarehouse(string customsProcedureCode)
        {
            ICpcCodeLookup cpcLookup = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", EscapeLookupValue(customsProcedureCode));
            return cpcLookup != null && cpcLookup.IsIntoWarehouse;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside the quotes of the Code filter; for
        /// example a'b becomes a''b. Null is passed through unchanged.
        /// </summary>
        private static string EscapeLookupValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one request per remembered item from its first row and sends them all in one call
        /// to the declaration builder service. It then shows any messages the results carry and
        /// adds each returned tax line to the item whose number the result names.
        /// </summary>
        private void AutoPopulateTaxLines(List<AutoPopulateTaxLineObject> autoPopulateTaxLineObjects, ConsigneeParty consigneeParty)
        {
            if (autoPopulateTaxLineObjects == null || !autoPopulateTaxLineObjects.Any())
            {
                return;
            }

            IDeclarationBuilderServiceClient declarationBuilderServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationBuilderServiceClient>();
            // Read once from the consignee party passed in and copied into every request.
            bool usePostponedVat = IsAccountSetupForPostponedVat(consigneeParty);

            List<IGbDeclarationItemTaxlineBuildRequest> requestList = new List<IGbDeclarationItemTaxlineBuildRequest>();
            foreach (AutoPopulateTaxLineObject autoPopulateTaxLineObject in autoPopulateTaxLineObjects)
            {
                // IsDeferred is true when the item's header has a non-empty first deferment
                // number; the remaining fields come from the first worksheet row of the item.
                GbDeclarationItemTaxlineBuildRequest request = new GbDeclarationItemTaxlineBuildRequest
                {
                    DeclarationItemNumber = autoPopulateTaxLineObject.Item.ItemNumber,
                    CommodityCode = autoPopulateTaxLineObject.FirstRow.CommodityCode,
                    CustomsProcedureCode = autoPopulateTaxLineObject.FirstRow.CustomsProcedureCode,
                    Preference = autoPopulateTaxLineObject.FirstRow.PreferenceCode,
                    VatRate = autoPopulateTaxLineObject.FirstRow.VatRate,
                    OriginCountry = autoPopulateTaxLineObject.FirstRow.OriginCountry,
                    Quota = autoPopulateTaxLineObject.FirstRow.QuotaOrderNumber,
                    IsDeferred = !string.IsNullOrEmpty(autoPopulateTaxLineObject.Item.SadHeader?.FirstDefermentNumber),
                    UsePostponedVat = usePostponedVat,
                    DutyMethodOfPayment = autoPopulateTaxLineObject.FirstRow.DutyMethodOfPayment,
                    VatMethodOfPayment = autoPopulateTaxLineObject.FirstRow.VatMethodOfPayment
                };

                requestList.Add(request);
            }

            if (!requestList.Any())
            {
                return;
            }

            // Results are keyed by DeclarationItemNumber, which AddTaxline uses to find the item
            // again.
            IList<IGenerateTaxlineData> generatedTaxLineDataList = declarationBuilderServiceClient.GenerateTaxlinesForDeclarationItems(requestList, false);
            
            // Messages are shown before any tax line is added.
            DisplayGeneratedTaxlineMessages(generatedTaxLineDataList);

            foreach (IGenerateTaxlineData generatedTaxLineData in generatedTaxLineDataList)
            {
                foreach (IGbDeclarationTaxline taxlineToBuildFrom in generatedTaxLineData.Taxlines)
                {
                    AddTaxline(autoPopulateTaxLineObjects, taxlineToBuildFrom, generatedTaxLineData.DeclarationItemNumber);
                }
            }
        }

        /// <summary>
        /// The null-conditional chain yields null when the party or its account is null, and
        /// IsBusinessObjectNull counts that as no defaults. The result is therefore false unless
        /// the account's defaults exist and have UsePostponedVat set.
        /// </summary>
        private bool IsAccountSetupForPostponedVat(ConsigneeParty sadHeaderConsigneeParty)
        {
            return !BusinessObjectFunctions.IsBusinessObjectNull(sadHeaderConsigneeParty?.Account?.DeclarationDefaults) &&
                       sadHeaderConsigneeParty.Account.DeclarationDefaults.UsePostponedVat;
        }

        /// <summary>
        /// Shows one information dialog holding every message from every result, one per line.
        /// Results with null Messages are skipped, and nothing is shown when no messages remain.
        /// </summary>
        private void DisplayGeneratedTaxlineMessages(IList<IGenerateTaxlineData> generatedTaxLineDataList)
        {
            if (generatedTaxLineDataList == null || !generatedTaxLineDataList.Any())
            {
                return;
            }

            List<string> messages = generatedTaxLineDataList.Where(x=> x.Messages != null).SelectMany(x => x.Messages).ToList();
            if (!messages.Any())
            {
                return;
            }

            string joinedMessages = string.Join(Environment.NewLine, messages);
            // The custom buttons carry ids 0 and 1; a return value of 1 means the second button
            // was chosen, which copies the joined text to the clipboard.
            if (m_MessageBoxService.PromptCustom(new CustomDialogConfig { MainIcon = DialogIcon.Information, WindowTitle = Resources.TaxlineAutoGenerationCaption, MainInstruction = Resources.TaxlineAutoGenerationMessage, MessageText = joinedMessages,  Buttons = new[] { new CustomDialogButton(0, "OK"), new CustomDialogButton(1, "Copy To Clipboard") }}) == 1)
            {
                Clipboard.SetText(joinedMessages);
            }
        }

        /// <summary>
        /// Adds one service-generated tax line to the item named by declarationItemNumber; a number
        /// that matches none of the remembered items adds nothing. SingleOrDefault throws if two
        /// entries share a number, and both Build overloads add one entry per item.
        /// </summary>
        private void AddTaxline(List<AutoPopulateTaxLineObject> autoPopulateTaxLineObjects, IGbDeclarationTaxline taxlineToBuildFrom, int declarationItemNumber)
        {
            DeclarationItem item = autoPopulateTaxLineObjects.Select(x => x.Item).SingleOrDefault(x => x.ItemNumber == declarationItemNumber);
            if (item == null)
            {
                return;
            }

            // The item's first worksheet row supplies the optional override codes and amounts.
            TransitionalRow transitionalRow = autoPopulateTaxLineObjects.Where(x => x.Item.ItemNumber == declarationItemNumber).Select(x=> x.FirstRow).SingleOrDefault();

            // The tax line is created before the lookups, so it exists even if every field below
            // stays unset.
            Taxline tax = item.AddNewTaxline();
            if (taxlineToBuildFrom.TaxType != null)
            {
                // Service codes are resolved to local entities by code through the persistence
                // controller.
                tax.TaxType = m_PersistenceController.FetchEntity<TaxType>(TaxTypeQueries.TaxTypeByCode(taxlineToBuildFrom.TaxType.Code));
            }

            if (taxlineToBuildFrom.TaxRate != null)
            {
                tax.TaxRate = m_PersistenceController.FetchEntity<TaxRate>(TaxRateQueries.TaxRateByCode(taxlineToBuildFrom.TaxRate.Code));
            }

            // Row overrides win over the service's own override. A tax type code starting with A
            // takes the row's TaxRateOverrideCode and TaxAmount, and the B00 type, the code
            // AddVatTaxline uses, takes VatRateOverrideCode and VatAmount. The service's
            // OverrideCode is used only when neither applies.
            if (!string.IsNullOrEmpty(transitionalRow?.TaxRateOverrideCode) && tax.TaxType.Code.StartsWith("A", StringComparison.InvariantCultureIgnoreCase))
            {
                tax.TaxOverrideCode = m_PersistenceController.FetchEntity<TaxOverrideCode>(TaxOverrideCodeQueries.TaxOverrideByCode(transitionalRow.TaxRateOverrideCode));
                tax.Amount = transitionalRow.TaxAmount;
            }
            else if (!string.IsNullOrEmpty(transitionalRow?.VatRateOverrideCode) && tax.TaxType.Code.Equals("B00", StringComparison.InvariantCultureIgnoreCase))
            {
                tax.TaxOverrideCode = m_PersistenceController.FetchEntity<TaxOverrideCode>(TaxOverrideCodeQueries.TaxOverrideByCode(transitionalRow.VatRateOverrideCode));
                tax.Amount = transitionalRow.VatAmount;
            }
            else if (taxlineToBuildFrom.OverrideCode != null)
            {
                tax.TaxOverrideCode = m_PersistenceController.FetchEntity<TaxOverrideCode>(TaxOverrideCodeQueries.TaxOverrideByCode(taxlineToBuildFrom.OverrideCode.Code));
            }

            if (taxlineToBuildFrom.MethodOfPayment != null)
            {
                // Here the payment method comes only from the service result, whereas
                // AddDutyTaxline and AddVatTaxline derive it from the header.
                tax.TaxPaymentMethod = m_PersistenceController.FetchEntity<TaxPaymentMethod>(TaxPaymentMethodQueries.TaxPaymentMethodByCode(taxlineToBuildFrom.MethodOfPayment.Code));
            }
        }

        /// <summary>
        /// Sets the header invoice amount to the sum of item prices that are not null, or to null
        /// when no item has a price. Example: prices 10, null and 5.5 give 15.5; all null gives
        /// null rather than 0.
        /// </summary>
        private void RecalculateHeaderTotal(Declaration declaration)
        {
            decimal? result = null;
            DeclarationItem[] items = declaration.SadHeader.DeclarationItems.Where(item => item.ItemPrice != null).ToArray();
            if (items.Any())
            {
                result = items.Sum(x => x.ItemPrice ?? 0);
            }

            declaration.SadHeader.InvoiceAmount = result;
        }

        /// <summary>
        /// Fills one item. Shared values go first because they set the item's CPC code, which
        /// PopulateImportValues then looks up; import or export values follow, depending on the
        /// declaration type.
        /// </summary>
        private void BuildItem(DeclarationItem item, IList<TransitionalRow> transitionalRows, ICommoditySupplementaryUnitsSetter supplementaryUnitsSetter, bool populateStandardTaxLines)
        {
            item.PersistenceManager.Disconnect();
            // The first row decides every single-valued field of the item; the full list is used
            // only for sums and per-row collections.
            var firstRow = transitionalRows.First();
            item.PersistenceManager.Connect();

            PopulateCommonValuesOnItem(item, firstRow, transitionalRows, supplementaryUnitsSetter);
            if (item.SadHeader.Declaration.DeclarationType.IsImport)
            {
                PopulateImportValues(item, firstRow, populateStandardTaxLines);
            }
            else
            {
                PopulateExportValues(item, firstRow);
            }
        }

        /// <summary>
        /// Dispatch and destination countries are always assigned, as the null country entity when
        /// the row's code is empty.
        /// </summary>
        private void PopulateExportValues(DeclarationItem item, TransitionalRow rowToApply)
        {
            item.DispatchCountry = GetCountry(rowToApply.DispatchCountry);
            item.DestinationCountry = GetCountry(rowToApply.DestinationCountry);
            // The origin country is skipped for the ELP and ESP declaration types.
            if (item.SadHeader.Declaration.DeclarationType != DeclarationTypeDataRow.ELP(item.PersistenceManager) && item.SadHeader.Declaration.DeclarationType != DeclarationTypeDataRow.ESP(item.PersistenceManager))
            {
                item.OriginCountry = GetCountry(rowToApply.OriginCountry);
            }

            // The ESD type gets no UN dangerous goods code.
            if (item.SadHeader.Declaration.DeclarationType == DeclarationTypeDataRow.ESD(item.PersistenceManager))
            {
                return;
            }

            item.UNDangerousGoods = rowToApply.UnDangerousGoodsCode;
        }

        /// <summary>
        /// For the SFD type the whole import step is skipped, so no tax lines, quota, preference,
        /// valuation or origin country are set.
        /// </summary>
        private void PopulateImportValues(DeclarationItem item, TransitionalRow firstRow, bool populateStandardTaxLines)
        {
            if (item.SadHeader.Declaration.DeclarationType == DeclarationTypeDataRow.SFD(item.PersistenceManager))
            {
                return;
            }

            // Uses item.CustomsProcedureCode, which PopulateCommonValuesOnItem has already copied
            // from the first row.
            ICpcCodeLookup cpcLookup = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", EscapeLookupValue(item.CustomsProcedureCode));
            if (populateStandardTaxLines)
            {
                // Row-based tax lines are added when the CPC is unknown, or when it neither blocks
                // tax line creation for out-of-warehouse nor is an into-warehouse code.
                if (cpcLookup == null || (!cpcLookup.PreventTaxlineCreationForOutOfWarehouse && !cpcLookup.IsIntoWarehouse))
                {
                    // create and add taxlines
                    AddTaxlines(item, firstRow);
                }
            }

            item.QuotaOrderNumber = firstRow.QuotaOrderNumber;
            
            // The preference is kept only if the CPC requires one or cannot be found; see
            // GetPreferenceCode.
            item.PreferenceCode = GetPreferenceCode(firstRow.PreferenceCode, item.CustomsProcedureCode);

            item.ValuationMethod = GetValuationMethod(firstRow.ValuationMethodCode);

            SetValuationAdjustment(item, firstRow);

            item.OriginCountry = GetCountry(firstRow.OriginCountry);
        }

        /// <summary>
        /// Sets the values shared by import and export items. Restored original documents and
        /// packages go in before row data so that the duplicate checks in AddPreviousDocument and
        /// AddPackagesAndMarks see them, and the CPC code set here is read by the import step.
        /// </summary>
        private void PopulateCommonValuesOnItem(DeclarationItem item, TransitionalRow firstRow, IList<TransitionalRow> transitionalRows, ICommoditySupplementaryUnitsSetter supplementaryUnitsSetter)
        {
            // Each item writes the header currency from its own first row, so with several items
            // the last item built decides it.
            item.SadHeader.InvoiceAmountCurrency = m_PersistenceController.FetchEntity<Currency>(CurrencyQueries.GetCurrencyFromCode(firstRow.Currency));
            AddOriginalPreviousDocuments(item);
            AddPreviousDocuments(item, firstRow);
            AddOriginalPackages(item);
            AddCommercialInvoicePreviousDocument(item, firstRow);
            AddPackagesAndMarks(item, transitionalRows);
            AddParties(item, firstRow);
            if (firstRow.GoodsDescription != null)
            {
                // The goods description is upper-cased; a null description leaves the item's value
                // as it was.
                item.GoodsDescription = firstRow.GoodsDescription.ToUpper();
            }

            item.CustomsProcedureCode = firstRow.CustomsProcedureCode;

            // The first row picks the net mass source. If it has an apportioned net mass, the
            // apportioned values of all rows are summed, skipping nulls; otherwise item net masses
            // are summed with null as 0 and set only when positive. Example: apportioned 1.5, null
            // and 2 give 3.5.
            if (firstRow.ApportionedNetMass != null)
            {
                item.NetMass = Convert.ToDouble(transitionalRows.Sum(x => x.ApportionedNetMass));
            }
            else
            {
                decimal netMass = transitionalRows.Sum(x => x.ItemNetMass ?? 0);
                if (netMass > 0)
                {
                    item.NetMass = Convert.ToDouble(netMass);
                }
            }

            AddCommodityCode(item, transitionalRows, supplementaryUnitsSetter);

            // For SFD the steps below are skipped: gross mass, statistical value, item price,
            // documents, AI statements, per-row previous documents and the third-quantity
            // fallback.
            if (item.SadHeader.Declaration.DeclarationType == DeclarationTypeDataRow.SFD(item.PersistenceManager))
            {
                return;
            }

            // As with net mass, a total of zero or less leaves GrossMass unset.
            decimal grossMass = transitionalRows.Sum(x => x.ItemGrossMass ?? 0);
            if (grossMass > 0)
            {
                item.GrossMass = Convert.ToDouble(grossMass);
            }

            decimal fob = transitionalRows.Sum(x => x.ItemStatisticalValue ?? 0);
            if (fob > 0)
            {
                item.StatisticalValue = Convert.ToDouble(fob);
            }

            // Collects the item value and AI statements across all rows before any AI statement
            // entity is created.
            var metaData = new DeclarationItemMetaData();

            foreach (TransitionalRow row in transitionalRows)
            {
                // Each row adds UnitPrice times Quantity when both exist, and TotalValue
                // otherwise. A row with neither adds nothing, and the value stays null when no row
                // contributes. Example: 2.5 × 4 plus a total of 7 gives 17.
                if (row.UnitPrice != null && row.Quantity != null)
                {
                    metaData.ItemValue = metaData.ItemValue == null
                        ? row.UnitPrice.Value * row.Quantity.Value
                        : metaData.ItemValue + (row.UnitPrice.Value * row.Quantity.Value);
                }
                else if (row.TotalValue != null)
                {
                    metaData.ItemValue = metaData.ItemValue == null
                        ? row.TotalValue
                        : metaData.ItemValue + row.TotalValue;
                }

                // Up to five document slots are checked per row; AddDocument drops repeats.
                if (!string.IsNullOrEmpty(row.DocumentCode))
                {
                    AddDocument(item, row.DocumentCode, row.DocumentStatus, row.DocumentReference);
                }

                if (!string.IsNullOrEmpty(row.DocumentCode2))
                {
                    AddDocument(item, row.DocumentCode2, row.DocumentStatus2, row.DocumentReference2);
                }

                if (!string.IsNullOrEmpty(row.DocumentCode3))
                {
                    AddDocument(item, row.DocumentCode3, row.DocumentStatus3, row.DocumentReference3);
                }

                if (!string.IsNullOrEmpty(row.DocumentCode4))
                {
                    AddDocument(item, row.DocumentCode4, row.DocumentStatus4, row.DocumentReference4);
                }

                if (!string.IsNullOrEmpty(row.DocumentCode5))
                {
                    AddDocument(item, row.DocumentCode5, row.DocumentStatus5, row.DocumentReference5);
                }

                AddAiStatements(row, metaData);
                // Previous documents are read from every row even though the first row was already
                // applied above; repeats with matching class, type and reference are dropped by
                // CheckPreviousDocument.
                AddPreviousDocuments(item, row);
            }

            item.ItemPrice = metaData.ItemValue;

            // All AI statements are added in one disconnected batch and filled afterwards by
            // position, so metadata entry i goes into AIStatements[i]. This pairing expects the
            // item's list to hold only these new statements.
            int addCount = metaData.AiStatements.Count;
            item.PersistenceManager.Disconnect();
            for (int counter = 0; counter < addCount; counter++)
            {
                item.AddNewAiStatement();
            }

            item.PersistenceManager.Connect();
            for (int i = 0; i < addCount; i++)
            {
                AiStatementMetaData metaDataValue = metaData.AiStatements[i];
                AIStatement aiStatement = item.AIStatements[i];
                // CacheOnly makes the code lookup read only entities already in the local cache.
                var aiStatementCodeQuery = new RdbQuery(typeof(AIStatementCode), EntityPropertyDescriptors.AIStatementCode.Code.Name, EntityQueryOp.EQ, metaDataValue.Code) { QueryStrategy = QueryStrategy.CacheOnly };
                aiStatement.AIStatementCode = m_PersistenceController.FetchEntity<AIStatementCode>(aiStatementCodeQuery);
                aiStatement.Text = metaDataValue.Text;
            }

            // Falls back to the first row's third quantity only if SetSupplementaryUnits left
            // ThirdQuantity null.
            if (firstRow.ItemThirdQuantity != null && item.ThirdQuantity == null)
            {
                item.ThirdQuantity = Convert.ToDouble(firstRow.ItemThirdQuantity);
            }
        }

        /// <summary>
        /// Each of the three previous-document slots is added when any of its class, type or
        /// reference is non-empty.
        /// </summary>
        private void AddPreviousDocuments(DeclarationItem item, TransitionalRow firstRow)
        {
            if (!string.IsNullOrEmpty(firstRow.PreviousDocument1Class) || !string.IsNullOrEmpty(firstRow.PreviousDocument1Type) || !string.IsNullOrEmpty(firstRow.PreviousDocument1Reference))
            {
                AddPreviousDocument(item, firstRow.PreviousDocument1Class, firstRow.PreviousDocument1Type, firstRow.PreviousDocument1Reference);
            }

            if (!string.IsNullOrEmpty(firstRow.PreviousDocument2Class) || !string.IsNullOrEmpty(firstRow.PreviousDocument2Type) || !string.IsNullOrEmpty(firstRow.PreviousDocument2Reference))
            {
                AddPreviousDocument(item, firstRow.PreviousDocument2Class, firstRow.PreviousDocument2Type, firstRow.PreviousDocument2Reference);
            }

            if (!string.IsNullOrEmpty(firstRow.PreviousDocument3Class) || !string.IsNullOrEmpty(firstRow.PreviousDocument3Type) || !string.IsNullOrEmpty(firstRow.PreviousDocument3Reference))
            {
                AddPreviousDocument(item, firstRow.PreviousDocument3Class, firstRow.PreviousDocument3Type, firstRow.PreviousDocument3Reference);
            }
        }

        /// <summary>
        /// Adds one previous document unless the item already holds exactly nine, or an identical
        /// one exists; an empty class or type is left unset on the new document.
        /// </summary>
        private void AddPreviousDocument(DeclarationItem item, string documentClass, string documentType, string reference)
        {
            item.PersistenceManager.Disconnect();
            int existingCount = item.PreviousDocuments.Count;
            item.PersistenceManager.Connect();

            if (existingCount == 9)
            {
                return;
            }

            // CheckPreviousDocument returns false for a match, which stops the add.
            foreach (PreviousDocument thisDoc in item.PreviousDocuments)
            {
                if (!CheckPreviousDocument(thisDoc, documentClass, documentType, reference))
                {
                    return;
                }
            }

            item.PersistenceManager.Disconnect();
            PreviousDocument prevDoc = item.AddNewPreviousDocument();
            item.PersistenceManager.Connect();
            if (!string.IsNullOrEmpty(documentClass))
            {
                prevDoc.PreviousDocumentClass = GetPreviousDocumentClass(documentClass);
            }

            if (!string.IsNullOrEmpty(documentType))
            {
                prevDoc.PreviousDocumentType = GetPreviousDocumentType(documentType);
            }

            prevDoc.Reference = reference;
        }

        /// <summary>
        /// Returns false only when the class code, type code and reference all match. Codes are
        /// compared with the upper-cased inputs, and references after upper-casing and trimming
        /// both sides. If any of these is empty on either side the document counts as different, so
        /// an entry with no type is always added again.
        /// </summary>
        private bool CheckPreviousDocument(PreviousDocument document, string documentClass, string documentType, string reference)
        {
            if (!document.PreviousDocumentClass.IsNullEntity && !string.IsNullOrEmpty(documentClass) && document.PreviousDocumentClass.Code == documentClass.ToUpper()
                && !document.PreviousDocumentType.IsNullEntity && !string.IsNullOrEmpty(documentType) && document.PreviousDocumentType.Code == documentType.ToUpper()
                && !string.IsNullOrEmpty(document.Reference) && !string.IsNullOrEmpty(reference) && document.Reference.ToUpper().Trim() == reference.ToUpper().Trim())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A consignor or consignee party is added to the item only when the first row has a TID or
        /// a name for it; the TID goes into both identity number properties.
        /// </summary>
        private void AddParties(DeclarationItem item, TransitionalRow firstRow)
        {
            if (!string.IsNullOrEmpty(firstRow.ConsignorTid) || !string.IsNullOrEmpty(firstRow.ConsignorName))
            {
                item.PersistenceManager.Disconnect();
                ConsignorParty consignorParty = item.AddConsignorParty();
                item.PersistenceManager.Connect();
                consignorParty.TraderIdentityNumber = firstRow.ConsignorTid;
                consignorParty.TradersIdentityNumber = firstRow.ConsignorTid;
                consignorParty.Name = firstRow.ConsignorName;
                consignorParty.Street = firstRow.ConsignorStreet;
                consignorParty.City = firstRow.ConsignorCity;
                consignorParty.PostCode = firstRow.ConsignorPostCode;
                consignorParty.Country = GetCountry(firstRow.ConsignorCountry);
            }

            if (!string.IsNullOrEmpty(firstRow.ConsigneeTid) || !string.IsNullOrEmpty(firstRow.ConsigneeName))
            {
                item.PersistenceManager.Disconnect();
                ConsigneeParty consigneeParty = item.AddConsigneeParty();
                item.PersistenceManager.Connect();
                consigneeParty.TraderIdentityNumber = firstRow.ConsigneeTid;
                consigneeParty.TradersIdentityNumber = firstRow.ConsigneeTid;
                consigneeParty.Name = firstRow.ConsigneeName;
                consigneeParty.Street = firstRow.ConsigneeStreet;
                consigneeParty.City = firstRow.ConsigneeCity;
                consigneeParty.PostCode = firstRow.ConsigneePostCode;
                consigneeParty.Country = GetCountry(firstRow.ConsigneeCountry);
            }
        }

        /// <summary>
        /// The code is upper-cased before the lookup. The percentage is applied only together with
        /// a code, and a missing code leaves both fields unchanged.
        /// </summary>
        private void SetValuationAdjustment(DeclarationItem item, TransitionalRow rowToApply)
        {
            if (string.IsNullOrEmpty(rowToApply.ValuationAdjustmentCode))
            {
                return;
            }

            item.ValuationAdjustment = m_PersistenceController.FetchEntity<ValuationAdjustment>(ValuationAdjustmentQueries.GetValuationAdjustmentByCode(rowToApply.ValuationAdjustmentCode.ToUpper()));
            if (rowToApply.ValuationAdjustmentPercentage != null)
            {
                item.ValuationAdjustmentPercent = Convert.ToDouble(rowToApply.ValuationAdjustmentPercentage.Value);
            }
        }

        /// <summary>
        /// This helper and the ones below return the controller's null entity for an empty code
        /// instead of querying, so callers can assign the result directly.
        /// </summary>
        private ValuationMethod GetValuationMethod(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return m_PersistenceController.GetNullEntity<ValuationMethod>();
            }

            return m_PersistenceController.FetchEntity<ValuationMethod>(ValuationMethodQueries.GetValuationMethodByCode(code));
        }

        private PreviousDocumentClass GetPreviousDocumentClass(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return m_PersistenceController.GetNullEntity<PreviousDocumentClass>();
            }

            return m_PersistenceController.FetchEntity<PreviousDocumentClass>(PreviousDocumentClassQueries.PreviousDocumentClassLookupQueryFromCode(code));
        }

        private PreviousDocumentType GetPreviousDocumentType(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return m_PersistenceController.GetNullEntity<PreviousDocumentType>();
            }

            return m_PersistenceController.FetchEntity<PreviousDocumentType>(PreviousDocumentTypeQueries.PreviousDocumentTypeLookupQueryFromCode(code));
        }

        /// <summary>
        /// Countries are looked up by ISO code.
        /// </summary>
        private Country GetCountry(string countryCode)
        {
            if (string.IsNullOrEmpty(countryCode))
            {
                return m_PersistenceController.GetNullEntity<Country>();
            }

            return m_PersistenceController.FetchEntity<Country>(CountryQueries.GetCountryByIsoCode(countryCode));
        }

        /// <summary>
        /// Returns the fetched preference only when the CPC code matches no Cpc entity or that CPC
        /// requires a preference. Otherwise it returns the null entity, so a preference on a CPC
        /// that does not need one is dropped.
        /// </summary>
        private PreferenceCode GetPreferenceCode(string preferenceCode, string cpcCode)
        {
            if (string.IsNullOrEmpty(preferenceCode))
            {
                return m_PersistenceController.GetNullEntity<PreferenceCode>();
            }

            var cpcCodeObject = m_PersistenceController.FetchEntity<Cpc>(new RdbQuery(typeof(Cpc), CpcDataRow.CodeEntityColumn, EntityQueryOp.EQ, cpcCode));
            if (BusinessObjectFunctions.IsBusinessObjectNull(cpcCodeObject) || cpcCodeObject.IsPreferenceRequired)
            {
                return m_PersistenceController.FetchEntity<PreferenceCode>(PreferenceCodeQueries.PreferenceCodeLookupQueryByCode(preferenceCode));
            }

            return m_PersistenceController.GetNullEntity<PreferenceCode>();
        }

        /// <summary>
        /// The first row alone gives the commodity and additional codes, while the quantity and
        /// third quantity passed to the units setter are sums over all rows with nulls skipped. An
        /// empty commodity code leaves all of these unset.
        /// </summary>
        private void AddCommodityCode(DeclarationItem item, IList<TransitionalRow> transitionalRows, ICommoditySupplementaryUnitsSetter supplementaryUnitsSetter)
        {
            TransitionalRow directAccountingRow = transitionalRows.First();
            if (string.IsNullOrEmpty(directAccountingRow.CommodityCode))
            {
                return;
            }

            item.TaricCommodityCode = directAccountingRow.CommodityCode;
            // Whether the code exists in the tariff is recorded rather than enforced; the code is
            // set either way.
            item.TaricCommodityCodeExistsInTariff = supplementaryUnitsSetter.IsValidCommodityCode(directAccountingRow.CommodityCode);

            supplementaryUnitsSetter.SetSupplementaryUnits(item, directAccountingRow.CommodityCode, transitionalRows.Sum(x => x.Quantity), transitionalRows.Sum(x => x.ItemThirdQuantity));

            if (!string.IsNullOrEmpty(directAccountingRow.CommodityAdditionalCode))
            {
                item.FirstAdditionalCode = directAccountingRow.CommodityAdditionalCode;
            }
        }

        /// <summary>
        /// VAT is added before duty. Each line is skipped when its inputs are missing or an
        /// identical line already exists.
        /// </summary>
        private void AddTaxlines(DeclarationItem item, TransitionalRow rowToApply)
        {
            AddVatTaxline(item, rowToApply);
            AddDutyTaxline(item, rowToApply);
        }

        /// <summary>
        /// Needs both a duty rate and a type. The payment method comes from the header unless the
        /// trimmed rate code is Z, and a row override with an amount is applied only to tax types
        /// starting with A.
        /// </summary>
        private void AddDutyTaxline(DeclarationItem item, TransitionalRow rowToApply)
        {
            if (string.IsNullOrEmpty(rowToApply.DutyRate) || string.IsNullOrEmpty(rowToApply.DutyType))
            {
                return;
            }

            TaxType taxType = m_PersistenceController.FetchEntity<TaxType>(TaxTypeQueries.TaxTypeByCode(rowToApply.DutyType));
            TaxRate taxRate = m_PersistenceController.FetchEntity<TaxRate>(TaxRateQueries.TaxRateByCode(rowToApply.DutyRate));

            Taxline taxline = AddTaxline(item, taxType, taxRate);
            // A null result means a line with the same type and rate already exists, so nothing on
            // that line is changed.
            if (taxline == null)
            {
                return;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(taxline.TaxRate) && taxline.TaxRate.Code.Trim() != "Z")
            {
                taxline.TaxPaymentMethod = GetTaxPaymentMethod(item.SadHeader);
            }

            if (taxType.Code.StartsWith("A", StringComparison.InvariantCultureIgnoreCase))
            {
                if (rowToApply.TaxAmount != null && !string.IsNullOrEmpty(rowToApply.TaxRateOverrideCode))
                {
                    taxline.TaxOverrideCode = m_PersistenceController.FetchEntity<TaxOverrideCode>(TaxOverrideCodeQueries.TaxOverrideByCode(rowToApply.TaxRateOverrideCode));
                    taxline.Amount = rowToApply.TaxAmount;
                }
            }
        }

        /// <summary>
        /// The VAT line always uses tax type B00 with the row's rate. Its override is applied
        /// whenever a code exists, even if VatAmount is null, whereas the duty line also needs an
        /// amount.
        /// </summary>
        private void AddVatTaxline(DeclarationItem item, TransitionalRow rowToApply)
        {
            if (string.IsNullOrEmpty(rowToApply.VatRate))
            {
                return;
            }

            TaxType taxType = m_PersistenceController.FetchEntity<TaxType>(TaxTypeQueries.TaxTypeByCode("B00"));
            TaxRate taxRate = m_PersistenceController.FetchEntity<TaxRate>(TaxRateQueries.TaxRateByCode(rowToApply.VatRate));
            Taxline taxline = AddTaxline(item, taxType, taxRate);
            if (taxline == null)
            {
                return;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(taxline.TaxRate) && taxline.TaxRate.Code.Trim() != "Z")
            {
                taxline.TaxPaymentMethod = GetTaxPaymentMethod(item.SadHeader);
            }

            if (!string.IsNullOrEmpty(rowToApply.VatRateOverrideCode))
            {
                taxline.TaxOverrideCode = m_PersistenceController.FetchEntity<TaxOverrideCode>(TaxOverrideCodeQueries.TaxOverrideByCode(rowToApply.VatRateOverrideCode));
                taxline.Amount = rowToApply.VatAmount;
            }
        }

        /// <summary>
        /// Returns null when a line with the same TaxType and TaxRate already exists, comparing
        /// entity references. Otherwise it adds a new line while disconnected and sets both fields.
        /// </summary>
        private Taxline AddTaxline(DeclarationItem item, TaxType taxType, TaxRate taxRate)
        {
            if (item.Taxlines.Where(taxline => taxline.TaxType == taxType && taxline.TaxRate == taxRate).DefaultIfEmpty(null).FirstOrDefault() != null)
            {
                return null;
            }

            item.PersistenceManager.Disconnect();
            Taxline tax = item.AddNewTaxline();
            item.PersistenceManager.Connect();
            tax.TaxType = taxType;
            tax.TaxRate = taxRate;
            return tax;
        }

        /// <summary>
        /// Chooses payment method code D when the header's FirstDanPrefix is a null entity, and F
        /// otherwise.
        /// </summary>
        private TaxPaymentMethod GetTaxPaymentMethod(SadHeader sadHeader)
        {
            return m_PersistenceController.FetchEntity<TaxPaymentMethod>(
                BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.FirstDanPrefix)
                    ? TaxPaymentMethodQueries.TaxPaymentMethodByCode("D")
                    : TaxPaymentMethodQueries.TaxPaymentMethodByCode("F"));
        }

        /// <summary>
        /// Skips codes that are empty after trimming. A document whose code, status and exact
        /// reference all match an existing one is not added again.
        /// </summary>
        private void AddDocument(DeclarationItem item, string transitionalRowDocumentCode, string transitionalRowDocumentStatus, string transitionalRowDocumentReference)
        {
            if (string.IsNullOrEmpty(transitionalRowDocumentCode?.Trim()))
            {
                return;
            }

            DocumentCode documentCode = m_PersistenceController.FetchEntity<DocumentCode>(RdbQueryLibrary.DocumentCodeLookupQueryByCode(transitionalRowDocumentCode));
            DocumentStatus documentStatus = m_PersistenceController.FetchEntity<DocumentStatus>(DocumentStatusQueries.GetDocumentStatus(transitionalRowDocumentStatus));

            if (item.Documents.Where(document => document.DocumentCode == documentCode && document.DocumentStatus == documentStatus && document.Reference == transitionalRowDocumentReference).DefaultIfEmpty(null).FirstOrDefault() != null)
            {
                return;
            }

            item.PersistenceManager.Disconnect();
            Document document = item.AddNewDocument();
            item.PersistenceManager.Connect();
            document.DocumentCode = documentCode;
            document.DocumentStatus = documentStatus;
            document.Reference = transitionalRowDocumentReference;
        }

        /// <summary>
        /// Up to five AI statement slots per row; codes that are blank after trimming are ignored.
        /// </summary>
        private void AddAiStatements(TransitionalRow rowToApply, DeclarationItemMetaData metadata)
        {
            if (!string.IsNullOrEmpty(rowToApply.AiStatementCode?.Trim()))
            {
                AddNewAiStatementLine(metadata, rowToApply.AiStatementCode, rowToApply.AiStatementText);
            }

            if (!string.IsNullOrEmpty(rowToApply.AiStatementCode2?.Trim()))
            {
                AddNewAiStatementLine(metadata, rowToApply.AiStatementCode2, rowToApply.AiStatementText2);
            }

            if (!string.IsNullOrEmpty(rowToApply.AiStatementCode3?.Trim()))
            {
                AddNewAiStatementLine(metadata, rowToApply.AiStatementCode3, rowToApply.AiStatementText3);
            }

            if (!string.IsNullOrEmpty(rowToApply.AiStatementCode4?.Trim()))
            {
                AddNewAiStatementLine(metadata, rowToApply.AiStatementCode4, rowToApply.AiStatementText4);
            }

            if (!string.IsNullOrEmpty(rowToApply.AiStatementCode5?.Trim()))
            {
                AddNewAiStatementLine(metadata, rowToApply.AiStatementCode5, rowToApply.AiStatementText5);
            }
        }

        /// <summary>
        /// Deduplicates across all rows of the item by exact code and text, keeping first-seen
        /// order.
        /// </summary>
        private void AddNewAiStatementLine(DeclarationItemMetaData metadata, string aiStatementCodeValue, string aiStatementTextValue)
        {
            if (!metadata.AiStatements.Any(x => x.Code == aiStatementCodeValue && x.Text == aiStatementTextValue))
            {
                metadata.AiStatements.Add(new AiStatementMetaData { Code = aiStatementCodeValue, Text = aiStatementTextValue });
            }
        }

        /// <summary>
        /// Builds one package per distinct non-empty package kind, and rows with no kind are
        /// ignored. The count is the sum of PackagesNumberOf over that kind's rows, or null if all
        /// are null. Example: two rows of kind K1 with counts 3 and 2 give 5.
        /// </summary>
        private void AddPackagesAndMarks(DeclarationItem item, IList<TransitionalRow> rowsToApply)
        {
            item.PersistenceManager.Disconnect();
            var kinds = rowsToApply.Where(y => !string.IsNullOrEmpty(y.PackageKind)).Select(x => x.PackageKind).Distinct().ToList();
            item.PersistenceManager.Connect();

            foreach (string kind in kinds)
            {
                PackageKind pkg = m_PersistenceController.FetchEntity<PackageKind>(PackageKindQueries.GetPackageKindFromCode(kind));
                item.PersistenceManager.Disconnect();
                IList<TransitionalRow> groupedRowsByPackageKind = rowsToApply.Where(y => y.PackageKind == kind).ToList();
                // Matches on the package kind reference and on marks equal, ignoring case, to any
                // row in the group; packages with null marks never match.
                Package existingPackage = item.Packages.Where(package => package.PackageKind == pkg && package.Marks != null && groupedRowsByPackageKind.Any(x => string.Equals(x.PackagesMarksAndNumbers, package.Marks, StringComparison.InvariantCultureIgnoreCase))).DefaultIfEmpty(null).FirstOrDefault();
                int? numberOfPackages = groupedRowsByPackageKind.Any(d => d.PackagesNumberOf != null) ? groupedRowsByPackageKind.Sum(d => d.PackagesNumberOf) : null;
                item.PersistenceManager.Connect();

                if (existingPackage != null)
                {
                    // An existing match, such as a restored original package, has its count
                    // overwritten rather than added to.
                    existingPackage.NumberOfPackages = numberOfPackages;
                }
                else
                {
                    item.PersistenceManager.Disconnect();
                    // A new package takes the first non-empty marks of the group.
                    Package package = item.AddNewPackage();
                    item.PersistenceManager.Connect();
                    package.PackageKind = pkg;
                    package.Marks = groupedRowsByPackageKind.Where(x => !string.IsNullOrEmpty(x.PackagesMarksAndNumbers)).Select(y => y.PackagesMarksAndNumbers).FirstOrDefault();
                    package.NumberOfPackages = numberOfPackages;
                }
            }
        }

        /// <summary>
        /// Records the row's invoice number as a commercial invoice previous document of the
        /// previous-documents class, unless one with the same reference already exists. This path
        /// does not go through the nine-document check in AddPreviousDocument.
        /// </summary>
        private static void AddCommercialInvoicePreviousDocument(DeclarationItem item, TransitionalRow rowToApply)
        {
            if (string.IsNullOrEmpty(rowToApply.InvoiceNumber))
            {
                return;
            }

            PreviousDocumentType commercialInvoice = PreviousDocumentTypeDataRow.Commercialinvoice(item.PersistenceManager);
            PreviousDocumentClass prevDocClass = PreviousDocumentClassDataRow.PreviousDocuments(item.PersistenceManager);

            item.PersistenceManager.Disconnect();
            PreviousDocument prevDoc = item.PreviousDocuments.Where(document => document.PreviousDocumentType == commercialInvoice && document.PreviousDocumentClass == prevDocClass && document.Reference == rowToApply.InvoiceNumber).DefaultIfEmpty(null).FirstOrDefault();
            item.PersistenceManager.Connect();

            if (prevDoc != null)
            {
                return;
            }

            item.PersistenceManager.Disconnect();
            prevDoc = item.AddNewPreviousDocument();
            item.PersistenceManager.Connect();
            prevDoc.PreviousDocumentType = commercialInvoice;
            prevDoc.PreviousDocumentClass = prevDocClass;
            prevDoc.Reference = rowToApply.InvoiceNumber;
        }

        /// <summary>
        /// Replays the package snapshot into the item inside one disconnected block, with no
        /// duplicate check.
        /// </summary>
        private void AddOriginalPackages(DeclarationItem item)
        {
            item.PersistenceManager.Disconnect();
            foreach (WrappedPackage pkg in m_ExitingPackages)
            {
                Package newPackage = item.AddNewPackage();
                newPackage.PackageKind = pkg.PackageKind;
                newPackage.Marks = pkg.Marks;
                newPackage.NumberOfPackages = pkg.NumberOfPackages;
            }

            item.PersistenceManager.Connect();
        }

        /// <summary>
        /// Replays the previous-document snapshot into the item inside one disconnected block, with
        /// no duplicate check.
        /// </summary>
        private void AddOriginalPreviousDocuments(DeclarationItem item)
        {
            item.PersistenceManager.Disconnect();
            foreach (WrappedPreviousDocument document in m_ExistingPreviousDocuments)
            {
                PreviousDocument newDoc = item.AddNewPreviousDocument();
                newDoc.PreviousDocumentType = document.PreviousDocumentType;
                newDoc.PreviousDocumentClass = document.PreviousDocumentClass;
                newDoc.Reference = document.Reference;
            }

            item.PersistenceManager.Connect();
        }

        /// <summary>
        /// Plain value holders, so the snapshot outlives deleting or purging the source item.
        /// </summary>
        private class WrappedPreviousDocument
        {
            public PreviousDocumentClass PreviousDocumentClass { get; set; }

            public PreviousDocumentType PreviousDocumentType { get; set; }

            public string Reference { get; set; }
        }

        private class WrappedPackage
        {
            public PackageKind PackageKind { get; set; }

            public string Marks { get; set; }

            public int? NumberOfPackages { get; set; }
        }

        /// <summary>
        /// Appends copies of the item's previous documents and packages to the snapshot lists; both
        /// callers run it before the item is deleted or purged.
        /// </summary>
        private void StoreCurrentItemDetails(DeclarationItem existingItem)
        {
            foreach (PreviousDocument prevDoc in existingItem.PreviousDocuments)
            {
                m_ExistingPreviousDocuments.Add(new WrappedPreviousDocument
                {
                    PreviousDocumentClass = prevDoc.PreviousDocumentClass,
                    PreviousDocumentType = prevDoc.PreviousDocumentType,
                    Reference = prevDoc.Reference
                });
            }

            foreach (Package package in existingItem.Packages)
            {
                m_ExitingPackages.Add(new WrappedPackage
                {
                    PackageKind = package.PackageKind,
                    Marks = package.Marks,
                    NumberOfPackages = package.NumberOfPackages
                });
            }
        }

        /// <summary>
        /// Iterates a copied array because DeleteItem changes the collection being enumerated.
        /// </summary>
        private void RemoveExistingItems(Declaration declaration)
        {
            DeclarationItem[] declarationItems = declaration.SadHeader.DeclarationItems.ToArray();
            foreach (DeclarationItem declarationItem in declarationItems)
            {
                declaration.SadHeader.DeleteItem(declarationItem);
            }
        }

        /// <summary>
        /// Subtracts removed rows from their items, grouped by item number; a group whose number
        /// matches no item is skipped. The header invoice amount is then recomputed.
        /// </summary>
        public void ReBuild(Declaration declaration, IEnumerable<TransitionalRow> removedTransitionalRows)
        {
            foreach (var groupedItemRow in removedTransitionalRows.GroupBy(row => row.ItemNumber)
                .OrderBy(x => x.Key)
                .ToDictionary(grp => grp.Key, grp => grp.ToList()))
            {
                // Get Item
                var item = declaration.SadHeader.DeclarationItems.DefaultIfEmpty(null).FirstOrDefault(x => x.ItemNumber == groupedItemRow.Key);
                if (item != null)
                {
                    ReCalculateItemTotals(item, groupedItemRow.Value);
                }
            }

            RecalculateHeaderTotal(declaration);
        }

        /// <summary>
        /// Single-item form: all removed rows are applied to the given item whatever their
        /// ItemNumber.
        /// </summary>
        public void ReBuild(DeclarationItem item, IEnumerable<TransitionalRow> removedTransitionalRows)
        {
            ReCalculateItemTotals(item, removedTransitionalRows.ToList());
            RecalculateHeaderTotal(item.SadHeader.Declaration);
        }

        /// <summary>
        /// Each total is reduced only if it is set and not smaller than the removed amount;
        /// otherwise it stays as it was, so it never goes below zero. Example: net mass 10 minus a
        /// removed 4 gives 6, but minus 12 stays 10.
        /// </summary>
        private static void ReCalculateItemTotals(DeclarationItem item, IList<TransitionalRow> removedTransitionalRows)
        {
            double removedItemNetMass = Convert.ToDouble(removedTransitionalRows.Sum(x => x.ItemNetMass ?? 0));
            if (item.NetMass != null && item.NetMass.Value >= removedItemNetMass)
            {
                item.NetMass -= removedItemNetMass;
            }

            double removedItemGrossMass = Convert.ToDouble(removedTransitionalRows.Sum(x => x.ItemGrossMass ?? 0));
            if (item.GrossMass != null && item.GrossMass.Value >= removedItemGrossMass)
            {
                item.GrossMass -= removedItemGrossMass;
            }

            // The removed item value uses the same rule as PopulateCommonValuesOnItem: unit price
            // times quantity, and total value otherwise.
            decimal val = 0;
            foreach (var transitionalRow in removedTransitionalRows)
            {
                if (transitionalRow.UnitPrice != null && transitionalRow.Quantity != null)
                {
                    val = val + (transitionalRow.UnitPrice.Value * transitionalRow.Quantity.Value);
                }
                else if (transitionalRow.TotalValue != null)
                {
                    val = val + transitionalRow.TotalValue.Value;
                }
            }

            if (item.ItemPrice != null && item.ItemPrice.Value >= val)
            {
                item.ItemPrice -= val;
            }

            double removedItemStatisticalValue = Convert.ToDouble(removedTransitionalRows.Sum(x => x.ItemStatisticalValue ?? 0));
            if (item.StatisticalValue != null && item.StatisticalValue.Value >= removedItemStatisticalValue)
            {
                item.StatisticalValue -= removedItemStatisticalValue;
            }

            // Supplementary units are reduced by the removed rows' summed Quantity, the same kind
            // of sum AddCommodityCode passes to the units setter.
            double removedQuantity = Convert.ToDouble(removedTransitionalRows.Sum(x => x.Quantity ?? 0));
            if (item.SupplementaryUnits != null && item.SupplementaryUnits.Value >= removedQuantity)
            {
                item.SupplementaryUnits -= removedQuantity;
            }

            double removedThirdQty = Convert.ToDouble(removedTransitionalRows.Sum(x => x.ItemThirdQuantity ?? 0));
            if (item.ThirdQuantity != null && item.ThirdQuantity.Value >= removedThirdQty)
            {
                item.ThirdQuantity -= removedThirdQty;
            }
        }
    }
}
