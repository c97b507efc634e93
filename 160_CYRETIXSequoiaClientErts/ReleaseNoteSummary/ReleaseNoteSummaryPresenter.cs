/*
 * Shows the release notes of one ErtsInventory consignment as a page of the consignment editor,
 * and runs the new, open, delete, print and deliver actions on them. The host must call
 * SetMainBindingSource, then SetupPresenter, then SetViewMode. SetViewMode uses the parent record
 * and the persistence controller, and it reads the binding source that SetMainBindingSource
 * creates. Each SetViewMode call fetches fresh data, rebuilds the DisplayRecords list, and shows
 * either a grid chosen by consignment shape or a "no records" label. It then updates the button
 * state controller and re-evaluates every command. The command handlers act on the grid's own
 * selected rows rather than on the command parameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using CYRETIX.Sequoia.Client.Erts.Events;
using CYRETIX.Sequoia.Client.Erts.DeliverGoods;
using CYRETIX.Sequoia.Client.Erts.ReleaseNote;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    /// <summary>
    /// Summary of release notes
    /// </summary>
    public class ReleaseNoteSummaryPresenter : IReleaseNoteSummaryPresenter, IConsignmentEditorPagePresenter
    {
        /// <summary>
        /// Its enable members are passed as the can-execute argument of each command, so changing
        /// its view mode and then raising CanExecuteChanged is what enables or disables the
        /// buttons.
        /// </summary>
        private ReleaseNoteSummaryButtonStateController m_ButtonStateController;
        /// <summary>
        /// Sits between DisplayRecords and the grid: the grid is bound to this source, and
        /// SetDisplayRows swaps its DataSource for each rebuilt list. It is null until
        /// SetMainBindingSource runs.
        /// </summary>
        private BindingSource m_BindingSource;
        /// <summary>
        /// Binding source owned by the host. ParentRecord reads its item at index 0, while
        /// NewReleaseNoteCommandHandler reads its Current item.
        /// </summary>
        private BindingSource m_MainRecordBindingSource;
        /// <summary>
        /// Last mode passed to SetViewMode. UpdateSummaryView and the deliver handler reuse it to
        /// rebuild the page.
        /// </summary>
        private ErtsConsignmentViewMode m_ErtsViewMode;

        int IConsignmentEditorPagePresenter.PageOrder { get { return 40; } }
        string IConsignmentEditorPagePresenter.PageCaption { get { return Properties.Resources.ConsignmentEditorPageReleaseNoteCaption; } }
        /// <summary>
        /// The "as" cast gives null if the view is not a Control.
        /// </summary>
        Control IConsignmentEditorPagePresenter.View { get { return View as Control; } }

        public IConsignmentEditorHostBasePresenter HostPresenter { get; set; }
        public IReleaseNoteSummaryView View { get; private set; }

        public ICommand NewReleaseNoteCommand { get; private set; }
        public ICommand PrintReleaseNoteCommand { get; private set; }
        public ICommand PrintPreviewReleaseNoteCommand { get; private set; }
        public ICommand OpenReleaseNoteCommand { get; private set; }
        public ICommand DeleteReleaseNoteCommand { get; private set; }
        public ICommand DeliverReleaseNoteCommand { get; private set; }

        /// <summary>
        /// Replaced with a new list on every SetDisplayRows call and null before the first one,
        /// which is why RefreshCurrentReleaseNotes checks for null.
        /// </summary>
        public List<ReleaseNoteSummaryDataRow> DisplayRecords { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }
        protected IGridPresenter<IReleaseNoteSummaryDataRow> ListPresenter { get; private set; }
        protected IUnityContainer Container { get; set; }
        protected IEventAggregator EventAggregator { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IPrintReportService PrintService { get; set; }
        protected IModalDialogService ModalDialogService { get; set; }
        /// <summary>
        /// The "as" cast yields null if the first item is not an ErtsInventory;
        /// NewReleaseNoteCommandHandler checks for that case.
        /// </summary>
        protected ErtsInventory ParentRecord { get { return m_MainRecordBindingSource[0] as ErtsInventory; } }

        /// <summary>
        /// Presenter
        /// </summary>
        /// <param name="view"></param>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="messageBoxService"></param>
        /// <param name="printService"></param>
        /// <param name="modalDialogService"></param>
        public ReleaseNoteSummaryPresenter(IReleaseNoteSummaryView view, IUnityContainer container, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IPrintReportService printService, IModalDialogService modalDialogService)
        {
            Container = container;
            EventAggregator = eventAggregator;
            View = view;
            MessageBoxService = messageBoxService;
            PrintService = printService;
            ModalDialogService = modalDialogService;
            // Runs last so that the container is already set when the commands are resolved.
            Initialise();
        }

        /// <summary>
        /// Initialise
        /// </summary>
        private void Initialise()
        {
            m_ButtonStateController = new ReleaseNoteSummaryButtonStateController();
            CreateCommands();
            // Assigned after CreateCommands so the view sees non-null command properties when it
            // wires its buttons.
            View.Presenter = this;
        }

        /// <summary>
        /// Create commands
        /// </summary>
        private void CreateCommands()
        {
            // If no command factory can be resolved, every command property stays null.
            var commandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (commandFactory == null)
                return;

            // The third argument is an action string. The open command is created without one, and
            // print and print preview share the same string.
            NewReleaseNoteCommand = commandFactory.CreateDelegateCommand<object>(NewReleaseNoteCommandHandler, m_ButtonStateController.NewReleaseNoteEnabled, "action://erts/goodsIn/createReleaseNote");
            PrintReleaseNoteCommand = commandFactory.CreateDelegateCommand<List<ReleaseNoteSummaryDataRow>>(PrintReleaseNoteCommandHandler, m_ButtonStateController.PrintEnabled, "action://erts/goodsIn/printReleaseNote");
            PrintPreviewReleaseNoteCommand = commandFactory.CreateDelegateCommand<List<ReleaseNoteSummaryDataRow>>(PrintPreviewReleaseNoteCommandHandler, m_ButtonStateController.PrintEnabled, "action://erts/goodsIn/printReleaseNote");
            DeleteReleaseNoteCommand = commandFactory.CreateDelegateCommand<List<ReleaseNoteSummaryDataRow>>(DeleteReleaseNoteCommandHandler, m_ButtonStateController.DeleteEnabled, "action://erts/goodsIn/deleteReleaseNote");
            OpenReleaseNoteCommand = commandFactory.CreateDelegateCommand<List<ReleaseNoteSummaryDataRow>>(OpenReleaseNoteCommandHandler, m_ButtonStateController.OpenEnabled);
            DeliverReleaseNoteCommand = commandFactory.CreateDelegateCommand<object>(DeliverReleaseNoteCommandHandler, m_ButtonStateController.DeliverEnabled, "action://erts/goodsOut/deliverGoods");
        }

        /// <summary>
        /// Set binding source
        /// </summary>
        /// <param name="mainBindingSource"></param>
        public void SetMainBindingSource(BindingSource mainBindingSource)
        {
            m_MainRecordBindingSource = mainBindingSource;
            // A new binding source is created for each main binding source; SetDisplayRows later
            // fills it.
            m_BindingSource = new BindingSource();
        }

        /// <summary>
        /// Set display rows
        /// </summary>
        private void SetDisplayRows()
        {
            // The new list is published as DisplayRecords before it is filled.
            // GetListOfReleaseNotes adds the parent's notes into the list it is given.
            var data = new List<ReleaseNoteSummaryDataRow>();
            DisplayRecords = data;

            ReleaseNoteSummaryDataRow.GetListOfReleaseNotes(ParentRecord, data);
            m_BindingSource.DataSource = data;

            // Before the first grid is loaded, only the binding source is updated; ShowControl
            // then builds the grid on that same source.
            if (ListPresenter == null)
                return;

            // The data source is reassigned inside a begin/end update pair, so the grid rebinds
            // once.
            ListPresenter.BeginDataUpdate();
            ListPresenter.DataSource = m_BindingSource;
            ListPresenter.EndDataUpdate();

            // Puts the grid back into the view, replacing the blank label if it was shown.
            View.SetDisplayView(ListPresenter.View as Control);
        }

        /// <summary>
        /// Set up presenter
        /// </summary>
        /// <param name="persistenceController"></param>
        public void SetupPresenter(IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;

            // Commands are re-evaluated once the persistence controller is available.
            RaiseCanExecuteChangedEvents();
        }

        /// <summary>
        /// Set view mode
        /// </summary>
        /// <param name="viewMode"></param>
        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            m_ErtsViewMode = viewMode;

            // Only a Master consignment changes button visibility here; nothing in this method
            // makes the buttons visible again.
            if (ParentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(ParentRecord.PersistenceManager))
            {   //  Hide goods in buttons on a Master consignment.
                View.ToggleUnsupportedButtonVisibility(false);
            }

            // Order matters. Data is fetched before the rows are rebuilt. ShowControl needs the
            // new DisplayRecords count. SetListEnabled comes after ShowControl because LoadView is
            // where ListPresenter is first created.
            RefreshData();
            SetDisplayRows();
            ShowControl(viewMode);

            SetListEnabled(ListPresenter, viewMode);

            // The controller learns the mode before the commands are re-evaluated, so the enable
            // checks use the new mode.
            m_ButtonStateController.SetViewMode(viewMode);

            RaiseCanExecuteChangedEvents();
        }

        /// <summary>
        /// Refresh data
        /// </summary>
        private void RefreshData()
        {
            // Always want the most updated reflection of the sub objects..
            RefreshCurrentReleaseNotes();

            // ensure any new release notes are caught, data requirements = release notes
            var qry = RdbLibrary.ErtsInventoryQueries.GetErtsInventoryWithReleaseNotes(ParentRecord);
            // Unlike the other fetches in this class, this one passes an explicit merge strategy
            // along with the data-source-only fetch.
            PersistenceController.FetchEntities<ErtsInventory>(qry, new QueryStrategy(FetchStrategy.DataSourceOnly, MergeStrategy.PreserveChangesUpdateOriginal));
        }

        /// <summary>
        /// Refresh current release notes
        /// </summary>
        private void RefreshCurrentReleaseNotes()
        {
            // On the first SetViewMode there are no rows yet, so there is nothing to refresh.
            if (DisplayRecords == null)
                return;

            foreach (ReleaseNoteSummaryDataRow dataRow in DisplayRecords)
            {
                // Each displayed note is re-fetched separately by its primary key, so there is one
                // fetch per row.
                var queryPK = new PrimaryKeyList(dataRow.ErtsReleaseNote.PrimaryKey);
                PersistenceController.FetchEntities<ErtsReleaseNote>(queryPK, QueryStrategy.DataSourceOnly);
            }
        }

        /// <summary>
        /// Set list enabled
        /// </summary>
        /// <param name="listPresenter"></param>
        /// <param name="viewMode"></param>
        private void SetListEnabled(IGridPresenter<IReleaseNoteSummaryDataRow> listPresenter, ErtsConsignmentViewMode viewMode)
        {
            if (listPresenter == null)
                return;

            // Only these four locked modes disable the grid; every other mode enables it.
            if (viewMode == ErtsConsignmentViewMode.LockedBasic || viewMode == ErtsConsignmentViewMode.LockedMaster || viewMode == ErtsConsignmentViewMode.LockedHouse || viewMode == ErtsConsignmentViewMode.LockedSplit)
            {
                listPresenter.Enabled = false;
                return;
            }

            listPresenter.Enabled = true;
        }

        /// <summary>
        /// Show control
        /// </summary>
        /// <param name="viewMode"></param>
        private void ShowControl(ErtsConsignmentViewMode viewMode)
        {
            // An empty list shows the label instead of a grid. ListPresenter is not cleared, so a
            // grid loaded earlier stays in place behind the label.
            if (DisplayRecords.Count <= 0)
            {
                SetBlankSummary();
                return;
            }

            // The consolidation mode takes precedence. For example, a parent with children in
            // MasterConsolidationCreated mode gets the consolidation grid, not the split grid.
            // Otherwise a parent with children gets the split grid, and any other parent gets the
            // simple grid.
            if (viewMode == ErtsConsignmentViewMode.MasterConsolidationCreated)
                LoadView(GridBuilderNames.ReleaseNoteSummaryConsolidationGridBuilderName);
            else if (ParentRecord.HasChildren)
                LoadView(GridBuilderNames.ReleaseNoteSplitGridBuilderName);
            else
                LoadView(GridBuilderNames.ReleaseNoteSimpleGridBuilderName);
        }

        /// <summary>
        /// Set blank summary
        /// </summary>
        private void SetBlankSummary()
        {
            // Built fresh each time and handed to the view, which replaces whatever control was
            // displayed.
            var control = new Label {AutoSize = false, TextAlign = ContentAlignment.TopCenter, Font = new Font("Tahoma", 12), Text = Properties.Resources.ReleaseNoteSummaryPresenterNoRecordsMessage, ForeColor = Color.DimGray};
            View.SetDisplayView(control);
        }

        /// <summary>
        /// Deliver release note
        /// </summary>
        /// <param name="obj"></param>
        private void DeliverReleaseNoteCommandHandler(object obj)
        {
            // Split basic and split house consignments go straight to delivery. Any other category
            // must save first, and the handler stops if that save fails.
            if (ParentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.SplitBasicConsignment(ParentRecord.PersistenceManager) && ParentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.SplitHouseConsignment(ParentRecord.PersistenceManager))
            {   //  If master/consolidated/basic, need to save before lock
                if (!HostPresenter.SaveChanges())
                    return;
            }

            // The selection comes from the grid. If nothing is selected, the user is alerted and
            // no delivery is created.
            List<IReleaseNoteSummaryDataRow> selectedRows = ListPresenter.SelectedRows;
            if (selectedRows.Count == 0)
            {
                MessageBoxService.Alert(Properties.Resources.DeliverCaption, Properties.Resources.NoReleaseNoteSelectedPrompt, null);
                return;
            }

            // The delivery presenter is cast to IModalDialogPresenter for the dialog below. The
            // dialog service is resolved from the container here, not taken from the injected
            // ModalDialogService.
            var deliveryPresenter = Container.Resolve<IDeliverConsignmentsPresenter>();
            IEnumerable<ErtsReleaseNote> releaseNoteList = from dataRow in selectedRows select dataRow.ErtsReleaseNote;
            // If the delivery cannot be created for the selected notes, no dialog is shown.
            if (!deliveryPresenter.CreateNewDeliveryForReleaseNotes(releaseNoteList.ToList()))
                return;

            object result;
            if (Container.Resolve<IModalDialogService>().ShowDialog((IModalDialogPresenter)deliveryPresenter, out result) != MessageDialogResult.OK)
                return;

            // Only after the dialog returns OK, the inventory and its receipts are re-fetched. The
            // host then reapplies the stored view mode so every page rebuilds from the new data.
            var qry = RdbLibrary.ErtsInventoryQueries.GetErtsInventoryAndAssociatedReceiptsByErtsInventoryId(ParentRecord.ErtsInventoryID);
            PersistenceController.FetchEntities<ErtsInventory>(qry, QueryStrategy.DataSourceOnly);

            HostPresenter.SetViewMode(m_ErtsViewMode);
        }

        /// <summary>
        /// Open release note
        /// </summary>
        /// <param name="obj"></param>
        private void OpenReleaseNoteCommandHandler(List<ReleaseNoteSummaryDataRow> obj)
        {
            // Only the first selected row is opened; it is published as an event for subscribers
            // to handle.
            if (ListPresenter.SelectedRows.Count == 0)
                return;

            var dataRow = ListPresenter.SelectedRows[0] as ReleaseNoteSummaryDataRow;
            if (dataRow == null)
                return;

            EventAggregator.GetEvent<OpenReleaseNoteEvent>().Publish(dataRow.ErtsReleaseNote);
        }

        /// <summary>
        /// Delete release note
        /// </summary>
        /// <param name="obj"></param>
        private void DeleteReleaseNoteCommandHandler(List<ReleaseNoteSummaryDataRow> obj)
        {
            if (ListPresenter.SelectedRows.Count == 0)
                return;

            // Only the first selected row is deleted, even when several are selected. Rows whose
            // note is a null business object are skipped.
            var dataRow = ListPresenter.SelectedRows[0] as ReleaseNoteSummaryDataRow;
            if (dataRow == null)
                return;
            if (dataRow.ErtsReleaseNote.IsBusinessObjectNull())
                return;

            // The delete controller is disposed as soon as the delete call returns.
            using (IDeleteReleaseNoteController deleteController = Container.Resolve<IDeleteReleaseNoteController>())
            {
                deleteController.DeleteErtsReleaseNote(dataRow.ErtsReleaseNote);
            }
            // After the delete, the note is also removed from the persistence controller, and the
            // rows are rebuilt so the grid no longer lists it.
            PersistenceController.RemoveEntities(new List<ErtsReleaseNote> {dataRow.ErtsReleaseNote});

            SetDisplayRows();
        }

        /// <summary>
        /// New release note command handler
        /// </summary>
        /// <param name="obj"></param>
        public void NewReleaseNoteCommandHandler(object obj)
        {
            // The null check uses the item at index 0, but the new note is created for the binding
            // source's Current item.
            if (ParentRecord == null)
                return;

            var currentParent = (ErtsInventory)m_MainRecordBindingSource.Current;

            IReleaseNotePresenter presenter = Container.Resolve<IReleaseNotePresenter>();
            // The dialog presenter shares this page's persistence controller, so its new note
            // lands in the same set of entities.
            presenter.PersistenceController = PersistenceController;

            var qry = RdbLibrary.ErtsInventoryQueries.GetErtsInventoryWithReleaseNotes(currentParent);
            // The parent's existing release notes are fetched before the new one is created.
            PersistenceController.FetchEntities<ErtsInventory>(qry, QueryStrategy.DataSourceOnly);

            if (!presenter.CreateReleaseNote(currentParent))
                return;

            presenter.ShowAsDialog = true;
            object result;

            // The summary is refreshed only when the dialog ends with OK.
            if (ModalDialogService.ShowDialog(presenter as IModalDialogPresenter, out result) == MessageDialogResult.OK)
            {
                UpdateSummaryView();
            }
        }

        /// <summary>
        /// Update summary view
        /// </summary>
        private void UpdateSummaryView()
        {
            SetDisplayRows();

            // If no grid exists yet, for example because the blank label was showing, ShowControl
            // now loads one since rows may now exist.
            if (ListPresenter == null)
                ShowControl(m_ErtsViewMode);

            // Passing false signals that the list contents changed but the item schema did not.
            m_BindingSource.ResetBindings(false);
            View.RefreshControls();
        }

        /// <summary>
        /// Print release note
        /// </summary>
        /// <param name="obj"></param>
        private void PrintReleaseNoteCommandHandler(List<ReleaseNoteSummaryDataRow> obj)
        {
            if (ListPresenter.SelectedRows.Count == 0)
                return;

            string message = null;
            // Each call can overwrite the message, so for a single selection it ends as that
            // note's reference message, or stays null if printing was blocked.
            foreach (IReleaseNoteSummaryDataRow selectedRow in ListPresenter.SelectedRows)
            {
                message = PrintReleaseNote(selectedRow, message);
            }

            // With several rows the per-row message is discarded. For example, three selected rows
            // always produce the multiple-print message, even if some of them were blocked by
            // customs status.
            if (ListPresenter.SelectedRows.Count > 1)
            {
                message = Properties.Resources.MultipleReleaseNotePrintRequestMessage;
            }

            if (!string.IsNullOrEmpty(message))
            {
                MessageBoxService.Alert(Properties.Resources.PrintReleaseNoteCaption, message, string.Empty);
            }
        }

        /// <summary>
        /// Prints one row and returns the possibly updated message. Rows that are null, or whose
        /// note is a null business object, leave the message unchanged.
        /// </summary>
        private string PrintReleaseNote(IReleaseNoteSummaryDataRow dataRow, string message)
        {
            if (dataRow != null && !dataRow.ErtsReleaseNote.IsBusinessObjectNull())
            {
                // A consignment with the seized, destroyed or retained status blocks printing. The
                // alert is shown once per selected row, and the message is not changed.
                if (ParentRecord.ErtsInventoryStatus != ErtsInventoryStatusDataRow.ConsignmentSeizedDestroyedOrRetainedByCustoms(ParentRecord.PersistenceManager))
                {
                    PrintService.PrintReport(dataRow.ErtsReleaseNote, "releasenote");
                    // The reference message is built only when exactly one row is selected.
                    if (ListPresenter.SelectedRows.Count == 1)
                    {
                        message = string.Format(Properties.Resources.ReleaseNotePrintRequestMessage, ((ErtsReleaseNoteDataRow)dataRow.ErtsReleaseNote).Reference);
                    }
                }
                else
                {
                    MessageBoxService.Alert(Properties.Resources.PrintReleaseNoteCaption, Properties.Resources.CustomsStatusPreventPrintingReleaseNoteMessage, Properties.Resources.CustomsStatusPreventPrintingReleaseNoteText);
                }
            }
            return message;
        }

        /// <summary>
        /// Handler for print preview command
        /// </summary>
        /// <param name="obj"></param>
        private void PrintPreviewReleaseNoteCommandHandler(List<ReleaseNoteSummaryDataRow> obj)
        {
            MessageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Load grid
        /// </summary>
        /// <param name="gridBuilderName"></param>
        private void LoadView(string gridBuilderName)
        {
            // Each call creates a new grid presenter, so every SetViewMode with records replaces
            // the grid.
            ListPresenter = Container.Resolve<IGridPresenter<IReleaseNoteSummaryDataRow>>();
            
            ListPresenter.BuildGrid(gridBuilderName);
            ListPresenter.DataSource = m_BindingSource;

            // The context menu reuses the same New and Deliver commands as the buttons, so it
            // shares their enabled state.
            ListPresenter.AddContextMenuItem(Properties.Resources.NewReleaseNote, null, 10, NewReleaseNoteCommand);
            ListPresenter.AddContextMenuItem(Properties.Resources.DeliverCaption, null, 20, DeliverReleaseNoteCommand);

            View.SetDisplayView(ListPresenter.View as Control);
        }

        /// <summary>
        /// Host closed
        /// </summary>
        public void HostClosed()
        {
            // Forwarded only when a grid has been loaded; if only the blank label was ever shown,
            // there is nothing to close.
            if (ListPresenter != null)
                ListPresenter.HostClosed();
        }

        /// <summary>
        /// Raise can execute changed events
        /// </summary>
        private void RaiseCanExecuteChangedEvents()
        {
            ((DelegateCommand<object>)NewReleaseNoteCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<List<ReleaseNoteSummaryDataRow>>)OpenReleaseNoteCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<List<ReleaseNoteSummaryDataRow>>)PrintReleaseNoteCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<List<ReleaseNoteSummaryDataRow>>)PrintPreviewReleaseNoteCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<List<ReleaseNoteSummaryDataRow>>)DeleteReleaseNoteCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<object>)DeliverReleaseNoteCommand).RaiseCanExecuteChanged();
        }
    }
}
