/*
 * Moves rows of customs worksheets into a declaration or one of its items, lets the user review
 * and drop rows already linked, and saves the links through the client worksheet service. Each
 * import path shows a lookup dialog to pick worksheets and a modal presenter to pick rows. It
 * records which header and reference each row belongs to, then hands the chosen rows to a
 * DeclarationBuilder. Chosen and saved links are held in a cache keyed by item number, beside maps
 * from row id to header id and from header id to reference, which MakeTransitionalData reads by
 * indexer and so must be filled first. The first declaration seen is kept and doubles as the
 * change flag, so Save does nothing until an import or removal has reached it.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Client.Worksheet.DataModel;
    using CYRETIX.Sequoia.Client.Worksheet.ExistingTransitionalData;
    using CYRETIX.Sequoia.Client.Worksheet.Properties;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using WorksheetRowItem = CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet.WorksheetRowItem;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Worksheet;
    using Microsoft.Practices.Unity;
    using Omu.ValueInjecter;

    public class TransitionalDataController : ITransitionalDataController {

        protected IUnityContainer UnityContainer { get; private set; }
        protected IClientWorksheetService ClientWorksheetService { get; private set; }
        protected IModalDialogService ModalDialogService { get; private set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Cache of transitional data keyed by declaration item number. GetAllExistingWorksheetData
        /// replaces it wholesale, while BuildTransitionalData and RemoveFromTransitionalRowCache
        /// edit single entries. Save sends each entry whose key still matches an item on the
        /// declaration.
        /// </summary>
        private IDictionary<int, List<ITransitionalData>> m_TransitionalDataRows = new Dictionary<int, List<ITransitionalData>>();
        /// <summary>
        /// Worksheet header id to worksheet reference. Entries are only added, never overwritten,
        /// so the first reference seen for a header is kept. MakeTransitionalData indexes it
        /// directly, which throws KeyNotFoundException for an unrecorded header.
        /// </summary>
        private readonly IDictionary<Guid, string> m_WorksheetReferences = new Dictionary<Guid, string>();
        /// <summary>
        /// Worksheet row id to owning header id, filled by UpdateStoredWorksheetRowIds and
        /// GetAllExistingWorksheetData with the first mapping kept; read by indexer in
        /// MakeTransitionalData.
        /// </summary>
        private readonly IDictionary<Guid, Guid> m_WorksheetRowHeaders = new Dictionary<Guid, Guid>();
        /// <summary>
        /// Set once by SetDeclaration and never cleared; its presence is all HasChanges checks.
        /// </summary>
        private Declaration m_Declaration;
        /// <summary>
        /// Selection context from the header dialog of ImportIntoDeclaration; stays null on the
        /// item import and review paths, which Save reads as no worksheet finalising.
        /// </summary>
        private SelectedWorksheetContext m_Context;

        public TransitionalDataController(IUnityContainer unityContainer,
            IClientWorksheetService clientWorksheetService,
            IModalDialogService modalDialogService,
            ILookupDialogService lookupDialogService,
            IMessageBoxService messageBoxService,
            IValidationDialogService validationDialogService,
            IDomainEntitiesProvider domainEntitiesProvider,
            IPersistenceControllerService persistenceControllerService,
            ISequoiaEntityLookupService lookupService,
            IServiceClientFactory serviceClientFactory) {
            m_ValidationDialogService = validationDialogService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_PersistenceControllerService = persistenceControllerService;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            UnityContainer = unityContainer;
            ClientWorksheetService = clientWorksheetService;
            ModalDialogService = modalDialogService;
            LookupDialogService = lookupDialogService;
            MessageBoxService = messageBoxService;
        }

        #region ITransitionalDataController members

        /// <summary>
        /// Returns true when there is nothing to save or the save succeeds, and false only when the
        /// service save fails, after its errors are shown. The return value reflects only the save
        /// call, not the finalising step.
        /// </summary>
        public bool Save() {
            if (!HasChanges()) {
                return true;
            }
                   var errors = new List<string>();
            var dataItems = new List<IWorksheetRowItem>();
                    foreach (var transitionalDataGroup in m_TransitionalDataRows) {
                         // Groups whose item number no longer matches an item on the declaration
                         // are skipped, which also keeps the First lookup in MakeWorksheetItem
                         // from throwing.
                         if (m_Declaration.SadHeader.DeclarationItems.FirstOrDefault(x => x.ItemNumber == transitionalDataGroup.Key) != null) {
                                 foreach (var transitionalData in transitionalDataGroup.Value) {
                                        dataItems.Add(MakeWorksheetItem(transitionalData));
                                 }
                         }
                 }

            // The save is keyed by the declaration UCR and its part number; the service adds
            // messages to errors when it returns false.
            if (!ClientWorksheetService.SaveTransitionalData(m_Declaration.SadHeader.DeclarationUcr, m_Declaration.SadHeader.DeclartionUcrPartNumber, dataItems, errors)) {
                // Each error string becomes an error-type failed validation result shown under the
                // save-failed caption.
                m_ValidationDialogService.CheckAndNotify(errors.Select(x => (IFailedValidationResult)new FailedValidationResult {
                    ErrorMessage = x,
                    ErrorType = FailedValidationType.Error
                }), Resources.TransitionalDataControllerSaveFailedCaption);
                return false;
            }

            // Distinct references of every header recorded in the map, which includes headers
            // loaded from saved data as well as those just imported.
            var references = m_WorksheetReferences.Select(worksheetReference => worksheetReference.Value).Distinct().ToList();

            // We can exit here if the import went via a declaration item rather than importing transitional data into a full Sad.
            if (WasImportedToDeclarationItem()) {
                return true;
            }

            // We only need to finalise the worksheet headers if they have not already been finalised.
            if (!HaveWorkSheetHeadersAlreadyBeenFinalised(references)) {
                // Only headers left flagged AutoFinalise are candidates. With an empty reference
                // list the check above returns true, so this block is skipped.
                foreach (var transitional in m_Context.SelectedWorksheetHeaders.Where(x => x.AutoFinalise)) {
                    if(DetermineWorksheetsToFinalise(transitional)) {
                        // Finalising is requested by worksheet reference, and any errors are
                        // appended to the list already used for the save.
                        ClientWorksheetService.ToggleFinaliseWorksheet(transitional.WorksheetReference, errors);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// m_Context is assigned only in ImportIntoDeclaration, so null means the rows came through
        /// ImportIntoDeclarationItem or a review dialog.
        /// </summary>
        private bool WasImportedToDeclarationItem() {
            return m_Context == null;
        }

        /// <summary>
        /// A header qualifies when every row was either chosen now or is already linked to a
        /// declaration item; one unused, unlinked row keeps it open. A header with no rows
        /// qualifies, since All over an empty list is true.
        /// </summary>
        private bool DetermineWorksheetsToFinalise(TransitionalDataViewObject transitionalDataViewObject) {
            return transitionalDataViewObject.WorksheetRows.All(x => x.UseRow || x.HasBeenLinkedToDeclarationItem);
        }

        /// <summary>
        /// Fetches each header by reference from the service; true when every one is finalised,
        /// including for an empty list.
        /// </summary>
        private bool HaveWorkSheetHeadersAlreadyBeenFinalised(List<string> references) {
            return references.Select(reference => ClientWorksheetService.GetWorksheetHeader(reference))
                             .All(header => header.WorksheetStatus == (int)WorksheetStatus.Finalised);
        }

        /// <summary>
        /// Converts a cached item into the entity the save takes. InjectFrom copies same-named
        /// properties first, then ids whose names differ are set by hand.
        /// </summary>
        private IWorksheetRowItem MakeWorksheetItem(ITransitionalData transitionalData) {
            IWorksheetRowItem worksheetRowItem = new WorksheetRowItem();
            worksheetRowItem.InjectFrom(transitionalData);

            // Fills a missing total from price and quantity: unit price 2.50 and quantity 4 give
            // 10.00. A total already copied is kept, and a missing price or quantity leaves it
            // null.
            if (!worksheetRowItem.TotalValue.HasValue && transitionalData.UnitPrice.HasValue && transitionalData.Quantity.HasValue) {
                worksheetRowItem.TotalValue = transitionalData.UnitPrice * transitionalData.Quantity;
            }

            worksheetRowItem.WorksheetRowID = transitionalData.WorksheetRowId;
            // The item id is resolved afresh from the stored declaration by item number rather
            // than taken from the cached DeclarationItemID.
            worksheetRowItem.DeclarationItemID = m_Declaration.SadHeader.DeclarationItems.First(x => x.ItemNumber == transitionalData.ItemNumber).ItemID;
            return worksheetRowItem;
        }

        /// <summary>
        /// Any path that reached SetDeclaration makes this true, even when the row dialog that
        /// followed was cancelled.
        /// </summary>
        private bool HasChanges() {
            return m_Declaration != null;
        }

        /// <summary>
        /// Full import: check type and acceptance, pick worksheets, pick rows in the header dialog,
        /// record row ownership, build the declaration, then cache the chosen rows for Save.
        /// </summary>
        public void ImportIntoDeclaration(Declaration declaration, IPersistenceController persistenceController) {
            if (!CheckTransitionalDataAvailableForDeclarationType(declaration.DeclarationType)) {
                return;
            }

            // A declaration with an acceptance response on any of its SAD responses is refused
            // with an alert.
            if (declaration.SadHeader.SadResponses.Any(x => x.SadAcceptanceResponses.Any())) {
                MessageBoxService.Alert(Resources.ImportFromWorksheetCaption, Resources.ImportFromWorksheetForAcceptedDeclarationMessage, Resources.ImportFromWorksheetForAcceptedDeclarationMessageText);
                return;
            }

            var selectedWorkSheets = FetchWorksheetsByCustomerAndDeclarationType(declaration.DeclarationType, declaration.JobHeader.Customer);
            // null means the lookup was cancelled or returned something other than a list of rows.
            if (selectedWorkSheets == null) {
                return;
            }

            // Runs before the row dialog, so even a cancelled selection leaves HasChanges true.
            SetDeclaration(declaration);

            var worksheetModel = GetHeaderTransitionalDataRows(selectedWorkSheets, false);
            // Assigned before the empty and 99-item checks, so after any header dialog, even a
            // cancelled one that yields an empty context, Save takes the finalise path.
            m_Context = worksheetModel;

            var rowModels = worksheetModel.SelectedWorksheetRows;

            if (!rowModels.Any()) {
                return;
            }

            // Counts distinct item numbers across the selected rows: 99 pass, while 100 raise the
            // alert and nothing is built.
            if (rowModels.GroupBy(x => x.ItemNumber).Count() > 99) {
                MessageBoxService.Alert(Resources.ImportWorksheetRowWithMoreThan99ItemCaption,
                                        Resources.ImportWorksheetRowsWithMoreThan99Message,
                                        Resources.ImportWorksheetRowsWithMoreThan99MessageText);
                return;
            }

            // Rows are matched to their worksheet by reference, and each row id is recorded
            // against that worksheet's header id for MakeTransitionalData.
            foreach (var selectedWorkSheet in selectedWorkSheets) {
                var selectedWorkSheetRows = rowModels.Where(x => x.WorksheetReference == selectedWorkSheet.WorksheetReference).ToArray();
                UpdateStoredWorksheetRowIds(selectedWorkSheetRows.Select(x => x.WorksheetRowId).Distinct(), selectedWorkSheet.WorksheetHeaderID);
            }

            // Loading saved links fills the row-header and reference maps; it does nothing when
            // the cache already holds entries.
            GetAllExistingWorksheetData(declaration);
            // Emptied whether just loaded or left from earlier calls, so only this import's rows
            // end up cached.
            m_TransitionalDataRows.Clear();

            var builder = new DeclarationBuilder(m_LookupService, m_ServiceClientFactory, MessageBoxService);
            var supplementaryUnits = UnityContainer.Resolve<ICommoditySupplementaryUnitsSetter>();
            // Build receives the whole selection context and a supplementary units setter resolved
            // from the container.
            builder.Build(declaration, worksheetModel, persistenceController, supplementaryUnits);
            
            // Runs after Build, so the item-number lookup in MakeTransitionalData sees the
            // declaration as Build left it.
            UpdateTransitionalData(rowModels);
        }

        /// <summary>
        /// Lets the user pick worksheets for a customer and returns the chosen rows as new
        /// IWorksheetRow entities. Returns null on cancel or when no rows are chosen, and touches
        /// neither the caches nor the stored declaration.
        /// </summary>
        public IList<IWorksheetRow> ImportToStockHeader(string customerShortCode) {
            var pManager = m_PersistenceControllerService.CreatePersistenceController();
            var declarationTypes = pManager.FetchEntities<DeclarationType>(DeclarationTypeQueries.GetDeclarationTypeByCode("IFD"));
            // Takes the first declaration type the code query returns; an empty result throws.
            var declarationType = declarationTypes[0];

            var additionalParameters = new Dictionary<string, object> {
                {"Title", Resources.AvailableWorksheetsLookupTitle},
                {"Description", Resources.AvailableWorksheetsLookupDescription},
                {"GridBuilderName", Constants.GridBuilderNames.AvailableWorksheetGridBuilderName},
                {"Width", 600},
                {"DeclarationType", declarationType},
                {"Customer", customerShortCode}
            };

            var selectedWorkSheets = LookupDialogService.Lookup("presenter://lookupWorksheetsList", additionalParameters) as List<AvailableWorksheetRow>;
            if (selectedWorkSheets == null) {
                return null;
            }
            // Organising is disabled in the header dialog on this path.
            var rowModels = GetHeaderTransitionalDataRows(selectedWorkSheets, true).SelectedWorksheetRows;
            if (!rowModels.Any())
                return null;
            return GetWorksheetRowsFromTransitionalRows(rowModels);
        }

        /// <summary>
        /// Each entity comes from the domain entities provider and receives the row's same-named
        /// properties.
        /// </summary>
        private IList<IWorksheetRow> GetWorksheetRowsFromTransitionalRows(IEnumerable<TransitionalRow> transitionalRows) {
            var rows = new List<IWorksheetRow>();
            foreach (var row in transitionalRows) {
                var domainEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>();
                domainEntity.InjectFrom(row);
                rows.Add(domainEntity);
            }
            return rows;
        }

        /// <summary>
        /// Only unseen row ids are added; a row already mapped keeps its first header id.
        /// </summary>
        private void UpdateStoredWorksheetRowIds(IEnumerable<Guid> rowIds, Guid worksheetHeaderId) {
            foreach (var rowId in rowIds) {
                Guid worksheetHeader;
                if (!m_WorksheetRowHeaders.TryGetValue(rowId, out worksheetHeader)) {
                    m_WorksheetRowHeaders.Add(rowId, worksheetHeaderId);
                }
            }
        }

        /// <summary>
        /// Keeps the first declaration given; later calls with another declaration are ignored.
        /// </summary>
        private void SetDeclaration(Declaration declaration) {
            if (m_Declaration == null) {
                m_Declaration = declaration;
            }
        }
        /// <summary>
        /// Item import: one worksheet is picked and its rows are filtered against a pseudo row
        /// built from the item. The user confirms rows, and the item's cache entry is replaced
        /// before the item is built.
        /// </summary>
        public void ImportIntoDeclarationItem(DeclarationItem item, IPersistenceController persistenceController) {
                   if (!CheckTransitionalDataAvailableForDeclarationType(item.SadHeader.Declaration.DeclarationType)) {
                        return;
                 }
            var selectedWorkSheet = FetchWorksheetByCustomerAndDeclarationType(item.SadHeader.Declaration.DeclarationType, item.SadHeader.Declaration.JobHeader.Customer);
            if (selectedWorkSheet == null) {
                return;
            }

            SetDeclaration(item.SadHeader.Declaration);
            
            // The configurator, built from the item, decides which item fields take part in
            // matching.
            var rowConfigurator = new RowMatcherConfigurator(item);
            var psuedoRow = MakeFakeItemRow(item, rowConfigurator);
            var rowModels = GetItemTransitionalDataRows(selectedWorkSheet, psuedoRow, rowConfigurator);

            if (!rowModels.Any())
                return;
            

            // Every chosen row belongs to the single picked header, whose reference the lookup
            // already recorded.
            UpdateStoredWorksheetRowIds(rowModels.Select(x => x.WorksheetRowId).Distinct(), selectedWorkSheet.WorksheetHeaderID);

            // Must run before MakeTransitionalData so saved links for other items are cached and
            // the ownership maps are filled.
            GetAllExistingWorksheetData(item.SadHeader.Declaration);

            // Passing the item ties every row to this item's id and number whatever the row's own
            // ItemNumber says; the item's cache entry is replaced, not merged.
            BuildTransitionalData(item.ItemNumber, rowModels.Select(x => MakeTransitionalData(x, item)).ToList());
            var rows = new List<TransitionalRow>();
            // Rows are rebuilt from the cache entry, so the builder gets the same values Save will
            // send.
            foreach (var keyValuePair in m_TransitionalDataRows.Where(x => x.Key == item.ItemNumber)) {
                foreach (var value in keyValuePair.Value) {
                    rows.Add(MakeTransitionalRow(value));
                }
            }

            var builder = new DeclarationBuilder(m_LookupService, m_ServiceClientFactory, MessageBoxService);
            var supplementaryUnits = UnityContainer.Resolve<ICommoditySupplementaryUnitsSetter>();
            // m_Context stays unset on this path, so Save stops after saving without finalising.
            builder.Build(item, rows, persistenceController, supplementaryUnits);

        }

        /// <summary>
        /// Groups the converted rows by the item number MakeTransitionalData resolved and replaces
        /// each matching cache entry; other item numbers are left alone.
        /// </summary>
        private void UpdateTransitionalData(IEnumerable<TransitionalRow> transitionalRows) {
            var transitionalData = transitionalRows
                .Select(transitionalRow => MakeTransitionalData(transitionalRow, null))
                .ToList()
                .GroupBy(row => row.ItemNumber)
                .OrderBy(group => group.Key)
                .ToDictionary(grp => grp.Key, grp => grp.ToList());
            
            BuildTransitionalData(transitionalData);
        }

        /// <summary>
        /// Builds a cache item for a chosen row. Both map lookups use indexers, so the row id must
        /// be in m_WorksheetRowHeaders and its header in m_WorksheetReferences, or
        /// KeyNotFoundException is thrown.
        /// </summary>
        private ITransitionalData MakeTransitionalData(TransitionalRow transitionalRow, DeclarationItem item) {
            ITransitionalData transitionalData = new TransitionalData();
            transitionalData.InjectFrom(transitionalRow);
            transitionalData.WorksheetRowItemID = transitionalRow.WorksheetRowItemId;
            transitionalData.WorksheetHeaderId = m_WorksheetRowHeaders[transitionalRow.WorksheetRowId];

            // With no item, or a null-entity item, the item is found on the stored declaration by
            // the row's item number; otherwise the given item is used.
            var declarationItem = item == null || item.IsNullEntity 
                ? m_Declaration.SadHeader.DeclarationItems.FirstOrDefault(x => x.ItemNumber == transitionalRow.ItemNumber) 
                : item;

            transitionalData.DeclarationItemID = declarationItem.ItemID;
            transitionalData.ItemNumber = declarationItem.ItemNumber;
            transitionalData.DeclarationID = declarationItem.SadHeader.DeclarationID;
            transitionalData.WorksheetReference = m_WorksheetReferences[transitionalData.WorksheetHeaderId];
            // The type follows the stored declaration, not the row.
            transitionalData.WorksheetType = m_Declaration.DeclarationType.IsImport ? "Import" : "Export";

            return transitionalData;
        }

        /// <summary>
        /// Replaces one cache entry per key of the given dictionary.
        /// </summary>
        private void BuildTransitionalData(IDictionary<int, List<ITransitionalData>> transitionalRows) {
            foreach (var transitionals in transitionalRows) {
                BuildTransitionalData(transitionals.Key, transitionals.Value);
            }
        }

        /// <summary>
        /// An existing list is cleared and refilled in place, so holders of that list see the new
        /// rows; a new key stores the given list itself.
        /// </summary>
        private void BuildTransitionalData(int itemNumber, List<ITransitionalData> transitionalData) {
            List<ITransitionalData> existingData;
            if (m_TransitionalDataRows.TryGetValue(itemNumber, out existingData)) {
                existingData.Clear();
                existingData.AddRange(transitionalData);
            }
            else {
                m_TransitionalDataRows.Add(itemNumber, transitionalData);
            }
        }

        /// <summary>
        /// Reverse of the copy in MakeTransitionalData: same-named properties plus the differently
        /// cased row item id.
        /// </summary>
        private TransitionalRow MakeTransitionalRow(ITransitionalData transitionalData) {
            var transitionalRow = new TransitionalRow();
            transitionalRow.InjectFrom(transitionalData);
            transitionalRow.WorksheetRowItemId = transitionalData.WorksheetRowItemID;
            return transitionalRow;
        }

        /// <summary>
        /// Builds a row holding only the item fields the configurator enables. Disabled text fields
        /// are empty strings, and rate and percentage fields stay unset unless enabled and present.
        /// </summary>
        private TransitionalRow MakeFakeItemRow(DeclarationItem item, RowMatcherConfigurator configurator) {
            var row = new TransitionalRow {
                Currency = configurator.UseCurrency ? item.SadHeader.InvoiceAmountCurrency.Code : string.Empty, 
                CommodityCode = configurator.UseCommodityCode ? item.TaricCommodityCode : string.Empty, 
                CustomsProcedureCode = configurator.UseCustomsProcedureCode ? item.CustomsProcedureCode : string.Empty,
                DestinationCountry =  configurator.UseDestinationCountry ? item.DestinationCountry.IsoCode : string.Empty,
                DispatchCountry = configurator.UseDispatchCountry ? item.DispatchCountry.IsoCode : string.Empty,
                PreferenceCode = configurator.UsePreference ? item.PreferenceCode.Code : string.Empty,
                QuotaOrderNumber = configurator.UseQuotaOrderNumber ? item.QuotaOrderNumber : string.Empty,
                UnDangerousGoodsCode = configurator.UseUnDangerousGoodsCode ? item.UNDangerousGoods : string.Empty,
                ValuationAdjustmentCode = configurator.UseValuationAdjustmentCode ? item.ValuationAdjustment.Code : string.Empty,
                ValuationMethodCode = configurator.UseValuationMethodCode ? item.ValuationMethod.Code : string.Empty,
                OriginCountry = configurator.UseOriginCountry ? item.OriginCountry.IsoCode : string.Empty
            };

            // The first tax line with type code B00 supplies the VAT rate.
            var vatTaxType = item.Taxlines.FirstOrDefault(x => x.TaxType.Code == "B00");
            if(vatTaxType != null && configurator.UseVatRate)
                row.VatRate = vatTaxType.TaxRate.Code;
            
            // The duty line is the first tax line other than that one: with no B00 line it is
            // simply the first tax line, and with only a B00 line it is null.
            var dutyTaxType = item.Taxlines.FirstOrDefault(x => x != vatTaxType);
            if (dutyTaxType != null && configurator.UseDutyRate) {
                row.DutyType = dutyTaxType.TaxType.Code;
                row.DutyRate = dutyTaxType.TaxRate.Code;
            }
            // Converted to decimal to fit the row's percentage field.
            if (item.ValuationAdjustmentPercent.HasValue && configurator.UseValuationAdjustmentPercentage)
                row.ValuationAdjustmentPercentage = Convert.ToDecimal(item.ValuationAdjustmentPercent.Value);
            return row;

        }

        /// <summary>
        /// Queries saved transitional data by declaration id, fills the ownership maps without
        /// overwriting entries, and replaces the cache grouped by item number. A null or empty
        /// result leaves the cache empty, so the next call queries again.
        /// </summary>
        private void GetAllExistingWorksheetData(Declaration declaration) {
            //if we already have the data, we don't repopulate....
            if (m_TransitionalDataRows.Count > 0) {
                return;
            }

            // The declaration id is formatted into the query text between single quotes.
            var query = new SequoiaQuery(string.Format("([DeclarationID] = '{0}')", declaration.DeclarationID));
            var data = ClientWorksheetService.GetTransitionalData(query, new List<string>());

            if (data == null) {
                return;
            }

            foreach (var rowData in data) {
                Guid worksheetHeaderId;
                if (!m_WorksheetRowHeaders.TryGetValue(rowData.WorksheetRowId, out worksheetHeaderId)) {
                    m_WorksheetRowHeaders.Add(rowData.WorksheetRowId, rowData.WorksheetHeaderId);
                }

                string reference;
                if (!m_WorksheetReferences.TryGetValue(rowData.WorksheetHeaderId, out reference)) {
                    m_WorksheetReferences.Add(rowData.WorksheetHeaderId, rowData.WorksheetReference);
                }
            }

            // Swaps in a new dictionary instance, so lists held from the old cache are no longer
            // part of it.
            m_TransitionalDataRows = data
                .GroupBy(row => row.ItemNumber)
                .OrderBy(group => group.Key)
                .ToDictionary(grp => grp.Key, grp => grp.ToList());
        }

        /// <summary>
        /// Returns an empty context when no header could be loaded or the dialog isn't confirmed
        /// with Ok; a confirmed result of another type yields null.
        /// </summary>
        private SelectedWorksheetContext GetHeaderTransitionalDataRows(IEnumerable<AvailableWorksheetRow> worksheetListItems, bool disableOrganise) {
            var transitionalDataViewObjects = GetTransitionalDataModel(worksheetListItems.ToList()).ToArray();

            if (!transitionalDataViewObjects.Any()) {
                return new SelectedWorksheetContext();
            }
          
            var presenter = UnityContainer.Resolve<IHeaderTransitionalDataPresenter>();
            if(disableOrganise) {
                presenter.DisableOrganiseFunctionality();
            }
            presenter.Open(transitionalDataViewObjects.ToList());

            object result;
            var dialogResult = ModalDialogService.ShowDialog(presenter, out result);
            if (dialogResult != MessageDialogResult.Ok) {
                return new SelectedWorksheetContext();
            }

            return result as SelectedWorksheetContext;
        }

        /// <summary>
        /// Uses the first loaded worksheet. Returns an empty list when nothing loads, no row
        /// matches the pseudo row (after an alert), the dialog isn't confirmed with Ok, or the
        /// result isn't a row list.
        /// </summary>
        private List<TransitionalRow> GetItemTransitionalDataRows(AvailableWorksheetRow worksheetListItem, TransitionalRow psuedoRow, RowMatcherConfigurator configurator) {
            var transitionalDataViewObjects = GetTransitionalDataModel(new List<AvailableWorksheetRow> { worksheetListItem }).ToArray();
            
            if (!transitionalDataViewObjects.Any()) {
                return new List<TransitionalRow>();
            }

            var worksheetRowMatcher = new WorksheetRowMatcher();
            var matchingRows = worksheetRowMatcher.GetMatchingRows(transitionalDataViewObjects.First(), psuedoRow, configurator);
            
            if(!matchingRows.Any()) {
                MessageBoxService.Alert(Resources.ImportWorksheetMenuCaption, Resources.WorksheetRowsNotApplicableToItemMessage, Resources.WorksheetRowsNotApplicableToItemExplanation);
                return new List<TransitionalRow>();
            }

            var presenter = UnityContainer.Resolve<IItemTransitionalDataPresenter>();
            presenter.OpenEntity(transitionalDataViewObjects.First(), psuedoRow, configurator);
            

            object result;
            var dialogResult = ModalDialogService.ShowDialog(presenter, out result);
            if (dialogResult != MessageDialogResult.Ok) {
                return new List<TransitionalRow>();
            }

            return result as List<TransitionalRow> ?? new List<TransitionalRow>();
        }

        /// <summary>
        /// Loads each distinct reference's header once; references whose header comes back null are
        /// skipped.
        /// </summary>
        private IEnumerable<TransitionalDataViewObject> GetTransitionalDataModel(IList<AvailableWorksheetRow> worksheetListItems) {
            IList<TransitionalDataViewObject> docs = new List<TransitionalDataViewObject>();

            foreach(var worksheetReference in worksheetListItems.Select(x => x.WorksheetReference).Distinct()) {
                var worksheet = ClientWorksheetService.GetWorksheetHeader(worksheetReference);
                
                if(worksheet != null) {
                    var viewObject = new TransitionalDataViewObject();
                    viewObject.InjectFrom(worksheet);

                    // AutoFinalise is taken from the first lookup row with this reference.
                    viewObject.AutoFinalise = worksheetListItems.First(x => x.WorksheetReference == worksheetReference).AutoFinalise;

                    foreach(var row in worksheet.WorksheetRows) {
                        var model = new TransitionalRow();
                        model.InjectFrom(row);
                        model.WorksheetReference = worksheetReference;
                        // Each row carries its worksheet reference, the header's invoice number
                        // and a link back to the header view object.
                        model.InvoiceNumber = viewObject.InvoiceNumber;

                        model.Header = viewObject;

                        viewObject.WorksheetRows.Add(model);
                    }
                    docs.Add(viewObject);
                }
            }

            return docs;
        }

        /// <summary>
        /// Single-select lookup that records the chosen header's reference if new; returns null on
        /// cancel or an unexpected result type.
        /// </summary>
        private AvailableWorksheetRow FetchWorksheetByCustomerAndDeclarationType(DeclarationType declarationType, Account customer) {
            var additionalParameters = new Dictionary<string, object> {
                {"Title", Resources.AvailableWorksheetsLookupTitle},
                {"Description", Resources.AvailableWorksheetsLookupDescription},
                {"GridBuilderName", Constants.GridBuilderNames.AvailableWorksheetGridBuilderName},
                {"Width", 600},
                {"DeclarationType", declarationType},
                {"Customer", customer.ShortCode}
            };

            var selectedWorkSheet = LookupDialogService.Lookup("presenter://lookupWorksheetList", additionalParameters) as AvailableWorksheetRow;
            string reference;
            if (selectedWorkSheet != null && !m_WorksheetReferences.TryGetValue(selectedWorkSheet.WorksheetHeaderID, out reference)) {
                m_WorksheetReferences.Add(selectedWorkSheet.WorksheetHeaderID, selectedWorkSheet.WorksheetReference);
            }
            return selectedWorkSheet;
        }

        /// <summary>
        /// Multi-select lookup with its own grid builder; records the reference of every chosen
        /// header not yet mapped.
        /// </summary>
        private IList<AvailableWorksheetRow> FetchWorksheetsByCustomerAndDeclarationType(DeclarationType declarationType, Account customer) {
            var additionalParameters = new Dictionary<string, object> {
                {"Title", Resources.AvailableWorksheetsLookupTitle},
                {"Description", Resources.AvailableWorksheetsLookupDescription},
                {"GridBuilderName", Constants.GridBuilderNames.AvailableWorksheetsGridBuilderName},
                {"Width", 600},
                {"DeclarationType", declarationType},
                {"Customer", customer.ShortCode}
            };

            var selectedWorkSheets = LookupDialogService.Lookup("presenter://lookupWorksheetsList", additionalParameters) as List<AvailableWorksheetRow>;

            if (selectedWorkSheets != null) {
                foreach (var selectedWorkSheet in selectedWorkSheets) {
                    string reference;
                    if (!m_WorksheetReferences.TryGetValue(selectedWorkSheet.WorksheetHeaderID, out reference)) {
                        m_WorksheetReferences.Add(selectedWorkSheet.WorksheetHeaderID, selectedWorkSheet.WorksheetReference);
                    }
                } 
            }
            return selectedWorkSheets;
        }

        /// <summary>
        /// Allows every declaration type except the five compared here, each fetched through the
        /// type's own persistence manager. Those five get an alert and false.
        /// </summary>
        private bool CheckTransitionalDataAvailableForDeclarationType(DeclarationType declarationType) {
            if (declarationType != DeclarationTypeDataRow.ELP(declarationType.PersistenceManager)
                && declarationType != DeclarationTypeDataRow.ESP(declarationType.PersistenceManager)
                && declarationType != DeclarationTypeDataRow.SFD(declarationType.PersistenceManager)
                && declarationType != DeclarationTypeDataRow.ICR(declarationType.PersistenceManager) 
                && declarationType != DeclarationTypeDataRow.ECR(declarationType.PersistenceManager)) {
                return true;
            }

            MessageBoxService.Alert(Resources.WorksheetMenuCaption, Resources.WorksheetsNotApplicableForDeclarationTypeMessage, null);
            return false;
        }

        #endregion

        #region Maintain Worksheets Lookup Menu

        /// <summary>
        /// Shows the declaration's linked rows; rows the user drops leave the cache and are passed
        /// to ReBuild.
        /// </summary>
        public void ShowDeclarationTransitionalData(Declaration declaration) {
            var transitionalData = GetTransitionalData(declaration);

            var updatedTransitionalRows = ShowAndUpdateTransitionalData(declaration, transitionalData, RowContextEnum.Full);
            if (!updatedTransitionalRows.Any()) {
                return;
            }

            var builder = new DeclarationBuilder(m_LookupService, m_ServiceClientFactory, MessageBoxService);
            builder.ReBuild(declaration, updatedTransitionalRows);

        }

        public void ShowDeclarationItemTransitionalData(DeclarationItem item) {
            // Narrows the whole declaration's data to rows linked to this item's id.
            var transitionalData = GetTransitionalData(item.SadHeader.Declaration).Where(x => x.DeclarationItemID == item.ItemID);
            var updatedTransitionalRows = ShowAndUpdateTransitionalData(item.SadHeader.Declaration, transitionalData, RowContextEnum.Item);
            if (!updatedTransitionalRows.Any()) {
                return;
            }

            var builder = new DeclarationBuilder(m_LookupService, m_ServiceClientFactory, MessageBoxService);
            builder.ReBuild(item, updatedTransitionalRows);
        }

        /// <summary>
        /// Returns the rows the user removed, not the ones kept. An empty list means no data, a
        /// cancel, or nothing removed.
        /// </summary>
        private List<TransitionalRow> ShowAndUpdateTransitionalData(Declaration declaration, IEnumerable<ITransitionalData> retrievedTransitionalData, RowContextEnum context) {
            var transitionalData = retrievedTransitionalData.ToList();
            if (!transitionalData.Any()) {
                MessageBoxService.Alert(Resources.WorksheetTransitionalDataCaption, Resources.TransitionalDataNotAssociatedWithDeclarationMessage,
                    string.Format(Resources.TransitionalDataNotAssociatedWithDeclarationExplanation, context == RowContextEnum.Full ? "declaration" : "item"));
                return new List<TransitionalRow>();
            }

            var result = ShowTransitionalDialog(transitionalData.ToArray(), context);
            if (result == null) {
                return new List<TransitionalRow>();
            }

            // A confirmed empty result removes every row; otherwise the removed rows are those not
            // returned, compared with Except's default equality.
            IList<ITransitionalData> rowsToRemove = result.Any() ? transitionalData.Except(result).ToList() : transitionalData.ToList();
            if (!rowsToRemove.Any()) {
                return new List<TransitionalRow>();
            }

            // Set only once something is removed, so Save then has changes to send.
            SetDeclaration(declaration);
            var rowToBeRemoved = rowsToRemove.Select(MakeTransitionalRow).ToList();
            RemoveFromTransitionalRowCache(rowToBeRemoved);

            return rowToBeRemoved;
        }

        /// <summary>
        /// For each item number among the removed rows, drops cached entries whose row id is in the
        /// removed set and deletes the key when none remain. The indexer throws if that item number
        /// isn't cached.
        /// </summary>
        private void RemoveFromTransitionalRowCache(List<TransitionalRow> rowToBeRemoved) {
            foreach (var transitionalDataRow in rowToBeRemoved.GroupBy(row => row.ItemNumber).OrderBy(group => group.Key).ToDictionary(grp => grp.Key, grp => grp.ToList())) {
                var transitionalData = m_TransitionalDataRows[transitionalDataRow.Key];
                // Removing from a copy while enumerating the original avoids changing the list
                // being iterated.
                var newValues = transitionalData.ToList();
                foreach (var rowData in transitionalData.Where(data => rowToBeRemoved.Any(x => x.WorksheetRowId == data.WorksheetRowId))) {
                    newValues.Remove(rowData);
                }

                if (newValues.Count > 0) {
                    m_TransitionalDataRows[transitionalDataRow.Key] = newValues;
                }
                else {
                    // With the key gone, Save sends nothing for that item.
                    m_TransitionalDataRows.Remove(transitionalDataRow.Key);
                }
            }
        }

        /// <summary>
        /// Makes sure saved links are loaded, then flattens every item's list.
        /// </summary>
        private IEnumerable<ITransitionalData> GetTransitionalData(Declaration declaration) {
            GetAllExistingWorksheetData(declaration);
            return m_TransitionalDataRows.SelectMany(transitionalDataRow => transitionalDataRow.Value);
        }

        /// <summary>
        /// null marks a cancelled dialog or a result of another type, while an empty list means
        /// there was nothing to show; ShowAndUpdateTransitionalData handles the two differently.
        /// </summary>
        private List<ITransitionalData> ShowTransitionalDialog(IEnumerable<ITransitionalData> transitionalData, RowContextEnum context) {
            var docs = transitionalData.ToList();
            if (!docs.Any()) {
                return new List<ITransitionalData>();
            }
           
            var presenter = UnityContainer.Resolve<ITransitionalDataPresenter>();
            presenter.SetupPresenter(docs, context);

            object result;
            var dialogResult = ModalDialogService.ShowDialog(presenter, out result);
            if (dialogResult != MessageDialogResult.Ok) {
                return null;
            }

            return result as List<ITransitionalData>;
        }
        #endregion
    }
}
