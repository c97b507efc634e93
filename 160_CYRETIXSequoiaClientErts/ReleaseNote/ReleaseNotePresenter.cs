/*
 * Drives the release-note screen for ERTS inventory: it creates a new, editable release note for
 * an inventory item or opens an existing one read-only, and lists it per location in a grid. All
 * work goes through a persistence controller owned by this presenter. The inventory or note is
 * imported into it, edited there, and saved with SaveChanges. Editing a row's ToRelease refreshes
 * the release description text. The four commands validate and save before printing, deleting or
 * handing the note to the delivery dialog. The view closes itself or, when shown as a dialog,
 * leaves closing to AcceptCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.DeliverGoods;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Services;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNote
{
    internal class ReleaseNotePresenter : IReleaseNotePresenter, IModalDialogPresenter
    {
        #region Fields

        /// <summary>
        /// The note being created or viewed, always the copy held in this presenter's own
        /// PersistenceController.
        /// </summary>
        private ErtsReleaseNote m_ReleaseNote;
        private BindingSource m_BindingSource;
        private IGridPresenter<IReleaseNoteDataRow> m_ListPresenter;
        /// <summary>
        /// One row per location, built by GetReleaseNoteRows. For new notes the user edits
        /// ToRelease on these rows.
        /// </summary>
        private IList<IReleaseNoteDataRow> m_ListDataRows;
        private ReleaseNoteViewMode m_ReleaseNoteViewMode;
        /// <summary>
        /// Null until CountReleasedAndAvailable first runs, then cached for the presenter's
        /// lifetime. Later ToRelease edits do not recompute it.
        /// </summary>
        private int? m_PiecesAlreadyReleased;
        /// <summary>
        /// Sum of Available over the rows, cached on first use like m_PiecesAlreadyReleased.
        /// </summary>
        private int? m_TotalAvailable;

        #endregion

        #region Constructor

        /// <summary>
        /// Each presenter gets a fresh persistence controller, so its edits stay apart from other
        /// screens until saved.
        /// </summary>
        public ReleaseNotePresenter(IUnityContainer container, IReleaseNoteView view, IPersistenceControllerService persistenceControllerService, IListConverterService listConverterService, IMessageBoxService messageBoxService, IEventAggregator eventAggregator, IPrintReportService printReportService, IValidationDialogService validateBusinessObjectDialogService, IRegionManager regionManager)
        {
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            View = view;
            ListConverterService = listConverterService;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            PrintReportService = printReportService;
            ValidateBusinessObjectDialogService = validateBusinessObjectDialogService;
            RegionManager = regionManager;
            // Runs last, so the view only receives its presenter once every service property is
            // assigned.
            Initialise();
        }

        #endregion

        #region Properties
        
        public IUnityContainer Container { get; set; }

        #region Implementation of ISequoiaPresenterForView

        public IReleaseNoteView View { get; private set; }
        object IModalDialogPresenter.View { get { return View; } }

        public IRegionManager RegionManager { get; set; }

        #endregion

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        #region Data Commands

        public ICommand SaveAndPrintCommand { get; private set; }
        public ICommand DeliverCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand PrintCommand { get; private set; }

        #endregion

        #region Service Properties

        protected IListConverterService ListConverterService { get; set; }

        public IPersistenceController PersistenceController { get; set; }

        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IPrintReportService PrintReportService { get; set; }
        protected IValidationDialogService ValidateBusinessObjectDialogService { get; set; }

        #endregion

        /// <summary>
        /// Decides how save, deliver and close behave: dialogs finish through AcceptCommand,
        /// embedded views publish CloseViewEvent.
        /// </summary>
        public bool ShowAsDialog { get; set; }

        #endregion

        #region Constructor Methods
        private void Initialise()
        {
            CreateCommands();
            View.Presenter = this;
        }

        /// <summary>
        /// If SafeResolve yields null, the method returns early and all four command properties
        /// stay null.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (commandFactory == null) { return; }

            SaveAndPrintCommand = commandFactory.CreateDelegateCommand<ErtsReleaseNote>(
                SaveAndPrintCommandCommandHandler,
                "action://erts/goodsIn/printReleaseNote");
            DeliverCommand = commandFactory.CreateDelegateCommand<ErtsReleaseNote>(
                DeliverCommandCommandHandler,
                "action://erts/goodsOut/deliverGoods");
            PrintCommand = commandFactory.CreateDelegateCommand<ErtsReleaseNote>(
                PrintCommandCommandHandler,
                "action://erts/goodsIn/printReleaseNote");
            DeleteCommand = commandFactory.CreateDelegateCommand<ErtsReleaseNote>(
                DeleteCommandHandler,
                "action://erts/goodsIn/deleteReleaseNote");
        }
        #endregion

        #region Command Handlers

        /// <summary>
        /// Works on m_ReleaseNote rather than the argument. The controller is disposed as soon as
        /// the delete call returns.
        /// </summary>
        private void DeleteCommandHandler(ErtsReleaseNote releaseNote)
        {
            using (IDeleteReleaseNoteController deleteReleaseNoteController = Container.Resolve<IDeleteReleaseNoteController>())
            {
                deleteReleaseNoteController.DeleteErtsReleaseNote(m_ReleaseNote);
            }
        }

        /// <summary>
        /// Prints without saving first, then confirms the request using the note's Reference.
        /// </summary>
        private void PrintCommandCommandHandler(ErtsReleaseNote releaseNote)
        {
            if (!CheckStatusDoesNotPreventPrinting()) { return; }

            DoPrint();

            MessageBoxService.Alert(Resources.PrintReleaseNoteCaption, String.Format(Resources.ReleaseNotePrintRequestMessage, m_ReleaseNote.Reference), String.Empty);
        }

        /// <summary>
        /// Order matters: the note is saved before the status check and the print, so a failed save
        /// stops everything. If customs status blocks printing, the saved note stays open and the
        /// view is not closed.
        /// </summary>
        private void SaveAndPrintCommandCommandHandler(ErtsReleaseNote releaseNote)
        {
            if (!DoSave()) { return; }

            if (!CheckStatusDoesNotPreventPrinting()) { return; }

            DoPrint();

            // As a dialog, AcceptCommand, which callers must set, ends the dialog. Otherwise the
            // view closes itself by event.
            if (ShowAsDialog)
            {
                AcceptCommand.Execute(null);
                return;
            }

            CloseForm();
        }

        private void CloseForm()
        {
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Acts on m_ReleaseNote and ignores its argument.
        /// </summary>
        private void DeliverCommandCommandHandler(ErtsReleaseNote ignoreArg)
        {
            // A non-null delivery means the note was already delivered, so a second delivery is
            // refused.
            if (!m_ReleaseNote.ErtsDelivery.IsNullEntity)
            {
                MessageBoxService.Alert(Resources.ReleaseNoteCaption, Resources.ReleaseNoteAlreadyDeliveredMessage, Resources.ReleaseNoteAlreadyDeliveredText);
                return;
            }

            // Only new, editable notes need saving before delivery. Read-only notes are already
            // persisted.
            if (m_ReleaseNoteViewMode == ReleaseNoteViewMode.ReadWrite)
            {
                if (!DoSave()) { return; }
            }

            // The view closes only once a delivery was actually set up.
            if (LaunchDeliveryForm())
            {
                if (!ShowAsDialog)
                {
                    CloseForm();
                }
            }
        }

        /// <summary>
        /// Returns false only when the delivery presenter refuses to build a delivery for this
        /// single note. Otherwise it returns true after the modal dialog closes, whatever the
        /// dialog produced.
        /// </summary>
        private bool LaunchDeliveryForm()
        {
            IModalDialogService modalDialogService = Container.Resolve<IModalDialogService>();
            IDeliverConsignmentsPresenter deliverConsignmentsPresenter = Container.Resolve<IDeliverConsignmentsPresenter>();
            if (!deliverConsignmentsPresenter.CreateNewDeliveryForReleaseNotes(new List<ErtsReleaseNote> { m_ReleaseNote }))
            {
                return false;
            }
            object output;
            modalDialogService.ShowDialog(deliverConsignmentsPresenter, out output);
            return true;
        }

        /// <summary>
        /// Printing is blocked only when the inventory's status equals the status looked up as
        /// ConsignmentSeizedDestroyedOrRetainedByCustoms. Any other status allows it.
        /// </summary>
        private bool CheckStatusDoesNotPreventPrinting()
        {
            if (m_ReleaseNote.ErtsInventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.ConsignmentSeizedDestroyedOrRetainedByCustoms(m_ReleaseNote.PersistenceManager))
            {
                return true;
            }

            MessageBoxService.Alert(Resources.PrintReleaseNoteCaption, Resources.CustomsStatusPreventPrintingThisReleaseNoteMessage, Resources.CustomsStatusPreventPrintingThisReleaseNoteText);
            return false;
        }

        private void DoPrint()
        {
            PrintReportService.PrintReport(m_ReleaseNote, "releasenote");
        }

        #endregion

        #region ReleaseNotePresenter Members

        /// <summary>
        /// Returns false, after showing the validation reasons, when
        /// ErtsReleaseNote.CanCreateReleaseNote reports any failure. In that case nothing is
        /// created and the view is not set up.
        /// </summary>
        public bool CreateReleaseNote(ErtsInventory ertsInventory)
        {
            if (!CheckCanCreateReleaseNote(ertsInventory)) { return false; }

            CreateNewReleaseNote(ertsInventory);

            // New ReleaseNote is writeable
            m_ReleaseNoteViewMode = ReleaseNoteViewMode.ReadWrite;
            // SetupView fills m_ListDataRows, so the subscriptions below must come after it. The
            // cast means each row must be a ReleaseNoteDataRow.
            SetupView();

            foreach (IReleaseNoteDataRow dataRow in m_ListDataRows)
            {
                ((ReleaseNoteDataRow)dataRow).PropertyChanged += OnDataRowPropertyChanged;
            }

            UpdateReleaseNoteText();

            return true;
        }
 
        private bool CheckCanCreateReleaseNote(ErtsInventory inventory)
        {
            IList<IFailedValidationResult> cannotReleaseReasons = ErtsReleaseNote.CanCreateReleaseNote(inventory);
            if (cannotReleaseReasons.Count == 0) { return true; }

            ValidateBusinessObjectDialogService.CheckAndNotify(cannotReleaseReasons);
            return false;
        }

        /// <summary>
        /// Only ToRelease changes matter, because only that value feeds the description text.
        /// </summary>
        private void OnDataRowPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<ReleaseNoteDataRow>(x => x.ToRelease))
            {
                UpdateReleaseNoteText();
            }
        }

        /// <summary>
        /// PiecesExpected must have a value, since .Value is read directly.
        /// </summary>
        private void UpdateReleaseNoteText()
        {
            int totalPiecesExpected = m_ReleaseNote.ErtsInventory.PiecesExpected.Value;
            // Must run before the text is built, because GetUnprintedReleaseNoteText reads the two
            // cached counts.
            CountReleasedAndAvailable();
            int totalToRelease = m_ListDataRows.Select(dataRow => dataRow.ToRelease).Sum();

            // Printed notes are judged on received pieces and print order. Unprinted ones are
            // judged on the pieces being released now.
            string descriptionText = m_ReleaseNote.HasBeenPrinted ? GetPrintedReleaseNoteText(totalToRelease, totalPiecesExpected) : GetUnprintedReleaseNoteText(totalToRelease, totalPiecesExpected);
            View.SetInventoryReleaseDescription(descriptionText);
        }

        /// <summary>
        /// npx is the inventory's expected piece count passed in by UpdateReleaseNoteText.
        /// </summary>
        private string GetPrintedReleaseNoteText(int totalToRelease, int npx)
        {
            string descriptionText;
            // Worded as the last part release only when all expected pieces were received and this
            // note has the latest PrintedOn among the inventory's notes.
            if ((m_ReleaseNote.ErtsInventory.PiecesReceived == npx) && (m_ReleaseNote == m_ReleaseNote.ErtsInventory.ErtsReleaseNotes.OrderByDescending(ertsReleaseNote => ertsReleaseNote.PrintedOn).First()))
            {
                descriptionText = string.Format(Resources.ReleaseNoteDescriptionLastPartRelease, totalToRelease, npx);
            }
            else
            {
                descriptionText = string.Format(Resources.ReleaseNoteDescriptionPartRelease, totalToRelease, npx);
            }
            return descriptionText;
        }

        /// <summary>
        /// Three outcomes: the last part release text, an empty description for an impossible
        /// amount, or the part release text.
        /// </summary>
        private string GetUnprintedReleaseNoteText(int totalToRelease, int npx)
        {
            string descriptionText;
            // Example with npx 10, already released 6 and available 4: releasing 4 gives 6 + 4 =
            // 10, the last part release. Releasing 3 gives the part release. Releasing 5 exceeds
            // the available 4, and releasing 0 is nothing, so both give an empty description.
            if ((totalToRelease + m_PiecesAlreadyReleased) == npx)
            {
                descriptionText = string.Format(Resources.ReleaseNoteDescriptionLastPartRelease, totalToRelease, npx);
            }
            else if ((totalToRelease > m_TotalAvailable) || (totalToRelease <= 0))
            {
                descriptionText = string.Empty;
            }
            else
            {
                descriptionText = string.Format(Resources.ReleaseNoteDescriptionPartRelease, totalToRelease, npx);
            }
            return descriptionText;
        }

        /// <summary>
        /// Release total is the sum of PiecesDelivered over every release of every receipt of the
        /// inventory.
        /// </summary>
        private void CountReleasedAndAvailable()
        {
            if (!m_PiecesAlreadyReleased.HasValue)
            {
                m_PiecesAlreadyReleased = m_ReleaseNote.ErtsInventory.ErtsInventoryReceipts.Select(inventoryReceipt => inventoryReceipt.ErtsInventoryReleases.Sum(inventoryRelease => inventoryRelease.PiecesDelivered)).Sum();
            }

            // Cached, so the rows' Available values are read only the first time.
            if (!m_TotalAvailable.HasValue)
            {
                m_TotalAvailable = m_ListDataRows.Select(dataRow => dataRow.Available).Sum();
            }
        }

        /// <summary>
        /// Opened notes stay read-only. No row subscriptions are made because ToRelease cannot
        /// change.
        /// </summary>
        public void OpenReleaseNote(ErtsReleaseNote releaseNote)
        {
            ImportExistingReleaseNote(releaseNote);

            // Existing release note is readonly
            m_ReleaseNoteViewMode = ReleaseNoteViewMode.ReadOnly;
            SetupView();

            UpdateReleaseNoteText();
        }

        /// <summary>
        /// Returns false for null, non-release-note or null-entity objects. Otherwise it compares
        /// records with the note this presenter holds.
        /// </summary>
        public bool ManagesObject(object objectToTest)
        {
            var releaseNote = objectToTest as ErtsReleaseNote;
            if (BusinessObjectFunctions.IsBusinessObjectNull(releaseNote)) { return false; }

            return BusinessObjectFunctions.AreRecordsTheSame(releaseNote, m_ReleaseNote);
        }

        /// <summary>
        /// The inventory is imported and then fetched back from cache by its key. The new note is
        /// therefore created against this controller's copy and saved with it.
        /// </summary>
        private void CreateNewReleaseNote(ErtsInventory ertsInventory)
        {
            PersistenceController.ImportEntities(new[] { ertsInventory });
            var keys = new PrimaryKeyList(new PrimaryKey(typeof(ErtsInventory), ertsInventory.ErtsInventoryID));
            ErtsInventory inventory = PersistenceController.FetchEntities<ErtsInventory>(keys, QueryStrategy.CacheOnly)[0];

            m_ReleaseNote = ErtsReleaseNote.Create(inventory);
        }

        /// <summary>
        /// The binding source wraps the note itself, and the view mode is set before the grid is
        /// built.
        /// </summary>
        private void SetupView()
        {
            m_BindingSource = new BindingSource(m_ReleaseNote, String.Empty);
            View.SetBindingSource(m_BindingSource);
            View.SetViewMode(m_ReleaseNoteViewMode);

            SetupReleaseGrid();
        }

        /// <summary>
        /// Rows are loaded before the grid so the binding source at the end sees the current list.
        /// </summary>
        private void SetupReleaseGrid()
        {
            GetReleaseNoteRows();

            m_ListPresenter = Container.Resolve<IGridPresenter<IReleaseNoteDataRow>>();
            m_ListPresenter.BuildGrid(GridBuilderNames.ReleaseNoteGridBuilderName);

            // In read-only mode the ToRelease column is locked, so existing notes cannot be
            // re-edited through the grid.
            if (m_ReleaseNoteViewMode == ReleaseNoteViewMode.ReadOnly)
            {
                // Only allow editing for new releases
                m_ListPresenter.SetColumnReadOnly(Utilities.GetMemberName<ReleaseNoteDataRow>(x => x.ToRelease), true);
            }

            View.SetInventoryReleaselist(m_ListPresenter.View as Control);

            // A new BindingSource is built over the rows, separate from m_BindingSource, which
            // wraps the note.
            var bindingSource = new BindingSource {DataSource = m_ListDataRows};
            m_ListPresenter.DataSource = bindingSource;
        }

        /// <summary>
        /// New notes list goods on hand for the inventory. Existing notes list their recorded
        /// release lines.
        /// </summary>
        private void GetReleaseNoteRows()
        {
            m_ListDataRows = m_ReleaseNoteViewMode == ReleaseNoteViewMode.ReadWrite ? ReleaseNoteDataRow.GetListOfReleaseNoteForGoodsOnHand(m_ReleaseNote.ErtsInventory) : ReleaseNoteDataRow.GetListOfReleaseNoteForExistingRecord(m_ReleaseNote);
        }

        private void ImportExistingReleaseNote(ErtsReleaseNote releaseNote)
        {
            PersistenceController.ImportEntities(new[] { releaseNote });
            var keys = new PrimaryKeyList(new PrimaryKey(typeof(ErtsReleaseNote), releaseNote.ErtsReleaseNoteID));
            ErtsReleaseNote releaseNote2 = PersistenceController.FetchEntities<ErtsReleaseNote>(keys, QueryStrategy.CacheOnly)[0];
            m_ReleaseNote = releaseNote2;
        }

        /// <summary>
        /// Steps run in order: view validation, then no changes counts as success without saving,
        /// then row validation, then adding releases, then the save result.
        /// </summary>
        private bool DoSave()
        {
            if (!View.Validate()) { return false; }
            if (!PersistenceController.HasChanges) { return true; }
            if (!CanSave()) { return false; }

            UpdateReleaseNotePriorToSave();

            return PersistenceController.SaveChanges();
        }

        /// <summary>
        /// Runs only after CanSave passes, so every ToRelease lies between 0 and Available and at
        /// least one is non-zero.
        /// </summary>
        private void UpdateReleaseNotePriorToSave()
        {
            // Add parts to release note
            foreach (ReleaseNoteDataRow dataRow in m_ListDataRows)
            {
                // Rows with zero add nothing to the note.
                if (dataRow.ToRelease > 0)
                {
                    m_ReleaseNote.ReleaseReceivedGoods(dataRow.ErtsWarehouseLocation, dataRow.ToRelease);
                }
            }
        }

        /// <summary>
        /// Every row is checked, and all failures are shown together rather than stopping at the
        /// first. Example: rows with Available 5 and 3 and ToRelease 6 and -1 give two messages;
        /// their sum of 5 is non-zero, so there is no third.
        /// </summary>
        private bool CanSave()
        {
            var failedValidationResults = new List<IFailedValidationResult>();

            foreach (ReleaseNoteDataRow dataRow in m_ListDataRows)
            {
                if (dataRow.ToRelease > dataRow.Available) { failedValidationResults.Add(new FailedValidationResult { ErrorMessage = String.Format(Resources.ReleaseNoteValidationMoreGoodsThanAvailable, dataRow.Location) }); }
                if (dataRow.ToRelease < 0) { failedValidationResults.Add(new FailedValidationResult { ErrorMessage = String.Format(Resources.ReleaseNoteValidationNoPiecesSelectedForLocation, dataRow.Location) }); }
            }

            // A zero total is rejected even if each row passed on its own.
            if (m_ListDataRows.Select(x => x.ToRelease).Sum() == 0)
            {
                failedValidationResults.Add(new FailedValidationResult { ErrorMessage = Resources.ReleaseNoteValidationNoPiecesSelectedForRelease});
            }

            if (failedValidationResults.Count == 0) { return true; }

            ValidateBusinessObjectDialogService.CheckAndNotify(failedValidationResults);
            return false;
        }

        #endregion

        /// <summary>
        /// Empty, so closing is never cancelled.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }
        
        /// <summary>
        /// The controller is disposed only for non-dialog use. The dialog path skips this call.
        /// </summary>
        public void HostClosed()
        {
            if (!ShowAsDialog) { PersistenceController.Dispose(); }
        }

        /// <summary>
        /// The dialog produces no output value.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }
    }
}
