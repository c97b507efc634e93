/*
 * Drives a modal dialog where the user picks a shed (badge), enters air waybill, location and
 * piece counts, and builds up one ERTS receipt with several inventory receipt lines before saving
 * it. CreateNewReceipt must run before any command handler, because it creates the receipt, the
 * entry-form object and the grid presenter that the handlers use. Adding a line runs form
 * validation, then an inventory lookup, then a receivability check, then an over-receipt check,
 * and appends the line only if all of them pass. Receiving validates, saves through the
 * persistence controller, sends the receipt as a message and then runs AcceptCommand. HostClosing
 * may offer to save unfinished work, and HostClosed disposes the persistence controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Omu.ValueInjecter;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveGoods
{
    /// <summary>
    /// Implements both the receive-goods presenter contract and the modal dialog contract, so the
    /// host can query closing and dispose of resources through it.
    /// </summary>
    public class ReceiveGoodsPresenter : IReceiveGoodsPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Custom button ids passed to PromptCustom; the over-receipt check treats YesButton as
        /// permission to continue and any other result as a refusal.
        /// </summary>
        private const int YesButton = 200;
        private const int NoButton = 201;
        /// <summary>
        /// The receipt header being built. It stays null until CreateNewReceipt runs, and every
        /// handler dereferences it.
        /// </summary>
        private ErtsReceipt m_RecordBeingEdited;
        /// <summary>
        /// Backing object for the entry form of the next line; it is cleared after each successful
        /// add.
        /// </summary>
        private ReceiptDetails m_ReceiptDetails;
        /// <summary>
        /// Grid over the receipt's ErtsInventoryReceipts collection, resolved in LoadListControl;
        /// the delete handler reads its selected rows.
        /// </summary>
        private IGridPresenter<ErtsInventoryReceipt> m_ListPresenter;
        /// <summary>
        /// While true, HostClosing offers to save lines already added. The receive path clears it
        /// after a successful save, and the cancel-receive path clears it before closing.
        /// </summary>
        private bool m_PromptOnClose = true;

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Supplied from outside; the receive handler executes it after a successful save, so it
        /// must be assigned before that handler runs.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Supplied from outside; the cancel-receive handler executes it after turning off the
        /// close prompt.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        public IReceiveGoodsView View
        {
            get;
            private set;
        }

        public ICommand ReceiveCommand
        {
            get;
            private set;
        }

        public ICommand CancelReceiveCommand
        {
            get;
            set;
        }

        public ICommand DeleteInventoryReceiptCommand { get; set; }

        public ICommand AddInventoryReceiptCommand { get; set; }

        public ICommand LookupWarehouseLocationCommand { get; set; }

        protected IUnityContainer Container { get; set; }

        /// <summary>
        /// Created once per presenter in the constructor and shared by every query, entity creation
        /// and save in this dialog until HostClosed disposes it.
        /// </summary>
        public IPersistenceController PersistenceController { get; private set; }

        public ICommand SelectedShedChangedCommand { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected IValidationDialogService ValidateBusinessObjectDialogService { get; set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        /// <summary>
        /// Exposes the typed view as an untyped object for the modal dialog host.
        /// </summary>
        object IModalDialogPresenter.View
        {
            get { return View; }
        }

        /// <summary>
        /// The view receives its presenter only after CreateCommands has run, so the command
        /// properties are already filled when the view first sees this presenter.
        /// </summary>
        public ReceiveGoodsPresenter(IUnityContainer container, IReceiveGoodsView view, IPersistenceControllerService persistenceControllerService,
            IMessageBoxService messageBoxService, IEventAggregator eventAggregator, ISendMessageService sendMessageService,
            IValidationDialogService validateBusinessObjectDialogService, ILookupDialogService lookupDialogService)
        {
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            ValidateBusinessObjectDialogService = validateBusinessObjectDialogService;
            LookupDialogService = lookupDialogService;

            View = view;
            CreateCommands();
            View.Presenter = this;
        }

        /// <summary>
        /// If no command factory can be resolved, every command property stays null. Receive and
        /// add-line share one action URI, so the same authorisation covers both; HostClosing checks
        /// that URI before saving.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (commandFactory == null)
            {
                return;
            }

            ReceiveCommand = commandFactory.CreateDelegateCommand<object>(ReceiveCommandHandler, "action://erts/goodsIn/receiveGoods");
            CancelReceiveCommand = commandFactory.CreateDelegateCommand<object>(CancelReceiveCommandHandler);
            DeleteInventoryReceiptCommand = commandFactory.CreateDelegateCommand<object>(DeleteInventoryReceiptCommandHandler, "action://erts/goodsIn/deleteGoodsReceipt");
            AddInventoryReceiptCommand = commandFactory.CreateDelegateCommand<object>(AddInventoryReceiptCommandHandler, "action://erts/goodsIn/receiveGoods");
            LookupWarehouseLocationCommand = commandFactory.CreateDelegateCommand<object>(LookupWarehouseLocationCommandHandler);
            SelectedShedChangedCommand = commandFactory.CreateDelegateCommand<object>(SelectedShedChangedCommandHandler);
        }

        /// <summary>
        /// Any argument that is not a Badge, null included, sets the null entity rather than null.
        /// Later IsBusinessObjectNull checks and Badge member access then keep working.
        /// </summary>
        private void SelectedShedChangedCommandHandler(object selectedShed)
        {
            if (selectedShed == null || !(selectedShed is Badge))
            {
                m_RecordBeingEdited.Badge = PersistenceController.GetNullEntity<Badge>();
                return;
            }

            m_RecordBeingEdited.Badge = (Badge)selectedShed;
        }

        /// <summary>
        /// Needs a selected badge first. The lookup is limited to warehouse locations of that badge
        /// and prefilled with any text passed in, and a null result (nothing chosen) leaves the
        /// current location unchanged.
        /// </summary>
        private void LookupWarehouseLocationCommandHandler(object obj)
        {
            if (!CanLookupWarehouseLocation())
            {
                return;
            }

            var lookupValue = obj as string;
            if (string.IsNullOrEmpty(lookupValue))
            {
                lookupValue = string.Empty;
            }

            var properties = EntityPropertyDescriptors.ErtsWarehouseLocation;
            var lookupDialogService = LookupDialogService;
            var results =
                lookupDialogService
                    .Lookup<ErtsWarehouseLocation>
                    (null,

                    new Dictionary<string,object>
                    {
                        {"Title", Resources.WarehouseLocationLookupCaption},
                        {"Description", Resources.WarehouseLocationLookupDescription},
                        {"PersistenceController", PersistenceController},
                        {"RdbQuery", ErtsWarehouseLocationQueries.GetAllErtsWarehouseLocationForSpecificBadge(m_RecordBeingEdited.Badge)},
                        {"LookupText", lookupValue},
                        {"FilterColumns", new string[] { properties.Location.Name, properties.Description_.Name}}
                    });

            if (results != null)
            {
                m_ReceiptDetails.Location = results;
            }
        }

        /// <summary>
        /// Shows an alert and returns false when no shed is chosen, so callers can simply return.
        /// </summary>
        private bool CanLookupWarehouseLocation()
        {
            if (!m_RecordBeingEdited.Badge.IsBusinessObjectNull() )
            {
                return true;
            }

            MessageBoxService.Alert(Resources.ErtsReceiveGoodsCaption, Resources.PleaseSelectABadgeCode);
            return false;
        }

        /// <summary>
        /// Each check shows its own message and this handler stops at the first one that fails.
        /// After a line is added the badge list is locked, so every line in the receipt belongs to
        /// one shed, and the form is cleared for the next entry.
        /// </summary>
        private void AddInventoryReceiptCommandHandler(object obj)
        {
            if (!ValidateNewReceiptDetails())
            {
                return;
            }

            var inventory = LookupErtsInventory();
            if (!CheckErtsInventoryRecordCanReceiveGoods( inventory))
            {
                return;
            }

            if (!CheckForOverReceiptOfGoods(inventory))
            {
                return;
            }

            AddNewInventoryReceipt(inventory);

            View.SetBadgeListReadOnly(true);
            m_ReceiptDetails.Clear();
            View.SetInitialFocus();
        }

        /// <summary>
        /// A null inventory returns false without a message, because LookupErtsInventory and the
        /// extraction step have already alerted the user or the user cancelled the choice.
        /// Otherwise any failures from CanReceiveGoods are shown together.
        /// </summary>
        private bool CheckErtsInventoryRecordCanReceiveGoods(ErtsInventory inventory)
        {
            if(inventory.IsBusinessObjectNull())
            {
                return false;
            }

            IList<IFailedValidationResult> results = inventory.CanReceiveGoods();
            if (results.Count == 0)
            {
                return true;
            }

            ValidateBusinessObjectDialogService.CheckAndNotify(results, Resources.ErtsReceiveGoodsCaption);

            return false;
        }

        /// <summary>
        /// Adds up the pieces of lines already in this receipt whose master, house and split
        /// references all match the inventory, plus the pieces in the form, plus the inventory's
        /// own PiecesReceived. For example, 5 already received, 3 on earlier lines and 4 entered
        /// gives 12; against 10 expected the user is asked, and only Yes lets the add continue. A
        /// total equal to the expected count passes without a prompt.
        /// </summary>
        private bool CheckForOverReceiptOfGoods(ErtsInventory inventory)
        {
            var userResponse = YesButton;

            var piecesReceivedForAllConsignmentsToGiveInventory =
                 m_RecordBeingEdited.ErtsInventoryReceipts
                                    .Where(ertsInventoryReceipt =>
                                                ertsInventoryReceipt.ErtsInventory.AirWaybillMasterFull == inventory.AirWaybillMasterFull &&
                                                ertsInventoryReceipt.ErtsInventory.AirWaybillHouse == inventory.AirWaybillHouse &&
                                                ertsInventoryReceipt.ErtsInventory.AirWaybillSplitReference == inventory.AirWaybillSplitReference)
                                    .Select(ertsInventoryReceipt => ertsInventoryReceipt.PiecesReceived)
                                    .Sum();

            piecesReceivedForAllConsignmentsToGiveInventory = piecesReceivedForAllConsignmentsToGiveInventory + m_ReceiptDetails.PiecesReceived;


            
            var numberOfPiecesReceived = inventory.PiecesReceived + piecesReceivedForAllConsignmentsToGiveInventory;
            var numberOfPiecesExpected = inventory.PiecesExpected;

            if (numberOfPiecesReceived > numberOfPiecesExpected)
            {

                userResponse = MessageBoxService.PromptCustom(
                    new CustomDialogConfig
                        {
                            WindowTitle = Resources.ErtsReceiveGoodsCaption,
                            MainInstruction = Resources.NprExceedsNpxMessage,
                            MessageText = Resources.NprExceedsNpxText,
                            FooterText = Resources.NprExceedsNpxFooter,
                            FooterIcon = DialogIcon.Warning,
                            Buttons = new []
                                          {
                                              new CustomDialogButton(YesButton, "Yes"),
                                              new CustomDialogButton(NoButton, "No"),
                                          }
                        });
            }

            return userResponse == YesButton;
        }

        private void AddNewInventoryReceipt(ErtsInventory inventory)
        {
            // The receipt creates the line linked to the inventory, and the form values are then
            // copied onto it. Because ValidateLocation has run, Location is the fetched entity for
            // the chosen badge.
            var recordBeingAdded = m_RecordBeingEdited.AddInventoryReceipt(inventory);
            recordBeingAdded.PiecesReceived = m_ReceiptDetails.PiecesReceived;
            recordBeingAdded.ErtsWarehouseLocation = m_ReceiptDetails.Location;
            recordBeingAdded.WarehouseLocationReference = m_ReceiptDetails.WarehouseLocationReference;
        }

        /// <summary>
        /// No match at the shed gives an alert and null. One or more matches are handed on for
        /// selection and the superior-record check.
        /// </summary>
        private ErtsInventory LookupErtsInventory()
        {

            var query = GetMatchingRecordQuery();
            var retrievedInventories = FetchErtsInventoryEntities(query);

            if (retrievedInventories.Count > 0)
            {
                return ExtractAndValidateErtsInventoryFromRetrievedEntities(retrievedInventories, query);
            }

            MessageBoxService.Alert(Resources.ErtsReceiveGoodsCaption, Resources.ConsignmentNoRecognisedAtThisShedMessage);
            return null;
        }

        private IList<ErtsInventory> FetchErtsInventoryEntities(RdbQuery query)
        {
            return PersistenceController.FetchEntities<ErtsInventory>(query);
        }

        /// <summary>
        /// With several matches the user picks one from a lookup over the same query, and
        /// cancelling returns null. With exactly one it is used directly. A record that has child
        /// inventories is rejected with an alert, so only records without children can receive
        /// goods.
        /// </summary>
        private ErtsInventory ExtractAndValidateErtsInventoryFromRetrievedEntities(IList<ErtsInventory> retrievedInventories,
            RdbQuery filterQuery)
        {
            ErtsInventory matchingInventoryRetrieved;
            if (retrievedInventories.Count > 1)
            {
                matchingInventoryRetrieved = PromptUserToChooseErtsInventoryRecord(filterQuery);
                if (matchingInventoryRetrieved.IsBusinessObjectNull())
                {
                    return null;
                }
            }
            else
            {
                matchingInventoryRetrieved = retrievedInventories[0];
            }

            if (matchingInventoryRetrieved.ChildErtsInventories.Count > 0)
            {
                MessageBoxService.Alert(Resources.ErtsReceiveGoodsCaption, Resources.ReceiveToCannotReceiveSuperiorRecordMessage, Resources.ReceiveToCannotReceiveSuperiorRecordText);
                return null;
            }

            return matchingInventoryRetrieved;
        }

        /// <summary>
        /// Sets EnableUdfQueries on the query object it is given, so the caller's query is changed
        /// too. AutoFetchRecords makes the dialog list the ambiguous matches straight away instead
        /// of waiting for search text.
        /// </summary>
        private ErtsInventory PromptUserToChooseErtsInventoryRecord(RdbQuery filterQuery)
        {
            var properties = EntityPropertyDescriptors.ErtsInventory;
            filterQuery.EnableUdfQueries = true;
            var lookupDialogService = LookupDialogService;
            var userSelectedErtsInventoryRecord =
                lookupDialogService
                    .Lookup<ErtsInventory>
                    (null,

                    new Dictionary<string, object>
                    {
                        {"Title", Resources.ErtsRecordAmbigiuosMatch},
                        {"Description", Resources.FindByDescriptionOrAirWaybillReference},
                        {"PersistenceController", PersistenceController},
                        {"RdbQuery", filterQuery},
                        {"AutoFetchRecords", true},
                        {
                            "FilterColumns",
                            new[]
                                {
                                    properties.AirWaybillHouse.Name, properties.AirWaybillSplitReference.Name, properties.AirWaybillPrefix.Name,
                                    properties.AirWaybillMaster.Name, properties.GoodsDescription.Name
                                }
                        }
                    });

            return userSelectedErtsInventoryRecord;
        }

        /// <summary>
        /// The full master reference is split by position: characters 0 to 2 give the prefix and
        /// characters 4 to 11 give the master, so the character at index 3 is skipped. For example,
        /// "123-45678901" gives "123" and "45678901". A non-empty value shorter than 12 characters
        /// makes Substring throw. The query also reads the badge's role and port, so a badge must
        /// be selected.
        /// </summary>
        private RdbQuery GetMatchingRecordQuery()
        {
            string airWaybillPrefix =
                string.IsNullOrEmpty(m_ReceiptDetails.AirWaybillMasterFull) ?
                                                                                string.Empty :
                                                                                m_ReceiptDetails.AirWaybillMasterFull.Substring(0, 3);

            string airWaybillMaster =
                string.IsNullOrEmpty(m_ReceiptDetails.AirWaybillMasterFull) ?
                                                                                string.Empty : m_ReceiptDetails.AirWaybillMasterFull.Substring(4, 8);

            string airWaybillHouse =
                string.IsNullOrEmpty(m_ReceiptDetails.AirWaybillHouse) ?
                                                                        string.Empty : m_ReceiptDetails.AirWaybillHouse;

            string airWaybillSplit =
                string.IsNullOrEmpty(m_ReceiptDetails.AirWaybillSplit) ?
                                                                        string.Empty : m_ReceiptDetails.AirWaybillSplit;

            return ErtsInventoryQueries.GetErtsInventory(
                                                            m_RecordBeingEdited.Badge.Role,
                                                            m_RecordBeingEdited.Badge.UnLocation.IataPortCode,
                                                            airWaybillPrefix,
                                                            airWaybillMaster,
                                                            airWaybillHouse,
                                                            airWaybillSplit);
        }

        /// <summary>
        /// Collects every failure before showing any, so the user sees all problems in one dialog.
        /// A master or a house reference is enough, but the shed, the location and at least one
        /// piece are required.
        /// </summary>
        private bool ValidateNewReceiptDetails()
        {
            var results = new List<IFailedValidationResult>();

            if (string.IsNullOrEmpty(m_ReceiptDetails.AirWaybillMasterFull) &&
                string.IsNullOrEmpty(m_ReceiptDetails.AirWaybillHouse))
            {
                results.Add(new FailedValidationResult { ErrorMessage = Resources.MasterAndOrHouseDetailsMandatory });
            }

            if (m_RecordBeingEdited.Badge.IsBusinessObjectNull())
            {
                results.Add(new FailedValidationResult {ErrorMessage = Resources.ShedIsMandatory});
            }

            if (m_ReceiptDetails.Location.IsBusinessObjectNull())
            {
                results.Add(new FailedValidationResult { ErrorMessage = Resources.RecieveAllLocationIsMandatoryMessage });
            }
            else
            {
                // Location validation runs only when a location is set, and it may replace the
                // form's location with the fetched entity.
                ValidateLocation(results);
            }

            if (m_ReceiptDetails.PiecesReceived <= 0)
            {
                results.Add( new FailedValidationResult { ErrorMessage = Resources.NumberOfPiecesIsMandatoryMessage });
            }

            if (results.Count == 0)
            {
                return true;
            }

            ValidateBusinessObjectDialogService.CheckAndNotify(results, Resources.ErtsReceiveGoodsCaption);

            return false;
        }

        /// <summary>
        /// Looks up the typed location name for the current badge, and only the first result is
        /// checked. No match adds a not-valid-for-shed error, an inactive match adds an inactive
        /// error, and an active match replaces the form's location with the persisted entity.
        /// </summary>
        private void ValidateLocation(List<IFailedValidationResult> results)
        {

            var warehouseLocation = PersistenceController.FetchEntities<ErtsWarehouseLocation>(ErtsWarehouseLocationQueries.GetErtsWarehouseLocationForSpecificBadgeAndLocationName(m_RecordBeingEdited.Badge,m_ReceiptDetails.Location.Location));
            
            if (warehouseLocation.Count == 0)
            {
                results.Add(new FailedValidationResult {ErrorMessage = string.Format(Resources.WarehouseLocationNotValidForShedErrorMessage,m_ReceiptDetails.Location.Location,m_RecordBeingEdited.Badge.Role)});
            }
            else if (!warehouseLocation[0].IsActive)
            {
                results.Add(new FailedValidationResult {ErrorMessage = string.Format(Resources.WarehouseLocationIsNotActiveErrorMessage,m_ReceiptDetails.Location.Location)});
            }
            else
            {
                m_ReceiptDetails.Location = warehouseLocation[0];
            }
        }

        /// <summary>
        /// A receipt is picked only when exactly one row is selected; with none or several selected
        /// the user is told nothing is chosen. After the delete is confirmed the line is marked
        /// deleted, and once no undeleted lines remain the badge list is unlocked so the shed can
        /// be changed again.
        /// </summary>
        private void DeleteInventoryReceiptCommandHandler(object obj)
        {
            ErtsInventoryReceipt inventoryReceiptToDelete = null;
            if (m_ListPresenter.SelectedRows.Count == 1)
            {
                inventoryReceiptToDelete = m_ListPresenter.SelectedRows[0];
            }

            if (inventoryReceiptToDelete.IsBusinessObjectNull())
            {
                MessageBoxService.Alert(Resources.ErtsReceiveGoodsCaption, Resources.NoRecordToDeleteSelected);
                return;
            }

            if (MessageBoxService.PromptDelete(Resources.DeleteGoodsInRecord) == PromptDeleteResult.DontDelete)
            {
                return;
            }

            inventoryReceiptToDelete.Delete();
            var currentReceiptCount = m_RecordBeingEdited.ErtsInventoryReceipts.Where(x => !x.IsDeleted).Count();
            if (currentReceiptCount == 0)
            {
                View.SetBadgeListReadOnly(false);
            }
        }

        /// <summary>
        /// The close prompt is turned off before CancelCommand runs, so HostClosing does not offer
        /// to save work the user chose to discard.
        /// </summary>
        private void CancelReceiveCommandHandler(object obj)
        {
            m_PromptOnClose = false;
            CancelCommand.Execute(obj);
        }

        /// <summary>
        /// The close prompt stays on if validation, saving or sending fails. The user can then
        /// still be asked about unsaved lines when closing.
        /// </summary>
        private void ReceiveCommandHandler(object obj)
        {
            if (!ValidateAndSave())
            {
                return;
            }


            m_PromptOnClose = false;
            AcceptCommand.Execute(EventArgs.Empty);
        }

        /// <summary>
        /// This dialog returns no output to its host.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        /// <summary>
        /// The grid must be loaded before the new receipt, because the receipt's line collection
        /// becomes its data source. The shed list holds only badges available to the logged-in
        /// user, read from ErtsBadgeView rows and projected to Badge.
        /// </summary>
        public void CreateNewReceipt()
        {
            LoadListControl();
            m_RecordBeingEdited = MakeNewReceiptRecord();
            View.SetBindingSource(new BindingSource(m_RecordBeingEdited, string.Empty));
            m_ListPresenter.DataSource = m_RecordBeingEdited.ErtsInventoryReceipts;

            m_ReceiptDetails = new ReceiptDetails(PersistenceController);
            View.SetReceiptDetailsBindingSource(new BindingSource(m_ReceiptDetails, string.Empty));
            var query = BadgeQueries.GetAllErtsBadgeCodesForUserQuery(PersistenceController.LoggedInUser);
            var badges = PersistenceController.FetchEntities<ErtsBadgeView>(query).Select(badge => badge.Badge).ToList();
            View.SetupShedList(badges);
        }

        private ErtsReceipt MakeNewReceiptRecord()
        {
            return PersistenceController.CreateEntity<ErtsReceipt>(pm => ErtsReceipt.Create(pm));
        }

        /// <summary>
        /// Returns without prompting when the close prompt has been turned off or the receipt has
        /// no lines. Cancel keeps the dialog open. Save requires authorisation for ReceiveCommand's
        /// action URI, and an unauthorised user or a failed validate-and-save keeps the dialog
        /// open. DontSave lets it close.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {

            if (!m_PromptOnClose || m_RecordBeingEdited.ErtsInventoryReceipts.Count == 0)
            {
                return;
            }

            PromptSaveResult promptSaveResult = MessageBoxService.PromptSave();

            switch (promptSaveResult)
            {
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;

                case PromptSaveResult.Save:
                    var authorisation = Container.SafeResolve<IAuthorisationService>();
                    if (authorisation != null && authorisation.IsAuthorised(ReceiveCommand.ActionUri, null))
                    {
                        cancel = !ValidateAndSave();
                    }
                    else
                    {
                        cancel = true;
                    }
                    break;

                case PromptSaveResult.DontSave:
                    cancel = false;
                    break;
            }

        }

        /// <summary>
        /// Disposes the controller created in the constructor; nothing in this presenter should
        /// touch persistence afterwards.
        /// </summary>
        public void HostClosed()
        {
            PersistenceController.Dispose();
        }

        /// <summary>
        /// Steps run in this order: check that there are lines, mark the receipt as received, save,
        /// and send only after the save succeeds. The result is the outcome of the send, so a saved
        /// receipt whose send fails still returns false.
        /// </summary>
        private bool ValidateAndSave()
        {
            if (!CanSaveAndSend())
            {
                return false;
            }

            m_RecordBeingEdited.ReceiveGoods();
            var didSaveChanges =  PersistenceController.SaveChanges();
            if (!didSaveChanges)
            {
                return false;
            }

            return SendMessageService.Send(m_RecordBeingEdited, "process://send.ertsreceipt.ccsuk");
        }

        /// <summary>
        /// At least one line not marked deleted is required; deleted lines do not count.
        /// </summary>
        private bool CanSaveAndSend()
        {
            var results = new List<IFailedValidationResult>();

            if (m_RecordBeingEdited.ErtsInventoryReceipts.Where(x => !x.IsDeleted).Count() == 0)
            {
                results.Add(new FailedValidationResult { ErrorMessage = Resources.NoRecordsHaveBeenSelectedForReceipt });
            }

            if (results.Count == 0)
            {
                return true;
            }

            ValidateBusinessObjectDialogService.CheckAndNotify(results, Resources.ErtsReceiveGoodsCaption);
            return false;
        }

        /// <summary>
        /// Builds the grid from a named layout and adds a context-menu delete that runs the same
        /// command as the delete handler. The grid's view is then placed into the dialog.
        /// </summary>
        private void LoadListControl()
        {
            m_ListPresenter = Container.Resolve<IGridPresenter<ErtsInventoryReceipt>>();
            (m_ListPresenter as IGridPresenter).BuildGrid(GridBuilderNames.ReceiveMultipleConsignmentsToMultipleLocationsGridBuildername);
            (m_ListPresenter as IGridPresenter).AddContextMenuItem(Resources.Delete, Resources.DeleteImage, 10.0f, DeleteInventoryReceiptCommand);

            View.SetListView(m_ListPresenter.View as Control);
        }
    }
}
