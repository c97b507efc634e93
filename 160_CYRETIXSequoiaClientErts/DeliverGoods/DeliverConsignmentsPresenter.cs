/*
 * Runs a modal dialog that gathers ERTS release notes into a single new delivery record and then
 * saves them as delivered. One of the two CreateNewDelivery methods fetches fresh entities, drops
 * undeliverable notes with an alert, creates the delivery entity, builds the grid of rows and
 * binds the view; only after that are the search, add, remove and deliver commands usable, because
 * they work on the row list, the binding sources and SearchData. Delivering validates, marks each
 * listed note against the delivery and saves through the shared persistence controller, and the
 * host's accept or cancel command then closes the dialog. HostClosing and HostClosed use
 * m_PromptOnClose and m_CustomPersistenceController to decide whether to ask about saving and who
 * disposes the controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using ErtsInventoryPropertyDescriptor = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.ErtsInventoryPropertyDescriptor;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.DeliverGoods
{
    public class DeliverConsignmentsPresenter : IDeliverConsignmentsPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Entity created by MakeNewDeliveryRecord; every delivered note is attached to it, and its
        /// PersistenceManager is also used to look up the master consignment category during
        /// searches.
        /// </summary>
        private ErtsDelivery m_ErtsDeliveryRecord;
        /// <summary>
        /// Wraps m_DeliverGoodsDataRows as the grid's data source, so ResetBindings on it after
        /// adding or removing rows refreshes the grid.
        /// </summary>
        private BindingSource m_DeliverGoodsDataRowBinding;
        private BindingSource m_ErtsDeliveryBindingSource;
        private IGridPresenter<IDeliverGoodsDataRow> m_ListPresenter;
        /// <summary>
        /// Rows shown in the grid; the same list is searched for duplicates, edited by add and
        /// remove, and walked when delivering.
        /// </summary>
        private IList<DeliverGoodsDataRow> m_DeliverGoodsDataRows;
        /// <summary>
        /// Starts true so closing the dialog can ask to save; the deliver and cancel handlers set
        /// it to false before closing, and HostClosing reads it afterwards to tell whether a save
        /// succeeded.
        /// </summary>
        private bool m_PromptOnClose = true;
        /// <summary>
        /// True once SetPersistenceController has supplied the controller, in which case HostClosed
        /// leaves disposal to the caller.
        /// </summary>
        private bool m_CustomPersistenceController;

        public IDeliverConsignmentsView DeliveryView { get; private set; }
        public ICommand DeliverCommand { get; set; }
        public ICommand CancelDeliverCommand { get; set; }
        /// <summary>
        /// AcceptCommand and CancelCommand are not assigned in this class; the host must set them
        /// before the deliver or cancel handlers run, since both call Execute on them.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AddReleaseNoteCommand { get; set; }
        public ICommand RemoveReleaseNoteCommand { get; set; }

        public object View
        {
            get { return DeliveryView; }
        }

        public IRegionManager RegionManager { get; set; }
        protected IUnityContainer Container { get; set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IValidationDialogService ValidateBusinessObjectDialogService { get; set; }
        protected IListConverterService ListConverterService { get; set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        public ReleaseNoteSearchData SearchData { get; private set; }

        public DeliverConsignmentsPresenter(IUnityContainer container, IDeliverConsignmentsView view,
                                            IPersistenceControllerService persistenceControllerService,
                                            IMessageBoxService messageBoxService,
                                            IEventAggregator eventAggregator,
                                            IRegionManager regionManager,
                                            IValidationDialogService validateBusinessObjectDialogService,
                                            IListConverterService listConverterService,
                                            ILookupDialogService lookupDialogService)
        {
            // The presenter owns its own controller by default, so all fetches, the new delivery
            // entity and the final save share one unit of work.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            RegionManager = regionManager;
            ValidateBusinessObjectDialogService = validateBusinessObjectDialogService;
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;
            // Commands are created before any delivery list is built, because CreateDeliveryList
            // wires RemoveReleaseNoteCommand into the grid's context menu.
            CreateCommands();

            DeliveryView = view;
            DeliveryView.Presenter = this;
        }

        /// <summary>
        /// Starts a delivery from selected inventory records and returns false when nothing can be
        /// delivered, so the caller can skip showing the dialog. With an empty list no fetch or
        /// check happens and the dialog opens with no rows, ready for notes to be added by search.
        /// </summary>
        public bool CreateNewDelivery(IList<ErtsInventory> ertsInventories)
        {
            IList<ErtsReleaseNote> releaseNotes = new List<ErtsReleaseNote>();

            if (ertsInventories.Count > 0)
            {
                IEntityQuery query = ErtsReleaseNoteQueries.GetReleaseNotesAndRelatedEntitiesFromErtsInventoryRecordsForDelivery(ertsInventories);
                // Re-reads the inventories and their release notes straight from the data source
                // so deliverability is judged on current data rather than cached entities.
                IList<ErtsInventory> refreshedErtsInventories = PersistenceController.FetchEntities<ErtsInventory>(query, QueryStrategy.DataSourceOnly);

                if (!CheckForSplitBasicOrSplitHouse(refreshedErtsInventories))
                {
                    return false;
                }

                IList<ErtsReleaseNote> receivedReleaseNotes = new List<ErtsReleaseNote>();

                // Fills receivedReleaseNotes with the deliverable notes and alerts once if any
                // inventory or note had to be left out.
                GetListOfDeliverableReleaseNotes(refreshedErtsInventories, receivedReleaseNotes);

                releaseNotes = CheckReleaseNotesAreDeliverable(receivedReleaseNotes);

                if (releaseNotes.Count == 0)
                {
                    return false;
                }
            }

            m_ErtsDeliveryRecord = MakeNewDeliveryRecord();
            CreateDeliveryList(releaseNotes);

            SetupView();
            return true;
        }

        /// <summary>
        /// Swaps in a caller-owned controller, disposing the one built in the constructor. Anything
        /// fetched or created afterwards goes through the new controller, and HostClosed will not
        /// dispose it.
        /// </summary>
        public void SetPersistenceController(IPersistenceController persistenceController)
        {
            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
            }

            m_CustomPersistenceController = true;
            PersistenceController = persistenceController;
        }

        /// <summary>
        /// Like CreateNewDelivery but starts from release notes: undeliverable ones are removed
        /// with an alert first, and only the remaining ones are refetched from the data source with
        /// their related entities before the list is built.
        /// </summary>
        public bool CreateNewDeliveryForReleaseNotes(IList<ErtsReleaseNote> recordsToDeliver)
        {
            IList<ErtsReleaseNote> releaseNotes = CheckReleaseNotesAreDeliverable(recordsToDeliver);

            if (releaseNotes.Count == 0)
            {
                return false;
            }

            IEntityQuery query = ErtsReleaseNoteQueries.GetReleaseNotesAndRelatedEntitiesForDelivery(releaseNotes);

            IList<ErtsReleaseNote> refreshedReleaseNotes = PersistenceController.FetchEntities<ErtsReleaseNote>(query, QueryStrategy.DataSourceOnly);

            m_ErtsDeliveryRecord = MakeNewDeliveryRecord();
            CreateDeliveryList(refreshedReleaseNotes);
            SetupView();
            return true;
        }

        /// <summary>
        /// Rejects only the case of a single selected inventory that is a basic or house
        /// consignment and still has child inventories, showing an alert and returning false. Two
        /// or more selected inventories, or one of any other category, always pass.
        /// </summary>
        private bool CheckForSplitBasicOrSplitHouse(IList<ErtsInventory> inventories)
        {
            if (inventories.Count == 1)
            {
                if (inventories[0].ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(inventories[0].PersistenceManager) ||
                    inventories[0].ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(inventories[0].PersistenceManager))
                {
                    if (inventories[0].ChildErtsInventories.Count > 0)
                    {
                        MessageBoxService.Alert(Resources.GoodsOutCaption, Resources.CannotDeliverMultipleGoodsOutMessage,
                                                Resources.CannotDeliverMultipleGoodsOutText);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Collects the deliverable notes of every inventory into the supplied list. The flag is
        /// set when an inventory has neither release notes nor children, or when any of its notes
        /// is not deliverable; in that case ShowErrorMessage picks an alert from the inventory
        /// count and how many notes were collected.
        /// </summary>
        private void GetListOfDeliverableReleaseNotes(IList<ErtsInventory> ertsInventories, IList<ErtsReleaseNote> releaseNotes)
        {
            bool aseNotesAdded = false;

            foreach (ErtsInventory inventory in ertsInventories)
            {
                if (inventory.ErtsReleaseNotes.Count == 0 && inventory.ChildErtsInventories.Count == 0)
                {
                    aseNotesAdded = true;
                }

                foreach (ErtsReleaseNote releaseNote in inventory.ErtsReleaseNotes)
                {
                    if (releaseNote.IsDeliverable())
                    {
                        releaseNotes.Add(releaseNote);
                    }
                    else
                    {
                        aseNotesAdded = true;
                    }
                }
            }

            if (!aseNotesAdded)
            {
                return;
            }

            ShowErrorMessage(ertsInventories, releaseNotes);
        }

        /// <summary>
        /// If no delegate command factory can be resolved, no commands are created and the command
        /// properties stay null.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }

            // The three editing commands share one action URI, so a single permission governs
            // cancelling, adding and removing, while delivering has its own.
            DeliverCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(DeliverCommandHandler, "action://erts/goodsOut/deliverGoods");
            CancelDeliverCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(CancelDeliverCommandHandler,
                                                                     "action://erts/goodsOut/amendDeliveryDetails");
            AddReleaseNoteCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(AddReleaseNoteCommandHandler,
                                                                     "action://erts/goodsOut/amendDeliveryDetails");
            RemoveReleaseNoteCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(RemoveReleaseNoteCommandHandler,
                                                                     "action://erts/goodsOut/amendDeliveryDetails");
        }

        /// <summary>
        /// Validates the search fields, runs the search matching the fields filled in and appends
        /// the results to the grid, then clears the search fields for the next entry. When nothing
        /// is found the generic no-match prompt is shown unless the search already reported its own
        /// reason.
        /// </summary>
        private void AddReleaseNoteCommandHandler(object obj)
        {
            if (!ValidateSearchData())
            {
                return;
            }

            bool showPrompt = true;
            IList<ErtsReleaseNote> receivedReleaseNotes = SearchForReleaseNotes(ref showPrompt);

            if (receivedReleaseNotes.Count == 0)
            {
                if(showPrompt)
                {
                    PromptNoMatchingRecordsFound();
                }
                return;
            }

            AddReleaseNotes(receivedReleaseNotes);

            m_DeliverGoodsDataRowBinding.ResetBindings(false); // false -> do not reset the list column
            SearchData.ClearData();
        }

        /// <summary>
        /// Skips any note whose Reference is already in the grid, so repeated searches for the same
        /// note add it only once.
        /// </summary>
        private void AddReleaseNotes(IEnumerable<ErtsReleaseNote> releaseNotes)
        {
            foreach (ErtsReleaseNote  ertsReleaseNote in releaseNotes)
            {
                if (CheckReleaseNoteIsUnique(ertsReleaseNote))
                {
                    m_DeliverGoodsDataRows.Add(new DeliverGoodsDataRow(ertsReleaseNote));
                }
            }
        }

        /// <summary>
        /// Linear scan comparing Reference values; identity of the entity does not matter, only an
        /// equal reference.
        /// </summary>
        private bool CheckReleaseNoteIsUnique(ErtsReleaseNote ertsReleaseNote)
        {
            for (int index = 0; index < m_DeliverGoodsDataRows.Count; index++)
            {
                if (m_DeliverGoodsDataRows[index].Reference == ertsReleaseNote.Reference)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Chooses the message by which search fields are filled. Master waybill without reference
        /// reports no deliverable notes for that waybill, reference without master waybill reports
        /// no matching note, and the remaining case is reached here only when both were given,
        /// because a house-waybill-only search turns the prompt off.
        /// </summary>
        private void PromptNoMatchingRecordsFound()
        {
            string message;

            if ((!string.IsNullOrEmpty(SearchData.MasterAirWaybillNumber)) && (string.IsNullOrEmpty(SearchData.ReleaseNoteReference)))
            {
                message = string.Format(Resources.NoDeliverableReleaseNotesMessage, SearchData.FormattedAirWaybill);
            }
            else if ((!string.IsNullOrEmpty(SearchData.ReleaseNoteReference)) && (string.IsNullOrEmpty(SearchData.MasterAirWaybillNumber)))
            {
                message = string.Format(Resources.NoMatchingReleaseNoteMessage, SearchData.ReleaseNoteReference);
            }
            else
            {
                message = string.Format(Resources.NoMatchingReleaseNoteForConsignmentMessage,
                                               SearchData.ReleaseNoteReference, SearchData.FormattedAirWaybill);
            }
            MessageBoxService.Alert(Resources.AddReleaseNoteCaption, message, null);
        }

        /// <summary>
        /// Collects every failure before reporting, so the user sees a missing shed and missing
        /// search fields together in one dialog.
        /// </summary>
        private bool ValidateSearchData()
        {
            var errorMessages = new List<IFailedValidationResult>();

            ValidateShed(errorMessages);
            ValidateMandatoryData(errorMessages);

            if (errorMessages.Count == 0)
            {
                return true;
            }

            ValidateBusinessObjectDialogService.CheckAndNotify(errorMessages);

            return false;
        }

        private void ValidateShed(ICollection<IFailedValidationResult> errorMessages)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(SearchData.Shed))
            {
                errorMessages.Add(new FailedValidationResult { ErrorMessage = Resources.ShedIsMandatory });
            }
        }

        /// <summary>
        /// At least one of release note reference, master waybill or house waybill must be entered;
        /// the split reference alone does not count.
        /// </summary>
        private void ValidateMandatoryData(ICollection<IFailedValidationResult> errorMessages)
        {
            if ((string.IsNullOrEmpty(SearchData.ReleaseNoteReference)) &&
                (string.IsNullOrEmpty(SearchData.MasterAirWaybillNumber)) &&
                (string.IsNullOrEmpty(SearchData.HouseAirWaybillNumber)))
            {
                errorMessages.Add(new FailedValidationResult { ErrorMessage = Resources.MissingMandatoryReleaseNoteSearchMessage });
            }
        }

        /// <summary>
        /// Branches on which fields are filled. Master waybill only, reference only, or both each
        /// have their own lookup; the house waybill is used only when both the reference and the
        /// master waybill are empty. showPrompt comes back false only from the house waybill
        /// lookup.
        /// </summary>
        private IList<ErtsReleaseNote> SearchForReleaseNotes(ref bool showPrompt)
        {
            List<ErtsReleaseNote> releaseNotes = new List<ErtsReleaseNote>();

            // no release note reference
            if (string.IsNullOrEmpty(SearchData.ReleaseNoteReference) && !string.IsNullOrEmpty(SearchData.MasterAirWaybillNumber))
            {
                LookupReleaseNotesFromAirWaybill(releaseNotes);
            }
            // no airwaybill
            else if (string.IsNullOrEmpty(SearchData.MasterAirWaybillNumber) && !string.IsNullOrEmpty(SearchData.ReleaseNoteReference))
            {
                LookupReleaseNotesByReferenceNumber(releaseNotes);
            }
            // both entered
            else if (!string.IsNullOrEmpty(SearchData.ReleaseNoteReference) && !string.IsNullOrEmpty(SearchData.MasterAirWaybillNumber))
            {
                LookupReleaseNotesByReferenceNumberAndAirWaybill(releaseNotes);
            }
            // house waybill
            else if (!string.IsNullOrEmpty(SearchData.HouseAirWaybillNumber))
            {
                LookupErtsInventory(releaseNotes, ref showPrompt);
            }

            return releaseNotes;
        }

        /// <summary>
        /// Passes true so master consolidation records found for the waybill are offered for
        /// expansion into their child consignments before their notes are read.
        /// </summary>
        private void LookupReleaseNotesFromAirWaybill(List<ErtsReleaseNote> releaseNotes)
        {
            foreach (ErtsInventory inventory in LookupErtsInventoryFromAirWaybill(true))
            {
                releaseNotes.AddRange(inventory.ErtsReleaseNotes.Where(releaseNote => releaseNote.IsDeliverable()));
            }
        }

        private void LookupReleaseNotesByReferenceNumber(List<ErtsReleaseNote> releaseNotes)
        {
            RdbQuery query = GetMatchingReleaseNoteReferenceQuery();
            // ToList runs the query and filter once, so the deliverable notes are collected before
            // being appended.
            IEnumerable<ErtsReleaseNote> matchingReleaseNotes = PersistenceController.FetchEntities<ErtsReleaseNote>(query).Where(releaseNote => releaseNote.IsDeliverable()).ToList();

            releaseNotes.AddRange(matchingReleaseNotes);
        }

        private RdbQuery GetMatchingReleaseNoteReferenceQuery()
        {
            return ErtsReleaseNoteQueries.GetErtsReleaseNoteByReferenceNumber(SearchData.ReleaseNoteReference);
        }

        /// <summary>
        /// Passes false, so master consolidations are not expanded here; only deliverable notes of
        /// the returned inventories whose Reference equals the entered reference are kept.
        /// </summary>
        private void LookupReleaseNotesByReferenceNumberAndAirWaybill(List<ErtsReleaseNote> releaseNotes)
        {
            foreach (ErtsInventory inventory in LookupErtsInventoryFromAirWaybill(false))
            {
                releaseNotes.AddRange(inventory.ErtsReleaseNotes.Where(releaseNote => releaseNote.IsDeliverable() && releaseNote.Reference == SearchData.ReleaseNoteReference));
            }
        }

        /// <summary>
        /// Reports its own outcome, which is why showPrompt is set to false first: no matching
        /// inventory at the shed, a record with children, or a cancelled choice each end without
        /// the generic no-match prompt. This branch runs only with an empty release note reference,
        /// so every deliverable note of the chosen inventory is added.
        /// </summary>
        private void LookupErtsInventory(List<ErtsReleaseNote> releaseNotes, ref bool showPrompt)
        {
            showPrompt = false;
            RdbQuery query = GetMatchingHouseErtsInventoryRecordQuery();

            IList<ErtsInventory> inventories = FetchErtsInventoryEntities(query);

            if (inventories.Count > 0)
            {
                ErtsInventory ertsInventory = ExtractAndValidateErtsInventoryFromRetrievedEntities(inventories, query);

                if (BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory))
                {
                    return;
                }

                releaseNotes.AddRange(ertsInventory.ErtsReleaseNotes.Where(releaseNote => releaseNote.IsDeliverable() && (string.IsNullOrEmpty(SearchData.ReleaseNoteReference) || releaseNote.Reference == SearchData.ReleaseNoteReference)));
            }
            else
            {
                MessageBoxService.Alert(Resources.DeliverCaption, Resources.ConsignmentNoRecognisedAtThisShedMessage, null);
            }
        }

        /// <summary>
        /// Returns one usable inventory or null. More than one match asks the user to pick, and a
        /// cancelled pick gives null. A record with child inventories is refused with an alert, so
        /// only leaf records reach the caller.
        /// </summary>
        private ErtsInventory ExtractAndValidateErtsInventoryFromRetrievedEntities(IList<ErtsInventory> retrievedInventories, RdbQuery filterQuery)
        {
            ErtsInventory ertsInventory;

            if (retrievedInventories.Count > 1)
            {
                ertsInventory = PromptUserToChooseErtsInventoryRecord(filterQuery);
                if (BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory))
                {
                    return null;
                }
            }
            else
            {
                ertsInventory = retrievedInventories[0];
            }

            if (ertsInventory.ChildErtsInventories.Count > 0)
            {
                MessageBoxService.Alert(Resources.DeliverCaption, Resources.DeliverGoodsErrorMessage, Resources.DeliverGoodsErrorText);
                return null;
            }

            return ertsInventory;
        }

        /// <summary>
        /// Opens the consignment lookup dialog with the same query and persistence controller that
        /// produced the ambiguous matches, so the user chooses among those records. The query
        /// passed in is changed in place by enabling UDF queries.
        /// </summary>
        private ErtsInventory PromptUserToChooseErtsInventoryRecord(RdbQuery filterQuery)
        {
            ErtsInventoryPropertyDescriptor etrsInventoryProperty = EntityPropertyDescriptors.ErtsInventory;
            filterQuery.EnableUdfQueries = true;

            var filteredColumns = new[]{etrsInventoryProperty.AirWaybillMaster.Name, etrsInventoryProperty.AirWaybillHouse.Name, etrsInventoryProperty.AirWaybillPrefix.Name,
                                        etrsInventoryProperty.AirWaybillSplitReference.Name, etrsInventoryProperty.GoodsDescription.Name, null};

            var parameters = new Dictionary<string, object>
                                 {
                                     { "LookupText", string.Empty },
                                     { "Title", Resources.ErtsRecordAmbigiuosMatch},
                                     { "Description", Resources.FindByDescriptionOrAirWaybillReference },
                                     { "GridBuilderName", GridBuilderNames.ReceiptConsignmentLookupGridBuilderName },
                                     { "PersistenceController", PersistenceController},
                                     { "RdbQuery", filterQuery},
                                     { "FilterColumns", filteredColumns },
                                     { "Width", 502 },
                                     { "AutoFetchRecords", true }
                                 };
            return LookupDialogService.Lookup<ErtsInventory>(GridBuilderNames.ConsignmentLookupPresenterName, parameters);
        }

        /// <summary>
        /// With checkForConsolidation true, master consolidations in the result are replaced by
        /// their children if the user agrees, and dropped if not.
        /// </summary>
        private IList<ErtsInventory> LookupErtsInventoryFromAirWaybill(bool checkForConsolidation)
        {
            RdbQuery query = GetMatchingErtsInventoryRecordQuery();
            IList<ErtsInventory> ertsInventories = FetchErtsInventoryEntities(query);

            if (checkForConsolidation)
            {
                return CheckForConsolidationMaster(ertsInventories);
            }

            return ertsInventories;
        }

        /// <summary>
        /// Non-master inventories pass through unchanged; each master is never added itself, only
        /// its children when the user confirms.
        /// </summary>
        private IList<ErtsInventory> CheckForConsolidationMaster(IEnumerable<ErtsInventory> ertsInventories)
        {
            List<ErtsInventory> inventoriesToAddTo = new List<ErtsInventory>();

            foreach (ErtsInventory inventory in ertsInventories)
            {
                if (inventory.ConsignmentCategory != ConsignmentCategoryDataRow.MasterConsignment(m_ErtsDeliveryRecord.PersistenceManager))
                {
                    inventoriesToAddTo.Add(inventory);
                }
                else
                {
                    CheckAndAddChildRecords(inventory, inventoriesToAddTo);
                }
            }

            return inventoriesToAddTo;
        }

        private void CheckAndAddChildRecords(ErtsInventory master, List<ErtsInventory> inventoriesToAddTo)
        {
            // The question names the consolidation by prefix and master number joined with a
            // hyphen; answering No leaves that master's consignments out entirely.
            if (MessageBoxService.PromptQuestion(Resources.AddReleaseNoteCaption,
                                        Resources.DeliverAllPiecesFromConsolidationMessage,
                                        string.Format(
                                            Resources.DeliverAllPiecesFromConsolidationText,
                                            master.AirWaybillPrefix + "-" +
                                            master.AirWaybillMaster)) == PromptQuestionResult.No)
            {
                return;
            }

            // Flattens one level: a child that has its own children contributes those
            // grandchildren instead of itself, and a childless child is added directly. Deeper
            // levels are not walked.
            foreach (ErtsInventory inventory in master.ChildErtsInventories)
            {
                if (inventory.HasChildren)
                {
                    inventoriesToAddTo.AddRange(inventory.ChildErtsInventories);
                }
                else
                {
                    inventoriesToAddTo.Add(inventory);
                }
            }
        }

        /// <summary>
        /// Restricts the house waybill lookup to the chosen shed's role and the IATA port code of
        /// its location, so SearchData.Shed must be set, which ValidateSearchData ensures.
        /// </summary>
        private RdbQuery GetMatchingHouseErtsInventoryRecordQuery()
        {
            string houseAirwaybillNumber = string.IsNullOrEmpty(SearchData.HouseAirWaybillNumber) ? string.Empty : SearchData.HouseAirWaybillNumber;
            string shed = SearchData.Shed.Role;
            string iataOperator = SearchData.Shed.UnLocation.IataPortCode;

            return ErtsInventoryQueries.GetHouseErtsInventory(shed, iataOperator, houseAirwaybillNumber);
        }

        private RdbQuery GetMatchingErtsInventoryRecordQuery()
        {
            // The master waybill must be at least 12 characters, or Substring throws: the first
            // three characters become the prefix, the character at index 3 is skipped and the next
            // eight are the number. For example "123-45678901" gives prefix "123" and number
            // "45678901".
            string airWaybillPrefix = string.IsNullOrEmpty(SearchData.MasterAirWaybillNumber) ? string.Empty : SearchData.MasterAirWaybillNumber.Substring(0, 3);
            string airWaybillNumber = string.IsNullOrEmpty(SearchData.MasterAirWaybillNumber) ? string.Empty : SearchData.MasterAirWaybillNumber.Substring(4, 8);
            string houseAirwaybillNumber = string.IsNullOrEmpty(SearchData.HouseAirWaybillNumber) ? string.Empty : SearchData.HouseAirWaybillNumber;
            string splitReferenceNumber = string.IsNullOrEmpty(SearchData.SplitReferenceNumber) ? string.Empty : SearchData.SplitReferenceNumber;

            return RdbQueryLibrary.GetErtsInventory(SearchData.Shed.Role, SearchData.Shed.UnLocation.IataPortCode, airWaybillPrefix, airWaybillNumber, houseAirwaybillNumber, splitReferenceNumber);
        }

        private IList<ErtsInventory> FetchErtsInventoryEntities(RdbQuery query)
        {
            return PersistenceController.FetchEntities<ErtsInventory>(query);
        }

        /// <summary>
        /// Acts on the first selected grid row only, and asks for confirmation before removing it
        /// from the list; the release note entity itself is not changed.
        /// </summary>
        private void RemoveReleaseNoteCommandHandler(object obj)
        {
            IDeliverGoodsDataRow dataRowToRemove = m_ListPresenter.SelectedRows[0];

            if (dataRowToRemove == null)
            {
                return;
            }

            if (MessageBoxService.PromptQuestion(Resources.RemoveCaption,
                                                       Resources.RemoveReleaseNotePrompt, null) == PromptQuestionResult.No)
            {
                return;
            }

            m_DeliverGoodsDataRows.Remove((DeliverGoodsDataRow)dataRowToRemove);
            m_DeliverGoodsDataRowBinding.ResetBindings(false); // false -> do not reset the list column
        }

        /// <summary>
        /// Turning the close prompt off first lets the host close without asking to save the
        /// pending delivery.
        /// </summary>
        private void CancelDeliverCommandHandler(object obj)
        {
            m_PromptOnClose = false;
            CancelCommand.Execute(obj);
        }

        /// <summary>
        /// The dialog is closed through AcceptCommand only when validation and the save both
        /// succeed; otherwise it stays open with m_PromptOnClose unchanged.
        /// </summary>
        private void DeliverCommandHandler(object obj)
        {
            if (!ValidateAndSave())
            {
                return;
            }

            m_PromptOnClose = false;
            AcceptCommand.Execute(EventArgs.Empty);
        }

        /// <summary>
        /// Order matters: validation runs before anything is changed, an empty proof of delivery is
        /// deleted so it is not saved, and only then are the notes attached to the delivery and
        /// everything is saved in one call. A note already delivered is reported and skipped, and
        /// the rest are still saved.
        /// </summary>
        private bool ValidateAndSave()
        {
            if (!CanSave())
            {
                return false;
            }

            CheckProofOfDelivery();

            foreach (DeliverGoodsDataRow dataRow in m_DeliverGoodsDataRows)
            {
                DeliverReleaseNote(dataRow.ErtsReleaseNote);
            }

            return PersistenceController.SaveChanges();
        }

        private void CheckProofOfDelivery()
        {
            if (m_ErtsDeliveryRecord.ErtsProofOfDelivery.IsEmpty())
            {
                m_ErtsDeliveryRecord.ErtsProofOfDelivery.Delete();
            }
        }

        /// <summary>
        /// A note already linked to a delivery is skipped with an alert, so it is never moved onto
        /// this new delivery.
        /// </summary>
        private void DeliverReleaseNote(ErtsReleaseNote releaseNoteToDeliver)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(releaseNoteToDeliver.ErtsDelivery))
            {
                MessageBoxService.Alert(Resources.GoodsOutCaption, Resources.DeliverReleaseNoteErrorMessage, string.Format("ErtsReleaseNote {0} has already been delivered.", releaseNoteToDeliver.Reference));
                return;
            }

            releaseNoteToDeliver.Deliver(m_ErtsDeliveryRecord);
        }

        /// <summary>
        /// Validation requires at least one row and a DeliveredOn value other than
        /// DateTime.MinValue; all failures are reported together in one dialog.
        /// </summary>
        private bool CanSave()
        {
            List<IFailedValidationResult> failedValidationResults = new List<IFailedValidationResult>();

            ValidateDataRows(failedValidationResults);
            ValidateDeliveryData(failedValidationResults);

            if (failedValidationResults.Count == 0)
            {
                return true;
            }

            ValidateBusinessObjectDialogService.CheckAndNotify(failedValidationResults);
            return false;
        }

        private void ValidateDataRows(ICollection<IFailedValidationResult> failedValidationResults)
        {
            if (m_DeliverGoodsDataRows.Count == 0)
            {
                failedValidationResults.Add(new FailedValidationResult{ ErrorMessage = Resources.NoReleaseNotesToDeliverMessage});
            }
        }

        private void ValidateDeliveryData(ICollection<IFailedValidationResult> failedValidationResults)
        {
            if (m_ErtsDeliveryRecord.DeliveredOn == DateTime.MinValue)
            {
                failedValidationResults.Add(new FailedValidationResult { ErrorMessage = Resources.DeliveredOnDateIsMandatoryMessage });
            }
        }

        /// <summary>
        /// One inventory with no deliverable notes and several inventories with none get their own
        /// messages; whenever some notes were collected, the exclusion message says part of the
        /// selection was left out.
        /// </summary>
        private void ShowErrorMessage(IList<ErtsInventory> ertsInventories, IList<ErtsReleaseNote> releaseNotes)
        {
            if (ertsInventories.Count == 1 && releaseNotes.Count == 0) 
            {
                MessageBoxService.Alert(Resources.GoodsOutCaption, Resources.SingleConsignmentUndeliverableErrorMessage, Resources.SingleConsignmentUndeliverableErrorText);
            }
            else if (ertsInventories.Count > 1 && releaseNotes.Count == 0) 
            {
                MessageBoxService.Alert(Resources.GoodsOutCaption, Resources.MultiConsignmentUndeliverableErrorMessage, Resources.MultiConsignmentUndeliverableErrorText);
            }
            else
            {
                MessageBoxService.Alert(Resources.GoodsOutCaption, Resources.DeliveryExclusionErrorMessage, Resources.DeliveryExclusionErrorText);
            }
        }

        /// <summary>
        /// Returns the input list itself when every note is deliverable, otherwise a new list
        /// without the undeliverable ones after alerting the user.
        /// </summary>
        private IList<ErtsReleaseNote> CheckReleaseNotesAreDeliverable(IList<ErtsReleaseNote> recordsToDeliver)
        {
            IEnumerable<ErtsReleaseNote> undeliverableReleaseNotes = recordsToDeliver.Where(releaseNote => !releaseNote.IsDeliverable());

            if(undeliverableReleaseNotes.Count() != 0)
            {
                return PromptAndRemoveUndeliverableReleaseNotes(recordsToDeliver, undeliverableReleaseNotes);
            }

            return recordsToDeliver;
        }

        /// <summary>
        /// Builds the alert detail with one line per excluded note's Reference, each preceded by a
        /// newline, while removing those notes from a copy of the input.
        /// </summary>
        private IList<ErtsReleaseNote> PromptAndRemoveUndeliverableReleaseNotes(IEnumerable<ErtsReleaseNote> recordsToDeliver, IEnumerable<ErtsReleaseNote> undeliverableReleaseNotes)
        {
            IList<ErtsReleaseNote> deliverableReleaseNotes = new List<ErtsReleaseNote>(recordsToDeliver);
            var stringBuilder = new StringBuilder();

            foreach (ErtsReleaseNote releaseNote in undeliverableReleaseNotes)
            {
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append(releaseNote.Reference);
                deliverableReleaseNotes.Remove(releaseNote);
            }

            MessageBoxService.Alert(Resources.DeliverCaption, Resources.ReleaseNotesCanNotBeDeliveredMessage, stringBuilder.ToString());

            return deliverableReleaseNotes;
        }

        /// <summary>
        /// Builds the rows and a fresh grid presenter from the container, adds a Remove context
        /// menu item bound to RemoveReleaseNoteCommand and places the grid in the view. The binding
        /// source wraps the row list itself, so later additions and removals only need a binding
        /// reset to appear.
        /// </summary>
        private void CreateDeliveryList(IList<ErtsReleaseNote> releaseNotes)
        {
            m_DeliverGoodsDataRows = DeliverGoodsDataRow.GetListOfDeliverableGoodsDataRows(releaseNotes);

            m_ListPresenter = Container.Resolve<IGridPresenter<IDeliverGoodsDataRow>>();
            m_ListPresenter.BuildGrid(GridBuilderNames.DeliverGoodsGridBuilderName);
            m_ListPresenter.AddContextMenuItem(Resources.RemoveCaption, Resources.DeleteImage, 10, RemoveReleaseNoteCommand);
            DeliveryView.SetListView(m_ListPresenter.View as Control);

            m_DeliverGoodsDataRowBinding = new BindingSource {DataSource = m_DeliverGoodsDataRows};
            m_ListPresenter.DataSource = m_DeliverGoodsDataRowBinding;
        }

        /// <summary>
        /// Binds the delivery record and a list builder for proof-of-delivery identification types,
        /// then creates new search fields. The shed is preselected when the user has exactly one
        /// ERTS badge, or otherwise when all rows share exactly one badge; in any other case the
        /// user must choose one from the user's badges.
        /// </summary>
        private void SetupView()
        {
            m_ErtsDeliveryBindingSource = new BindingSource { DataSource = m_ErtsDeliveryRecord };
            DeliveryView.SetDeliveryBindingSource(m_ErtsDeliveryBindingSource);
            DeliveryView.ApplyProofOfDeliveryIdentityListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.ErtsDelivery.ErtsProofOfDelivery.IdentificationReferenceType, "listConverterService://ertsIdentitificationType"));

            SearchData = new ReleaseNoteSearchData();
            RdbQuery badgeQuery = BadgeQueries.GetAllErtsBadgeCodesForUserQuery(PersistenceController.LoggedInUser);
            IList<ErtsBadgeView> badges = PersistenceController.FetchEntities<ErtsBadgeView>(badgeQuery);

            if(badges.Count == 1)
            {
                SearchData.Shed = badges[0].Badge;
            }
            else 
            {
                // Each row's inventory record is cast to ErtsInventory to read its badge; with no
                // rows the list is empty and no shed is preselected.
                List<Badge> deliveryBadges = m_DeliverGoodsDataRows.Select(x => ((ErtsInventory)x.ErtsInventoryRecord)).Select(x => (x.Badge)).Distinct().ToList();

                if(deliveryBadges.Count == 1)
                {
                    SearchData.Shed = deliveryBadges.First();
                }
            }

            DeliveryView.SetReleaseNoteSearchBindingSource(new BindingSource(SearchData, string.Empty));

            List<Badge> ertsBadges = badges.Select(badgeViewObject => badgeViewObject.Badge).ToList();

            DeliveryView.SetupShedList(ertsBadges);
        }

        /// <summary>
        /// The delivery entity is created through the presenter's controller, so it is saved or
        /// discarded together with the delivered release notes.
        /// </summary>
        private ErtsDelivery MakeNewDeliveryRecord()
        {
            return PersistenceController.CreateEntity<ErtsDelivery>(pm => ErtsDelivery.Create(pm)); 
        }

        /// <summary>
        /// Asks about unsaved work only while the close prompt is on, some rows are listed and the
        /// controller has changes. No closes without saving, Cancel keeps the dialog open, and Yes
        /// runs the deliver command when the user holds its permission. If that delivery fails,
        /// m_PromptOnClose is still true, so the close is cancelled; without permission the dialog
        /// also stays open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if(!m_PromptOnClose)
            {
                return;
            }

            if(m_DeliverGoodsDataRows.Count == 0 || !PersistenceController.HasChanges)
            {
                return;
            }

            PromptSaveResult saveResult = MessageBoxService.PromptSave();

            switch(saveResult)
            {
                case PromptSaveResult.No:
                    cancel = false;
                    return;
                case PromptSaveResult.Cancel:
                    cancel = true;
                    return;
                case PromptSaveResult.Yes:
                    IAuthorisationService authorisationService = Container.SafeResolve<IAuthorisationService>();
                    if(authorisationService != null && authorisationService.IsAuthorised(DeliverCommand.ActionUri, null))
                    {
                        DeliverCommand.Execute(null);
                        cancel = m_PromptOnClose;
                        return;
                    }
                    
                    cancel = true;
                    return;
            }
        }

        /// <summary>
        /// Disposes the controller only when the presenter created it; a controller given through
        /// SetPersistenceController belongs to the caller.
        /// </summary>
        public void HostClosed()
        {
            if(m_CustomPersistenceController)
            {
                return;
            }

            PersistenceController.Dispose();
        }

        /// <summary>
        /// The dialog returns no output; callers learn the outcome through the accept or cancel
        /// command the host runs.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }
    }
}
