/*
 * Runs a modal dialog in which the user amends the goods receipts recorded against one ERTS
 * inventory record. AmendReceipts loads the record, builds one data row per receipt and binds
 * those rows to a grid. The add and delete commands edit the in-memory row list. Send validates
 * the rows, confirms any change in the total pieces, warns about release notes the edits make
 * outdated, and records deletions, additions and amendments on a fresh coordinator, which is then
 * sent as an update message. The m_PromptOnClose flag and the persistence-controller ownership
 * flag control how HostClosing and HostClosed end the dialog; AcceptCommand and CancelCommand are
 * not created here and must be assigned by the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.GridBuilders;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt
{
    public class AmendGoodsReceiptPresenter : IAmendGoodsReceiptPresenter, IModalDialogPresenter
    {
        #region Fields

        /// <summary>
        /// Rows the user deleted stay here so that receipts which already exist can be deleted
        /// through the coordinator and checked for outstanding release notes; nothing in this class
        /// clears the list.
        /// </summary>
        private readonly List<IAmendGoodsReceiptDataRow> m_RemovedGoodsReceiptRows = new List<IAmendGoodsReceiptDataRow>(); 
        private IGridPresenter<IAmendGoodsReceiptDataRow> m_ListPresenter;
        /// <summary>
        /// Stays true until the send or cancel handler runs; while it is true, HostClosing offers
        /// to save pending edits.
        /// </summary>
        private bool m_PromptOnClose = true;
        private BindingSource m_AmendReceiptBindingSource;
        private List<IAmendGoodsReceiptDataRow> m_GoodsReceiptRows;
        /// <summary>
        /// Total of OriginalPiecesReceived over the rows as loaded, e.g. rows of 3 and 5 give 8;
        /// CheckAmendedPiecesReceived compares the edited total against it.
        /// </summary>
        private int m_OriginalPiecesReceived;
        private IPersistenceController m_PersistenceController;
        /// <summary>
        /// Set only by the PersistenceController setter. It decides whether AmendReceipts imports
        /// the record and whether HostClosed disposes the controller or only rejects its changes.
        /// </summary>
        private bool m_CustomPersistenceController;
        /// <summary>
        /// Releases collected from amended existing receipts; they are removed from the persistence
        /// controller once the update message has been sent.
        /// </summary>
        private List<ErtsInventoryRelease> m_UpdatedErtsInventoryRelease = new List<ErtsInventoryRelease>(); 

        #endregion

        #region Public Properties

        public IAmendGoodsReceiptView AmendReceiptView { get; private set; }

        /// <summary>
        /// Replacing the controller disposes the one the constructor created and marks the new one
        /// as supplied by the caller, so assign it before calling AmendReceipts.
        /// </summary>
        public IPersistenceController PersistenceController
        {
            get { return m_PersistenceController; }
            set 
            {
                if (m_PersistenceController != null)
                {
                    m_PersistenceController.Dispose();
                }
                m_PersistenceController = value;
                m_CustomPersistenceController = true;
            }
        }

        public ICommand SendCommand { get; set; }
        public ICommand CancelReceiptAmendmentCommand { get; set; }
        public ICommand AddNewReceiptCommand { get; set; }
        public ICommand DeleteReceiptCommand { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        #endregion

        #region Constructor

        public AmendGoodsReceiptPresenter(IUnityContainer container, IAmendGoodsReceiptView view,
                                  IRegionManager regionManager, IMessageBoxService messageBoxService,
                                  IPersistenceControllerService persistenceControllerService,
                                  ISendMessageService sendMessageService,
                                  IPrintReportService printReportService,
                                  IValidationDialogService validationDialogService)
        {
            Container = container;
            AmendReceiptView = view;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;

            // Create a persistence manager for working with temporary entities
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();
            SendMessageService = sendMessageService;
            PrintReportService = printReportService;
            ValidationDialogService = validationDialogService;

            CreateCommands();

            AmendReceiptView = view;

            //Register the presenter with the view
            AmendReceiptView.Presenter = this;
        }

        /// <summary>
        /// When no command factory can be resolved the method returns early and these four commands
        /// stay null. The action URIs are what HostClosing passes to the authorisation service. The
        /// delete command uses its own URI, and the cancel command has none.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = Container.SafeResolve<IDelegateCommandFactory>();

            if (commandFactory == null)
            {
                return;
            }

            AddNewReceiptCommand = commandFactory.CreateDelegateCommand<object>(AddNewReceiptCommandHandler, "action://erts/goodsIn/receiveGoods");
            DeleteReceiptCommand = commandFactory.CreateDelegateCommand<object>(DeleteReceiptCommandHandler, "action://erts/goodsIn/amendReceivedGoods");
            SendCommand = commandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://erts/goodsIn/receiveGoods");
            CancelReceiptAmendmentCommand = commandFactory.CreateDelegateCommand<object>(CancelReceiptAmendmentCommandHandler);
        }

        #endregion

        #region Public Methods
        
        /// <summary>
        /// A caller-supplied controller already holds the record, so it is used directly. Otherwise
        /// the record is copied into this presenter's own controller. The rows must be populated
        /// before SetupView, because SetupView reads the grid presenter's view.
        /// </summary>
        public void AmendReceipts(ErtsInventory ertsInventory)
        {
            if (m_CustomPersistenceController)
            {
                CurrentErtsRecord = ertsInventory;
            }
            else
            {
                CurrentErtsRecord = ImportEntity(ertsInventory);
            }

            PopulateDataRows();
            SetupView();
        }

        /// <summary>
        /// After the import, the record is fetched back by primary key from the cache only. The
        /// returned instance is therefore the one held by this presenter's controller, not the
        /// caller's object.
        /// </summary>
        private ErtsInventory ImportEntity(ErtsInventory recordToImport)
        {
            PersistenceController.ImportEntities(new[] { recordToImport });

            var keyList = new PrimaryKeyList(new List<PrimaryKey>
                                                {
                                                    new PrimaryKey(typeof (ErtsInventory), recordToImport.ErtsInventoryID)
                                                });

            return FetchTheEntity(keyList);
        }

        /// <summary>
        /// Takes the first fetched entity, so it relies on the import having placed the record in
        /// the cache.
        /// </summary>
        private ErtsInventory FetchTheEntity(PrimaryKeyList keyList)
        {
            return
                PersistenceController.FetchEntities<ErtsInventory>(keyList, QueryStrategy.CacheOnly)[0];
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The static helper fills the new list from the record's receipts. A new grid presenter is
        /// resolved on each call, so every load starts with a fresh grid.
        /// </summary>
        private void PopulateDataRows()
        {
            m_GoodsReceiptRows = new List<IAmendGoodsReceiptDataRow>();
            AmendGoodsReceiptDataRow.GetListOfGoodsReceiptsToAmend(CurrentErtsRecord, m_GoodsReceiptRows);

            m_OriginalPiecesReceived = m_GoodsReceiptRows.Select(
                goodsReceiptRow => goodsReceiptRow.OriginalPiecesReceived).Sum();

            m_ListPresenter = Container.Resolve<IGridPresenter<IAmendGoodsReceiptDataRow>>();

            SetupGrid();
        }

        /// <summary>
        /// The builder is limited to warehouse locations for the record's badge. Menu items are
        /// ordered Add (10) before Delete (20). The binding source wraps the row list itself, so
        /// any later change to the list needs ResetBindings before the grid shows it.
        /// </summary>
        private void SetupGrid()
        {
            IAmendGoodsReceiptGridBuilder gridBuilder = Container.Resolve<IAmendGoodsReceiptGridBuilder>();
            gridBuilder.WarehouseLocationQuery = GetWarehouseLocationQuery();
            gridBuilder.ErtsBadge = CurrentErtsRecord.Badge;

            m_ListPresenter.BuildGrid(gridBuilder);

            m_ListPresenter.AddContextMenuItem(Resources.AddCaption, Resources.NewIcon, 10, AddNewReceiptCommand);
            m_ListPresenter.AddContextMenuItem(Resources.Delete, Resources.DeleteImage, 20, DeleteReceiptCommand);

            var commandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            // The down-arrow key in the grid adds a row through the same handler, with the same
            // action URI, as the Add menu item.
            m_ListPresenter.DownArrowCommand = commandFactory.CreateDelegateCommand<object>(AddNewReceiptCommandHandler, "action://erts/goodsIn/receiveGoods");
            m_AmendReceiptBindingSource = new BindingSource { DataSource = m_GoodsReceiptRows };

            m_ListPresenter.DataSource = m_AmendReceiptBindingSource;
        }

        private FensaFen.Persistence.Rdb.RdbQuery GetWarehouseLocationQuery()
        {
            return ErtsWarehouseLocationQueries.GetAllErtsWarehouseLocationForSpecificBadge(CurrentErtsRecord.Badge);
        }

        private void SetupView()
        {
            // The header shows the badge role and IATA port code separated by one space, followed
            // by the air waybill master, house and split reference.
            AmendReceiptView.DisplayConsignmentInformation(CurrentErtsRecord.Badge.Role + " " + CurrentErtsRecord.Badge.UnLocation.IataPortCode,
                                                          CurrentErtsRecord.AirWaybillMasterFull, CurrentErtsRecord.AirWaybillHouse, CurrentErtsRecord.AirWaybillSplitReference);

            // A missing PiecesExpected is shown as 0. The last figure is pieces still held: for
            // example, 10 received and 4 delivered shows 6.
            AmendReceiptView.DisplayPackageInformation(CurrentErtsRecord.PiecesExpected.HasValue ? CurrentErtsRecord.PiecesExpected.Value : 0,
                                                      CurrentErtsRecord.PiecesReceived, CurrentErtsRecord.PiecesDelivered,
                                                      (CurrentErtsRecord.PiecesReceived - CurrentErtsRecord.PiecesDelivered));

            AmendReceiptView.SetListView(m_ListPresenter.View as Control);
        }

        private void AddNewReceiptCommandHandler(object obj)
        {
            // A new row wraps the null receipt entity with 0 pieces. Later steps test IsNullEntity
            // to tell new rows from existing receipts.
            m_GoodsReceiptRows.Add(new AmendGoodsReceiptDataRow(CurrentErtsRecord.PersistenceManager.GetNullEntity<ErtsInventoryReceipt>(), 0));
            // The list changed behind the binding source, so the bindings are refreshed; false
            // means the schema is unchanged.
            m_AmendReceiptBindingSource.ResetBindings(false);    
        }

        private void DeleteReceiptCommandHandler(object obj)
        {
            // The row selected in the grid is the binding source's current item. With no selection
            // the user is alerted and nothing is removed.
            var rowToRemove = m_AmendReceiptBindingSource.Current as IAmendGoodsReceiptDataRow;
            if (rowToRemove == null)
            {
                MessageBoxService.Alert(Resources.AmendGoodsReceiptCaption,
                                        Resources.AmendGoodsNoGoodsSelectedMessage, null);
                return;
            }

            var selectedResult = MessageBoxService.PromptDelete(string.Format(Resources.AmendGoodsDeletePiecesFromLocationPrompt,
                                                                               rowToRemove.Pieces, rowToRemove.Location));
            // Any answer other than DontDelete goes ahead with the removal.
            if (selectedResult == PromptDeleteResult.DontDelete)
            {
                return;
            }
            
            RemoveReceiptRecord(rowToRemove);
        }

        private void RemoveReceiptRecord(IAmendGoodsReceiptDataRow selectedRow)
        {
            // The row is moved to the removed list rather than discarded, so Send can still act on
            // the receipt behind it.
            m_RemovedGoodsReceiptRows.Add(selectedRow);
            m_GoodsReceiptRows.Remove(selectedRow);
            m_AmendReceiptBindingSource.ResetBindings(false);    
        }

        /// <summary>
        /// If validation fails or the user declines, nothing is sent and m_PromptOnClose stays
        /// true. On success the message is sent first, the collected releases are then removed and
        /// the list cleared, and AcceptCommand closes the dialog without a save prompt.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            if (!ValidateReceiptChanges())
            {
                return;
            }
            SendUpdateMessage();

            if (m_UpdatedErtsInventoryRelease.Any())
            {
                PersistenceController.RemoveEntities(m_UpdatedErtsInventoryRelease);
                m_UpdatedErtsInventoryRelease.Clear();
            }
            
            m_PromptOnClose = false;
            AcceptCommand.Execute(obj);    
        }

        private bool ValidateReceiptChanges()
        {
            if (!ValidateDataRows())
            {
                return false;
            }

            // A new coordinator is created on each send attempt, after the row checks pass, so an
            // earlier failed attempt leaves nothing behind on the one that is sent.
            ReceiptCoordinator = new ErtsReceiptAmendmentCoordinator(CurrentErtsRecord);

            return CheckAndUpdateExistingRecords();
        }

        private bool ValidateDataRows()
        {
            //There is a set of validation rules that should be run over the whole collection of data rows
            //Individually they pass but in combination they do not.
            //To that end we need to run a separate validation rule across the collection
            var failedValidationResults = new List<IFailedValidationResult>();
            // The collection-wide pieces rule applies only when the record's consignment category
            // is the freight-only category.
            if (CurrentErtsRecord.ConsignmentCategory == ConsignmentCategoryDataRow.FreightOnlyConsignment(CurrentErtsRecord.PersistenceManager))
            {
                ValidateNumberOfPieces(failedValidationResults);
            }

            foreach (IAmendGoodsReceiptDataRow currentGoodsReceiptDataRow in m_GoodsReceiptRows)
            {
                currentGoodsReceiptDataRow.ValidateThis(failedValidationResults);
            }

            if (failedValidationResults.Count == 0)
            {
                return true;
            }

            // One failed result is enough to show the validation dialog and stop the send.
            ValidationDialogService.CheckAndNotify(failedValidationResults);
            return false;
        }

        /// <summary>
        /// Adds one error when there are no rows or every row has zero pieces. For example, rows of
        /// 0 and 0 fail, while rows of 0 and 2 pass.
        /// </summary>
        private void ValidateNumberOfPieces(ICollection<IFailedValidationResult> failedValidationResults)
        {
            IEnumerable<IAmendGoodsReceiptDataRow> piecesNotAvailable =
                m_GoodsReceiptRows.Where(dataRow => dataRow.Pieces == 0);

            if (m_GoodsReceiptRows.Count == 0 || piecesNotAvailable.Count() == m_GoodsReceiptRows.Count)
            {
                failedValidationResults.Add(new FailedValidationResult
                {
                    ErrorMessage = Resources.FreightOnlyPiecesReceivedErrorMessage,
                    ErrorType = FailedValidationType.Error
                });
            }
        }

        private bool CheckAndUpdateExistingRecords()
        {
            // The pieces check runs first, so declining the total change stops the send before the
            // coordinator records anything. After it come deletions, then new receipts, then
            // amendments.
            if (!CheckAmendedPiecesReceived())
            {
                return false;
            }

            CheckForDeletedReceiptRecords();
            CheckForNewReceiptRecord();
            CheckExistingReceiptChanges();

            return true;
        }

        private bool CheckAmendedPiecesReceived()
        {
            // see if the number of pieces received recorded against record was amended
            int updatedPiecesReceived = m_GoodsReceiptRows.Select(dataRow => dataRow.Pieces).Sum();

            if (m_OriginalPiecesReceived != updatedPiecesReceived)
            {
                if (MessageBoxService.PromptQuestion(Resources.AmendGoodsReceiptCaption,
                                                     Resources.AmendGoodsNumberOfGoodsChangedMessage,
                                                     Resources.AmendGoodsNumberOfGoodsChangedText) ==
                    PromptQuestionResult.No)
                {
                    // user decides to cancel modification 
                    return false;
                }
            }

            // The release-note warning runs whether or not the total changed. It only alerts the
            // user and never stops the send.
            CheckForRedundantReleaseNotes();

            return true;
        }

        private void CheckForRedundantReleaseNotes()
        {
            IList<ErtsReleaseNote> redundantReleaseNotes = GetListOfRedundantReleaseNotes();

            if (redundantReleaseNotes.Count == 0)
            {
                return;
            }

            AdviseReleaseNotesAreRedundant(redundantReleaseNotes);
        }

        /// <summary>
        /// Current rows and removed rows are both checked, because deleting a receipt can also
        /// leave its release notes outdated.
        /// </summary>
        private IList<ErtsReleaseNote> GetListOfRedundantReleaseNotes()
        {
            // loop around everything changed
            var updatedReceiptRows = new List<IAmendGoodsReceiptDataRow>();
            updatedReceiptRows.AddRange(m_GoodsReceiptRows);
            updatedReceiptRows.AddRange(m_RemovedGoodsReceiptRows);

            var redundantReleaseNotes = new List<ErtsReleaseNote>();
            
            foreach (IAmendGoodsReceiptDataRow updatedReceiptRow in updatedReceiptRows)
            {
                // check if dataRow is existing goods receipt
                if (!updatedReceiptRow.ErtsInventoryReceiptRecord.IsBusinessObjectNull())
                {
                    // Only existing receipts whose location or piece count differs from the loaded
                    // values contribute their outstanding release notes.
                    if (((updatedReceiptRow.Location != updatedReceiptRow.OriginalLocation) || (updatedReceiptRow.Pieces != updatedReceiptRow.OriginalPiecesReceived)))
                    {
                        redundantReleaseNotes.AddRange(updatedReceiptRow.ErtsInventoryReceiptRecord.GetOutstandingReleaseNotes());
                    }
                }
            }
            // Distinct removes notes reported by more than one receipt, so each note appears once
            // in the alert.
            return redundantReleaseNotes.Select(releaseNote => releaseNote).Distinct().ToList();
        }

        /// <summary>
        /// The details text is the intro, then one line per note in the form "- reference", then a
        /// blank line and the advice to create a new release note.
        /// </summary>
        private void AdviseReleaseNotesAreRedundant(IEnumerable<ErtsReleaseNote> redundantReleaseNotes)
        {
            var moreInformationBuilder = new StringBuilder(Resources.AmendGoodsRedundantReleaseNotesText);
            foreach (ErtsReleaseNote releaseNote in redundantReleaseNotes)
            {
                moreInformationBuilder.Append(Environment.NewLine);
                moreInformationBuilder.AppendFormat("- {0}", releaseNote.Reference);
            }
            moreInformationBuilder.Append(Environment.NewLine);
            moreInformationBuilder.Append(Environment.NewLine);
            moreInformationBuilder.Append(Resources.AmendGoodsCreateNewReleaseNoteAdviceMessage);
            
            MessageBoxService.Alert(Resources.AmendGoodsReceiptCaption,
                                    Resources.AmendGoodsRedundantReleaseNotesMessage,
                                    moreInformationBuilder.ToString());
        }

        private void CheckForDeletedReceiptRecords()
        {
            // loop around the removed
            foreach (IAmendGoodsReceiptDataRow removedGoodsReceiptRow in m_RemovedGoodsReceiptRows)
            {
                // check if deleted row has an ID
                if (!removedGoodsReceiptRow.ErtsInventoryReceiptRecord.IsBusinessObjectNull())
                {
                    ReceiptCoordinator.DeleteExistingReceipt(removedGoodsReceiptRow.ErtsInventoryReceiptRecord);
                }
            }
        }

        private void CheckForNewReceiptRecord()
        {
            // Every row that still wraps the null entity becomes a new receipt with its location,
            // piece count and warehouse location reference.
            List<IAmendGoodsReceiptDataRow> newGoodsRows = 
                m_GoodsReceiptRows.Where(dataRow => dataRow.ErtsInventoryReceiptRecord.IsNullEntity).ToList();

            foreach (IAmendGoodsReceiptDataRow newGoodsRow in newGoodsRows)
            {
                ReceiptCoordinator.AddNewReceipt(newGoodsRow.Location, newGoodsRow.Pieces,
                                                 newGoodsRow.WarehouseLocationReference);
            }
        }

        private void CheckExistingReceiptChanges()
        {
            // loop around changed records
            List<IAmendGoodsReceiptDataRow> existingGoodsRows =
                m_GoodsReceiptRows.Where(dataRow => !dataRow.ErtsInventoryReceiptRecord.IsNullEntity).ToList();

            foreach (IAmendGoodsReceiptDataRow existingGoodsRow in existingGoodsRows)
            {
                // Unchanged existing rows are not passed to the coordinator.
                if (existingGoodsRow.RowDataChanged)
                {
                    ReceiptCoordinator.AmendExistingReceipt(existingGoodsRow.ErtsInventoryReceiptRecord,
                                                            existingGoodsRow.Location, existingGoodsRow.Pieces,
                                                            existingGoodsRow.WarehouseLocationReference);

                    // Releases of each amended receipt are collected here; SendCommandHandler
                    // removes them from the controller after the message is sent.
                    m_UpdatedErtsInventoryRelease.AddRange(((ErtsInventoryReceiptDataRow) existingGoodsRow.ErtsInventoryReceiptRecord).ErtsInventoryReleases);
                }
            }
        }

        private void SendUpdateMessage()
        {
            // Sends the coordinator, which holds every recorded deletion, addition and amendment,
            // as the receipt update process message.
            SendMessageService.Send(ReceiptCoordinator, "process://update.erts.receipt");
        }

        private void CancelReceiptAmendmentCommandHandler(object obj)
        {
            // Clearing the flag stops HostClosing from asking to save when the dialog closes on
            // cancel.
            m_PromptOnClose = false;
            CancelCommand.Execute(obj);
        }

        #endregion

        #region IModalDialogPresenter Members

        public IRegionManager RegionManager { get; set; }
        public object View
        {
            get { return AmendReceiptView; }
        }

        protected IUnityContainer Container { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Set by AmendReceipts; every other method relies on it.
        /// </summary>
        protected ErtsInventory CurrentErtsRecord { get; private set; }

        protected ISendMessageService SendMessageService { get; private set; }

        protected IPrintReportService PrintReportService { get; private set; }

        protected IValidationDialogService ValidationDialogService { get; private set; }

        /// <summary>
        /// Null until the first send attempt passes row validation.
        /// </summary>
        protected ErtsReceiptAmendmentCoordinator ReceiptCoordinator { get; private set; }

        /// <summary>
        /// Returns at once after send or cancel. Otherwise it prompts only when a current row has
        /// RowDataChanged set; rows that were only deleted are not checked. On Save, the send runs
        /// only if the user is authorised for its action URI, and cancel then takes the flag's
        /// value: false after a completed send, and still true if validation failed or the user
        /// declined, which keeps the dialog open. An unauthorised user, or a missing authorisation
        /// service, also keeps it open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_PromptOnClose)
            {
                return;
            }

            // Ask to save if changes are pending
            if (m_GoodsReceiptRows.Where(rowData => rowData.RowDataChanged).Any())
            {
                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Save:
                        var authorisationService = Container.SafeResolve<IAuthorisationService>();
                        if (authorisationService != null && authorisationService.IsAuthorised(SendCommand.ActionUri, null))
                        {
                            SendCommand.Execute(null);
                            cancel = m_PromptOnClose;
                        }
                        else
                        {
                            cancel = true;
                        }
                        break;
                    case PromptSaveResult.DontSave:
                        cancel = false;
                        break;
                    case PromptSaveResult.Cancel:
                        cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// A controller this presenter created is disposed here. A caller-supplied one belongs to
        /// the caller, so its pending changes are only rejected.
        /// </summary>
        public void HostClosed()
        {
            if (!m_CustomPersistenceController)
            {
                m_PersistenceController.Dispose();
            }
            else
            {
                PersistenceController.RejectChanges();
            }
        }
        
        /// <summary>
        /// The dialog produces no output; its results go out through the update message.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        #endregion
    }
}
