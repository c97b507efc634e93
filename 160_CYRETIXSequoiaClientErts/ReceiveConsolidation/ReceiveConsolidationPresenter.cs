/*
 * Drives a goods-in screen where a user records pieces received and warehouse locations for a
 * consolidation's consignments and then sends a receipt. ReceiveConsolidation must be called after
 * construction: it refetches the given inventories, picks the record to edit, creates an empty
 * receipt entity and binds one grid row per consignment. The user edits rows, adds split rows and
 * bulk-sets locations through the commands; Receive validates the rows, fills the receipt, saves
 * it and sends it. Subscription events for the loaded inventories trigger a refetch from the data
 * source. HostClosing and HostClosed handle the unsaved-changes prompt and the teardown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Constants;
using CYRETIX.Sequoia.Client.Erts.GridBuilders;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

    public class ReceiveConsolidationPresenter : IReceiveConsolidationPresenter
    {
        #region Fields
        /// <summary>
        /// The master-level inventory whose badge, air waybill and child rows drive the screen; it
        /// is set only by ReceiveConsolidation.
        /// </summary>
        private ErtsInventory m_RecordBeingEdited;
        private BindingSource m_BindingSource;
        private IGridPresenter<IReceiveConsolidationDataRow> m_ListPresenter;
        private ErtsReceipt m_Receipt;
        /// <summary>
        /// IDs of the inventories passed to ReceiveConsolidation; events for any other ID are
        /// ignored, and while this is null every event is ignored.
        /// </summary>
        private Guid[] m_ConsignmentRelatedIds;
        private readonly ISubscriptionService m_SubscriptionService;
        private SubscriptionServiceToken m_StatusChangedSubscriptionToken;
        private SubscriptionServiceToken m_CimFsnReceivedSubscriptionToken;
        /// <summary>
        /// Cleared by the Receive and Cancel handlers so that HostClosing does not prompt a second
        /// time once the user has already chosen.
        /// </summary>
        private bool m_PromptOnClose = true;
        /// <summary>
        /// Set once the receipt has been filled, so that a retry after a failed save or send does
        /// not add its inventory receipts again.
        /// </summary>
        private bool m_ReceiptUpdated;
        #endregion

        #region Constructor
        public ReceiveConsolidationPresenter(IUnityContainer container,
                                             IPersistenceControllerService persistenceControllerService,
                                             IMessageBoxService messageBoxService,
                                             IRegionManager regionManager,
                                             ISendMessageService sendMessageService,
                                             IValidationDialogService validateBusinessObjectDialogService,
                                             IModalDialogService lookupDialogService,
                                             IReceiveConsolidationView view,
                                             ISubscriptionService subscriptionService)
        {
            // Fields are assigned before CreateCommands and SubscribeToEvents because both read
            // Container and the subscription service.
            m_SubscriptionService = subscriptionService;
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            MessageBoxService = messageBoxService;
            RegionManager = regionManager;
            SendMessageService = sendMessageService;
            ValidateBusinessObjectDialogService = validateBusinessObjectDialogService;
            ModalDialogService = lookupDialogService;
            CreateCommands();
            SubscribeToEvents();
            View = view;
        }
        #endregion

        #region Initialisation Methods
        /// <summary>
        /// When no command factory can be resolved, the method returns early and all four commands
        /// stay null.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = Container.SafeResolve<IDelegateCommandFactory>();

            if (commandFactory == null)
            {
                return;
            }

            // The same command's ActionUri is checked by HostClosing before it saves on the user's
            // behalf.
            ReceiveCommand = commandFactory.CreateDelegateCommand<object>(ReceiveCommandHandler, "action://erts/goodsIn/receiveGoods");
            CancelReceiveCommand = commandFactory.CreateDelegateCommand<object>(CancelReceiveCommandHandler);
            SetLocationsCommand = commandFactory.CreateDelegateCommand<object>(SetLocationsCommandHandler);
            AddNewRowCommand = commandFactory.CreateDelegateCommand<object>(AddNewRowCommandHandler);
        }

        private void SubscribeToEvents()
        {
            // Two tokens are kept in fields so that HostClosed can unsubscribe exactly these
            // subscriptions.
            m_StatusChangedSubscriptionToken = new SubscriptionServiceToken(SubscriptionMessageNames.ErtsStatusChangeName);

            m_CimFsnReceivedSubscriptionToken = new SubscriptionServiceToken(SubscriptionMessageNames.CimfsnEventName);

            m_SubscriptionService.Subscribe(m_StatusChangedSubscriptionToken, StatusChangedEventHandler);

            m_SubscriptionService.Subscribe(m_CimFsnReceivedSubscriptionToken, CimfsnReceivedStatusChangedEventHandler);
        }

        void StatusChangedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            // The payload is binary-deserialized to an XML string and then deserialized from XML,
            // while the other handler reads a binary object directly.
            FreightStatusNotificationEvent statusEvent = Utilities.DeserializeFromXml<FreightStatusNotificationEvent>(Utilities.BinaryDeserializeObject<string>(e.Content as byte[]));
            FetchUpdatedEntity(statusEvent.QuanebexInventoryId);
        }

        void CimfsnReceivedStatusChangedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            BusinessObjectSummary cimfsnReceivedEvent = Utilities.BinaryDeserializeObject<BusinessObjectSummary>(e.Content as byte[]);
            FetchUpdatedEntity(cimfsnReceivedEvent.Id);
        }

        /// <summary>
        /// One matching ID causes every related inventory to be refetched, not only the changed
        /// one. For example, with loaded IDs {A, B, C}, an event for B fetches A, B and C; an event
        /// for D does nothing.
        /// </summary>
        void FetchUpdatedEntity(Guid updatedEntityId)
        {
            if (m_ConsignmentRelatedIds == null || !m_ConsignmentRelatedIds.Contains(updatedEntityId))
            {
                return;
            }

            var primaryKeyList = new PrimaryKeyList(m_ConsignmentRelatedIds.Select(primaryKey => new PrimaryKey(typeof(ErtsInventory), primaryKey)).ToArray());
            // DataSourceOnly bypasses the cache, so the entities held by the persistence
            // controller pick up the server's current state.
            PersistenceController.FetchEntities<ErtsInventory>(primaryKeyList, QueryStrategy.DataSourceOnly);
        }

        void AddNewRowCommandHandler(object rowObject)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            // Works only with exactly one selected row; zero or several selected rows do nothing.
            if (selectedRows == null || selectedRows.Count != 1)
            {
                return;
            }

            int numberOfPiecesAvailableToReceive;

            // Besides a yes or no, this returns the number of pieces still outstanding, which is
            // used to prefill the new row.
            if (!CheckCanAddNewRow(selectedRows[0], out numberOfPiecesAvailableToReceive))
            {
                return;
            }

            // The new row shares the selected row's consignment and starts with the null location,
            // so it must be given a location before it counts toward a receipt.
            var rowToInsert = new ReceiveConsolidationDataRow(selectedRows[0].RelatedConsignment, PersistenceController.GetNullEntity<ErtsWarehouseLocation>());
            rowToInsert.PiecesReceived = numberOfPiecesAvailableToReceive;

            // Inserting just after the selected row keeps rows for the same consignment together
            // in the grid.
            m_BindingSource.Insert(m_BindingSource.IndexOf(selectedRows[0]) + 1, rowToInsert);

            // The reset is wrapped in Begin/EndDataUpdate so the grid redraws once after the
            // inserted row appears.
            m_ListPresenter.BeginDataUpdate();
            m_BindingSource.ResetBindings(false);
            m_ListPresenter.EndDataUpdate();
        }

        /// <summary>
        /// The outstanding count sums PiecesReceived over every row whose consignment is the same
        /// object, including the current row. For example, expected 10, received to date 4, and two
        /// rows holding 3 and 1 give 10 - (4 + 4) = 2, so true is returned and the new row starts
        /// at 2.
        /// </summary>
        private bool CheckCanAddNewRow(IReceiveConsolidationDataRow currentRow, out int piecesAvailable)
        {
            var receivedConsignmentHouseCount = m_BindingSource.List.Cast<ReceiveConsolidationDataRow>().
                                                                    Where(row => ReferenceEquals(row.RelatedConsignment, currentRow.RelatedConsignment))
                                                                    .Sum(x => x.PiecesReceived);

            piecesAvailable = currentRow.PiecesExpected - (currentRow.PiecesReceivedToDate + receivedConsignmentHouseCount);

            if (piecesAvailable > 0)
            {
                return true;
            }

            // Nothing remains to receive, so the user is asked whether to over-receive. On Yes the
            // new row starts with the zero or negative count computed above.
            var consignment = new StringBuilder("Consignment: ");
            consignment.Append(currentRow.RelatedConsignment.AirWaybillHouse);

            if (!string.IsNullOrEmpty(currentRow.RelatedConsignment.AirWaybillSplitReference))
            {
                consignment.Append(" / ");
                consignment.Append(currentRow.RelatedConsignment.AirWaybillSplitReference);
            }

            return MessageBoxService.PromptQuestion(consignment.ToString(), Resources.ReceiveConsolidationPresenterOverReceivePiecesQuestion, Resources.ReceiveConsolidationPresenterOverReceivePiecesDetailedQuestion) == PromptQuestionResult.Yes;
        }

        /// <summary>
        /// Opens the warehouse location dialog for the edited record's badge; it shares this
        /// presenter's persistence controller so that the returned location entity belongs to the
        /// same cache.
        /// </summary>
        private void SetLocationsCommandHandler(object obj)
        {
            IWarehouseLocationPresenter presenter = Container.Resolve<IWarehouseLocationPresenter>();
            
            presenter.Badge = m_RecordBeingEdited.Badge;
            presenter.PersistenceController = PersistenceController;

            object dialogResult;
            ModalDialogService.ShowDialog(presenter, out dialogResult);

            var selectedWarehouseLocation = dialogResult as ConsolidationWarehouseLocationViewObject;

            // A cancelled dialog, a result of another type, or a null location leaves every row
            // unchanged.
            if (selectedWarehouseLocation == null ||
                selectedWarehouseLocation.ErtsWarehouseLocation.IsBusinessObjectNull())
            {
                return;
            }

            // Only rows that have no location and are not yet fully received are filled; rows with
            // a location keep it.
            foreach (var row in m_BindingSource.OfType<IReceiveConsolidationDataRow>().Where(row => row.Location.IsBusinessObjectNull() && row.PiecesExpected != row.PiecesReceivedToDate))
            {
                row.Location = selectedWarehouseLocation.ErtsWarehouseLocation;
                row.WarehouseLocationReference = selectedWarehouseLocation.WarehouseLocationReference;
            }

            ((IReceiveConsolidationView)View).RefreshData();
        }

        /// <summary>
        /// Turns off the close prompt before running the host's cancel command, so closing does not
        /// ask about unsaved changes.
        /// </summary>
        private void CancelReceiveCommandHandler(object obj)
        {
            m_PromptOnClose = false;
            CancelCommand.Execute(obj);
        }

        /// <summary>
        /// AcceptCommand runs only after validation, save and send all succeed; otherwise the
        /// screen stays open with the prompt still enabled.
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
        /// Only rows with a non-zero piece count and a location become inventory receipts; other
        /// rows are left out without any message.
        /// </summary>
        private void CreateReceiptRecords()
        {
            m_Receipt.Badge = m_RecordBeingEdited.Badge;

            foreach (var row in m_BindingSource.Cast<IReceiveConsolidationDataRow>())
            {
                if (row.PiecesReceived != 0 && !row.Location.IsBusinessObjectNull())
                {
                    var inventoryReceipt = m_Receipt.AddInventoryReceipt(row.RelatedConsignment);
                    inventoryReceipt.PiecesReceived = row.PiecesReceived;
                    inventoryReceipt.ErtsWarehouseLocation = row.Location;
                    inventoryReceipt.WarehouseLocationReference = row.WarehouseLocationReference;
                }
            }
        }

        /// <summary>
        /// The list must not be empty, because First() is called on it. A single master consignment
        /// is edited directly. Otherwise the parent of the first house consignment is used, or, if
        /// there are no houses, the parent of the first record.
        /// </summary>
        public void ReceiveConsolidation(IList<ErtsInventory> ertsInventories)
        {
            // The passed inventories are refetched from the data source, so the screen works on
            // current copies inside this presenter's persistence controller.
            var ertsInventory = ImportRecords(ertsInventories);
            var entityManager = ((Entity) ertsInventory.First()).PersistenceManager;

            if (ertsInventory.Count == 1 &&
                (ertsInventory[0].ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(entityManager)))
            {
                m_RecordBeingEdited = ertsInventory[0];
            }
            else
            {
                IEnumerable<ErtsInventory> houses = ertsInventory.Where(inventory => inventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(entityManager)).ToArray();
                m_RecordBeingEdited = houses.Any() ? houses.First().ParentErtsInventory : ertsInventory.First().ParentErtsInventory;
            }

            // Related IDs come from the list passed in, not from the refetched list or from the
            // parent that is being edited.
            m_ConsignmentRelatedIds = ertsInventories.Select(x => x.ErtsInventoryID).ToArray();
            SetupView();
        }

        private void SetupView()
        {
            // A new, unsaved receipt is created for each setup; it is filled only when Receive is
            // validated.
            m_Receipt = PersistenceController.CreateEntity<ErtsReceipt>(pm => ErtsReceipt.Create(pm));

            ErtsWarehouseLocation nullErtsWarehouseLocation = PersistenceController.GetNullEntity<ErtsWarehouseLocation>();
            
            IList<ReceiveConsolidationDataRow> dataRows = ReceiveConsolidationDataRow.GetListOfDataRows(m_RecordBeingEdited, nullErtsWarehouseLocation);
            
            SetupView(dataRows);
        }

        /// <summary>
        /// If the view does not implement IReceiveConsolidationView, nothing is bound and
        /// m_BindingSource stays null.
        /// </summary>
        private void SetupView(IList<ReceiveConsolidationDataRow> houses)
        {
            var consolidationView = View as IReceiveConsolidationView;

            if (consolidationView == null)
            {
                return;
            }

            // This must run before m_ListPresenter.DataSource is assigned below, because it is
            // what resolves the grid presenter.
            DisplayListControl(consolidationView);

            consolidationView.Presenter = this;
            consolidationView.SetConsignmentInformation(m_RecordBeingEdited.AirWaybillMasterFull);

            // Records that are not master consignments get the non-consolidation caption and
            // description instead of the default ones.
            if (m_RecordBeingEdited.ConsignmentCategory != ConsignmentCategoryDataRow.MasterConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                consolidationView.SetTitleAndDescription(Resources.GoodsInCaption, Resources.ReceiveGoodsForNonConsolidationDescription);
            }

            m_BindingSource = new BindingSource { DataSource = houses };
            m_ListPresenter.DataSource = m_BindingSource;
            // The receipt gets its own binding source, so the view can bind receipt-level fields
            // next to the row grid.
            consolidationView.SetBindingSource(m_BindingSource, new BindingSource(m_Receipt, String.Empty));
        }

        private void DisplayListControl(IReceiveConsolidationView view)
        {
            // The grid builder is given a warehouse-location query and badge for the edited
            // record, so that location lookups in the grid are limited to that badge.
            m_ListPresenter = Container.Resolve<IGridPresenter<IReceiveConsolidationDataRow>>();
            var builder = Container.Resolve<IReceiveConsolidationGridBuilder>();

            builder.WarehouseLocationQuery = GetWarehouseLocationQuery();
            builder.ErtsBadge = m_RecordBeingEdited.Badge;

            // The Add More context item is tied to AddNewRowCommand, which is null when
            // CreateCommands found no factory.
            m_ListPresenter.AddContextMenuItem(Resources.ReceiveConsolidationAddMoreCaption, null, 0, AddNewRowCommand);
            
            m_ListPresenter.BuildGrid(builder);
            view.SetListView(m_ListPresenter.View as Control);
        }

        private RdbQuery GetWarehouseLocationQuery()
        {
            return RdbLibrary.ErtsWarehouseLocationQueries.GetAllErtsWarehouseLocationForSpecificBadge(m_RecordBeingEdited.Badge);
        }

        private IList<ErtsInventory> ImportRecords(IEnumerable<ErtsInventory> inventories)
        {
            var primaryKeyList = new PrimaryKeyList(inventories.Select(ertsInventory => new PrimaryKey(typeof(ErtsInventory), ertsInventory.ErtsInventoryID)).ToArray());
            return PersistenceController.FetchEntities<ErtsInventory>(primaryKeyList, QueryStrategy.DataSourceOnly);
        }

        #endregion

        #region Properties

        protected IUnityContainer Container { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        public IPersistenceController PersistenceController { get; set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected IValidationDialogService ValidateBusinessObjectDialogService { get; set; }
        protected IModalDialogService ModalDialogService { get; private set; }

        public object View { get; private set; }
        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand ReceiveCommand { get; private set; }
        public ICommand CancelReceiveCommand { get; set; }
        public ICommand SetLocationsCommand { get; set; }
        public ICommand AddNewRowCommand { get; private set; }
        #endregion

        #region Methods

        /// <summary>
        /// The steps run in a fixed order: at least one row to receive, row validation and
        /// over-receipt confirmation, filling the receipt, save, then send. A failure at any step
        /// returns false, and later steps do not run.
        /// </summary>
        private bool ValidateAndSave()
        {
            if (!CheckAtLeastOneRecordToReceive())
            {
                return false;
            }

            if (!CanSaveAndSend())
            {
                return false;
            }

            // The guard makes sure that after a failed save or send, pressing Receive again does
            // not add the inventory receipts again or call ReceiveGoods twice.
            if (!m_ReceiptUpdated)
            {
                UpdateErtsReceipt();
                m_ReceiptUpdated = true;
            }

            bool successful = PersistenceController.SaveChanges();

            if (!successful)
            {
                return false;
            }

            // The send result becomes the overall result, so a send failure after a successful
            // save still keeps the screen open.
            return SendMessageService.Send(m_Receipt, "process://send.ertsreceipt.ccsuk");
        }

        /// <summary>
        /// Row validation failures always block. Piece mismatches only block when the user declines
        /// the warning.
        /// </summary>
        private bool CanSaveAndSend()
        {
            var validationResults = new List<IFailedValidationResult>();

            ValidateReceiptRecords(validationResults);

            if (validationResults.Count > 0)
            {
                ValidateBusinessObjectDialogService.CheckAndNotify(validationResults);
                return false;
            }

            var overValidationResults = new List<IFailedValidationResult>();
            CheckOverReceiptOfRecord(overValidationResults);


            if (overValidationResults.Count > 0 && !DisplayOverReceiptMessage(overValidationResults))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A row counts if it has pieces or a location. This is looser than CreateReceiptRecords,
        /// which needs both before it turns a row into a receipt.
        /// </summary>
        private bool CheckAtLeastOneRecordToReceive()
        {
            var successCount = 0;

            foreach (IReceiveConsolidationDataRow row in m_BindingSource)
            {
                if (row.PiecesReceived != 0 || !row.Location.IsBusinessObjectNull())
                {
                    successCount++;
                }
            }

            if (successCount > 0)
            {
                return true;
            }

            // With no row to receive, a single alert is shown through the validation dialog and
            // the save is stopped.
            IList<IFailedValidationResult> errors = new List<IFailedValidationResult>
                                                        {
                                                            new FailedValidationResult
                                                                {
                                                                    ErrorMessage= Resources.NoHousesSelectedToReceiveErrorMessage, ErrorType= FailedValidationType.Alert
                                                                }
                                                        };

            ValidateBusinessObjectDialogService.CheckAndNotify(errors);
            return false;
        }

        private bool DisplayOverReceiptMessage(IEnumerable<IFailedValidationResult> overReceiptResults)
        {
            var errorMessage = new StringBuilder(Resources.ConsignmentPiecesMismatchErrorMessageText);
            errorMessage.AppendLine();
            errorMessage.AppendLine();

            // Each mismatch message is appended with no separator, so any line breaks between them
            // must come from the messages themselves.
            foreach (var results in overReceiptResults)
            {
                errorMessage.Append(results.ErrorMessage);            
            }

            errorMessage.AppendLine();
            errorMessage.AppendLine();
            errorMessage.Append(Resources.ContinuePrompt);
            // Only a Yes answer lets the save go ahead; any other answer blocks it.
            return MessageBoxService.PromptQuestion(Resources.PiecesReceivedMismatchCaption, Resources.ConsignmentPiecesMismatchErrorMessageMessage, errorMessage.ToString(), Resources.DestroyReleaseNoteMessage, DialogIcon.Warning) == PromptQuestionResult.Yes;
        }

        private void ValidateReceiptRecords(List<IFailedValidationResult> validationResults)
        {
            // Every row adds its own failures to the shared list; the list is checked only after
            // all rows have run.
            for (int rowIndex = 0; rowIndex < m_BindingSource.Count; rowIndex++)
            {
                ((IReceiveConsolidationDataRow)m_BindingSource[rowIndex]).ValidateDataRow(validationResults);
            }
        }

        private void CheckOverReceiptOfRecord(List<IFailedValidationResult> overReceiptErrors)
        {
            for (int rowIndex = 0; rowIndex < m_BindingSource.Count; rowIndex++)
            {
                ((IReceiveConsolidationDataRow)m_BindingSource[rowIndex]).CheckPiecesMismatch(overReceiptErrors);
            }
        }

        /// <summary>
        /// Fills the receipt from the grid rows first, then calls ReceiveGoods on the filled
        /// receipt.
        /// </summary>
        private void UpdateErtsReceipt()
        {
            CreateReceiptRecords();
            m_Receipt.ReceiveGoods();
        }

        #endregion

        #region IReceiveConsolidationPresenter implementation

        /// <summary>
        /// With prompting on, Cancel keeps the screen open, No closes it without saving, and Yes
        /// saves only when the user is authorised for the Receive action and ValidateAndSave
        /// succeeds. Any other prompt result leaves cancel unchanged.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_PromptOnClose)
            {
                return;
            }

            switch (MessageBoxService.PromptSave())
            {
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;

                case PromptSaveResult.Yes:
                    {
                        var authService = Container.SafeResolve<IAuthorisationService>();

                        // If no authorisation service can be resolved, or the user lacks the
                        // right, closing is cancelled and nothing is saved.
                        if (authService != null && authService.IsAuthorised(ReceiveCommand.ActionUri, null))
                        {
                            cancel = !ValidateAndSave();
                        }
                        else
                        {
                            cancel = true;
                        }

                        break;
                    }
                case PromptSaveResult.No:
                    cancel = false;
                    break;
            }
        }

        /// <summary>
        /// Disposes the persistence controller, removes both event subscriptions so that no refetch
        /// runs after disposal, and closes the grid presenter if one was created.
        /// </summary>
        public void HostClosed()
        {
            PersistenceController.Dispose();

            if (m_SubscriptionService != null)
            {
                m_SubscriptionService.Unsubscribe(m_StatusChangedSubscriptionToken);
                m_SubscriptionService.Unsubscribe(m_CimFsnReceivedSubscriptionToken);
            }

            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
            }
        }

        /// <summary>
        /// The screen returns no output to its host; its results are the saved and sent receipt.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }
        #endregion
    }
}
