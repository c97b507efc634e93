/*
 * Drives the delivery summary page of the consignment editor. The host first supplies the main
 * binding source, whose first item is the inventory. Each SetViewMode call then rebuilds the row
 * list from that inventory and picks a grid layout or a blank message. It then enables the grid
 * and the open command according to whether the mode is locked, and refreshes command state.
 * Opening a row shows a proof-of-delivery view in the child forms region, reusing one already open
 * for the same delivery.
 */
namespace CYRETIX.Sequoia.Client.Erts.DeliverySummary
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
    using CYRETIX.Sequoia.Client.Erts.ProofOfDelivery;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Commands;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    public class DeliverySummaryPresenter :
        IDeliverySummaryPresenter, IConsignmentEditorPagePresenter
    {
        private readonly IRegionManager m_RegionManager;

        /// <summary>
        /// Holds the locked flag that OpenDeliveryCommand's can-execute test reads. It is created
        /// in Initialise before the commands that refer to it.
        /// </summary>
        private DeliverySummaryButtonStateController m_ButtonStateController;

        /// <summary>
        /// Supplied by the host through SetMainBindingSource. Item 0 is the inventory that every
        /// list rebuild reads.
        /// </summary>
        private BindingSource m_MainRecordBindingSource;
        /// <summary>
        /// Rebuilt on each UpdateListData call and handed to each newly loaded grid as its data
        /// source.
        /// </summary>
        private BindingSource m_BindingSource;

        int IConsignmentEditorPagePresenter.PageOrder
        {
            get { return 50; }
        }

        string IConsignmentEditorPagePresenter.PageCaption
        {
            get { return Properties.Resources.ConsignmentEditorPageGoodsOutCaption; }
        }

        Control IConsignmentEditorPagePresenter.View
        {
            get { return View as Control; }
        }

        public IConsignmentEditorHostBasePresenter HostPresenter { get; set; }

        public IDeliverySummaryView View { get; private set; }

        public ICommand OpenDeliveryCommand { get; private set; }

        public ICommand OpenDeliveryFromGridCommand { get; private set; }

        public List<DeliverySummaryDataRow> DisplayRecords { get; private set; }

        protected IGridPresenter<IDeliverySummaryDataRow> ListPresenter { get; private set; }

        protected IUnityContainer Container { get; set; }

        protected IEventAggregator EventAggregator { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// Needs SetMainBindingSource to have been called with at least one item. The result is
        /// null when item 0 is not an ErtsInventory.
        /// </summary>
        protected ErtsInventory ParentRecord
        {
            get { return m_MainRecordBindingSource[0] as ErtsInventory; }
        }

        public DeliverySummaryPresenter(
            IDeliverySummaryView view,
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IMessageBoxService messageBoxService,
            IRegionManager regionManager)
        {
            m_RegionManager = regionManager;
            Container = container;
            EventAggregator = eventAggregator;
            View = view;
            MessageBoxService = messageBoxService;
            Initialise();
        }

        public void SetMainBindingSource(BindingSource mainBindingSource)
        {
            m_MainRecordBindingSource = mainBindingSource;
        }

        /// <summary>
        /// Replaces DisplayRecords and the grid binding source with fresh objects on every call, so
        /// rows from an earlier view mode are not carried over. ShowControl relies on
        /// DisplayRecords being set here first.
        /// </summary>
        private void UpdateListData()
        {
            var displayRows = new List<DeliverySummaryDataRow>();
            DisplayRecords = displayRows;
            DeliverySummaryDataRow.GetListOfDeliverySummaryRows(ParentRecord, displayRows);

            m_BindingSource = new BindingSource { DataSource = displayRows };
        }

        /// <summary>
        /// Only refreshes the open command's enabled state; the persistence controller passed in is
        /// not used.
        /// </summary>
        public void SetupPresenter(IPersistenceController persistenceController)
        {
            RaiseCanExecuteChangedEvents();
        }

        private void Initialise()
        {
            m_ButtonStateController = new DeliverySummaryButtonStateController();

            // If no command factory can be resolved, the method stops here. Both commands then
            // stay null and the view is never given this presenter.
            var delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }

            // The button state controller's OpenEnabled is the can-execute test, so the command
            // follows both the locked flag and the row list passed as its parameter.
            OpenDeliveryCommand =
                delegateCommandFactory.CreateDelegateCommand<List<DeliverySummaryDataRow>>(
                    OpenDeliveryNoteCommandHandler,
                    m_ButtonStateController.OpenEnabled);

            OpenDeliveryFromGridCommand = 
                delegateCommandFactory.CreateDelegateCommand<object>(
                    OpenDeliveryFromGridCommandHandler);

            // Set last, after the commands exist, so the view can reach them through the
            // presenter.
            View.Presenter = this;
        }

        private void OpenDeliveryFromGridCommandHandler(object obj)
        {
            // Acts only when exactly one grid row is selected; zero or several selected rows do
            // nothing.
            var selectedRowList = ListPresenter.SelectedRows;
            if (selectedRowList.Count != 1)
            {
                return;
            }

            var selectedRow = selectedRowList[0];

            DoOpenDeliveryNote(selectedRow);
        }

        /// <summary>
        /// Follows the same single-selection rule as the grid handler. The command argument is
        /// ignored and the grid selection is used instead.
        /// </summary>
        private void OpenDeliveryNoteCommandHandler(object args)
        {
            var selectedRowList = ListPresenter.SelectedRows;
            if (selectedRowList.Count != 1)
            {
                return;
            }

            var selectedRow = selectedRowList[0];

            DoOpenDeliveryNote(selectedRow);
        }

        private void DoOpenDeliveryNote(IDeliverySummaryDataRow selectedRow)
        {
            var viewName = string.Format("{0}{1}", "view://proofOfDeliveryView/", selectedRow.ErtsDelivery.ErtsDeliveryID);
            var viewRegion = m_RegionManager.Regions["region://childForms"];
            var view = viewRegion.GetView(viewName) as IQuanebexProofOfDeliveryView;

            // First open of this delivery: resolve a new presenter, load the delivery into it and
            // register its view under the name, so later opens find it.
            if (view == null)
            {
                var presenter = Container.Resolve<IQuanebexProofOfDeliveryPresenter>();
                presenter.ShowDelivery(selectedRow.ErtsDelivery);
                viewRegion.Add(presenter.View, viewName);
                view = presenter.View;
            }

            // Runs for both new and existing views, so an already open delivery is brought forward
            // instead of being opened twice.
            viewRegion.Activate(view);
        }

        /// <summary>
        /// A layout is chosen only when rows exist. The consolidation mode takes precedence, then
        /// the split layout if the inventory has children, otherwise the simple layout. With no
        /// rows, a message label replaces the grid.
        /// </summary>
        private void ShowControl(ErtsConsignmentViewMode viewMode)
        {
            if (DisplayRecords.Count > 0)
            {
                // handle consolidation separately as this has a completely different layout
                if (viewMode == ErtsConsignmentViewMode.MasterConsolidationCreated)
                {
                    LoadView(GridBuilderNames.DeliverySummaryConsolidationGridBuilderName);
                    return;
                }

                if (ParentRecord.HasChildren)
                {
                    LoadView(GridBuilderNames.DeliverySummarySplitGridBuilderName);
                    return;
                }

                LoadView(GridBuilderNames.DeliverySummarySimpleGridBuilderName);
                return;
            }
            
            SetBlankSummary();
        }

        private void SetBlankSummary()
        {
            View.SetDisplayView(new Label
            {
                AutoSize = false,
                TextAlign = ContentAlignment.TopCenter,
                Font = new Font("Tahoma", 12),
                Text = Properties.Resources.DeliverySummaryPresenterNoRecordsMessage,
                ForeColor = Color.DimGray
            });
        }

        /// <summary>
        /// Resolves a fresh grid presenter on every call, so ListPresenter always refers to the
        /// newest grid. Both the Open context menu item and double-click go to
        /// OpenDeliveryFromGridCommand.
        /// </summary>
        private void LoadView(string gridBuilderName)
        {
            ListPresenter = Container.Resolve<IGridPresenter<IDeliverySummaryDataRow>>();
            ListPresenter.AddContextMenuItem("Open", null, 0, OpenDeliveryFromGridCommand);
            ListPresenter.BuildGrid(gridBuilderName);
            ListPresenter.DataSource = m_BindingSource;
            ListPresenter.DoubleClickCommand = OpenDeliveryFromGridCommand;
            View.SetDisplayView(ListPresenter.View as Control);
        }

        /// <summary>
        /// Nothing to close if no grid has been loaded yet.
        /// </summary>
        public void HostClosed()
        {
            if (ListPresenter != null)
            {
                ListPresenter.HostClosed();
            }
        }

        /// <summary>
        /// Casts to the concrete delegate command type to raise its change notification, so bound
        /// controls query OpenEnabled again.
        /// </summary>
        private void RaiseCanExecuteChangedEvents()
        {
            ((DelegateCommand<List<DeliverySummaryDataRow>>)OpenDeliveryCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The order matters. The list must be rebuilt before ShowControl reads it, and the grid
        /// loaded before SetListEnabled uses ListPresenter. The locked flag is updated before
        /// command state is refreshed, so the refresh sees the new mode.
        /// </summary>
        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            UpdateListData();

            ShowControl(viewMode);
            SetListEnabled(ListPresenter, viewMode);

            m_ButtonStateController.SetViewMode(viewMode);
            RaiseCanExecuteChangedEvents();
        }

        /// <summary>
        /// Disables the grid for the four Locked modes and enables it for every other mode. A null
        /// grid, meaning none has been loaded yet, is skipped.
        /// </summary>
        private void SetListEnabled(IGridPresenter<IDeliverySummaryDataRow> listPresenter, ErtsConsignmentViewMode viewMode)
        {
            if (listPresenter == null)
            {
                return;
            }
            
            if (viewMode == ErtsConsignmentViewMode.LockedBasic ||
                viewMode == ErtsConsignmentViewMode.LockedMaster ||
                viewMode == ErtsConsignmentViewMode.LockedHouse ||
                viewMode == ErtsConsignmentViewMode.LockedSplit)
            {
                listPresenter.Enabled = false;
            }
            else
            {
                listPresenter.Enabled = true;
            }
        }
    }
}
