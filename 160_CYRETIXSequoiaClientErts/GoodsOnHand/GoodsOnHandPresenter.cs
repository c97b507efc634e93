/*
 * Drives the goods-on-hand page of the consignment editor. It gathers on-hand rows for the current
 * inventory and its child inventories, then shows them in a grid, or in a message label when there
 * are none. The host must call SetMainBindingSource first, because ParentRecord reads the first
 * item of that source. Each SetViewMode call rebuilds the rows and binding source, picks a grid
 * layout and updates the lock state of the list and the button-state controller. It then asks the
 * commands to re-check whether they can run.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    internal class GoodsOnHandPresenter : IGoodsOnHandPresenter, IConsignmentEditorPagePresenter
    {
        #region Properties

        public int PageOrder
        {
            get { return 20; }
        }

        public string PageCaption
        {
            get { return Resources.ConsignmentEditorPageGoodsOnHandCaption; }
        }

        Control IConsignmentEditorPagePresenter.View
        {
            get { return View as Control; }
        }
        
        public IConsignmentEditorHostBasePresenter HostPresenter { get; set; }
        public IGoodsOnHandView View { get; private set; }
        public ICommand NewReleaseNoteCommand { get; private set; }
        public ICommand PrintGoodsReceivedListCommand { get; private set; }
        public ICommand PreviewGoodsReceivedListCommand { get; private set; }
        /// <summary>
        /// Replaced by a new list on every SetViewMode; the view's toolbar bindings read this
        /// property through a lambda rather than holding one list.
        /// </summary>
        public List<GoodsOnHandDataRow> DisplayRecords { get; private set; }
        /// <summary>
        /// Null until a grid is first loaded; LoadView replaces it with a newly resolved presenter
        /// on each load.
        /// </summary>
        protected IGridPresenter<IGoodsOnHandDataRow> ListPresenter { get; private set; }
        protected IUnityContainer Container { get; set; }
        protected IEventAggregator EventAggregator { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        /// <summary>
        /// Needs a main binding source whose first item is an ErtsInventory; any other item type
        /// yields null.
        /// </summary>
        protected ErtsInventory ParentRecord { get { return m_MainRecordBindingSource[0] as ErtsInventory; } }
        #endregion

        #region Member variables

        private GoodsOnHandButtonStateController m_ButtonStateController;
        /// <summary>
        /// Rebuilt by UpdateListData and handed to the grid in LoadView.
        /// </summary>
        private BindingSource m_BindingSource;
        private BindingSource m_MainRecordBindingSource;

        #endregion

        #region Constructor

        public GoodsOnHandPresenter(IGoodsOnHandView view,
                                  IUnityContainer container,
                                  IEventAggregator eventAggregator,
                                  IMessageBoxService messageBoxService)
        {
            Container = container;
            EventAggregator = eventAggregator;
            View = view;
            MessageBoxService = messageBoxService;
            Initialise();
        }
        #endregion

        #region SetBindingData

        public void SetMainBindingSource(BindingSource mainBindingSource)
        {
            m_MainRecordBindingSource = mainBindingSource;
        }

        private void UpdateListData()
        {
            var dataRows = new List<GoodsOnHandDataRow>();
            DisplayRecords = dataRows;
            // DisplayRecords already refers to dataRows, so filling the list after the assignment
            // also fills the exposed list.
            GoodsOnHandDataRow.GetListOfGoodsOnHand(ParentRecord, dataRows);
            if (ParentRecord.HasChildren)
                GetChildRecords(ParentRecord, dataRows);
            m_BindingSource = new BindingSource { DataSource = dataRows };
        }

        #endregion

        #region Setup

        public void SetupPresenter(IPersistenceController persistenceController)
        {
            // Only refreshes the command states; the persistence controller is not used here.
            RaiseCanExecuteChangedEvents();
        }

        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            // Must run first, because ShowControl checks DisplayRecords and LoadView binds
            // m_BindingSource, and both are produced here.
            UpdateListData();
            ShowControl(viewMode);
            // Runs after ShowControl so the lock applies to the grid presenter it may just have
            // resolved.
            SetListEnabled(ListPresenter, viewMode);
            // Updated before the refresh below, so print and preview re-evaluate against the new
            // lock state.
            m_ButtonStateController.SetViewMode(viewMode);

            RaiseCanExecuteChangedEvents();
        }

        private void SetListEnabled(IGridPresenter<IGoodsOnHandDataRow> listPresenter, ErtsConsignmentViewMode viewMode)
        {
            if(listPresenter == null)
                return;
            if (viewMode == ErtsConsignmentViewMode.LockedBasic
                || viewMode == ErtsConsignmentViewMode.LockedMaster
                || viewMode == ErtsConsignmentViewMode.LockedHouse
                || viewMode == ErtsConsignmentViewMode.LockedSplit)
            {
                listPresenter.Enabled = false;
            }else
            {
                listPresenter.Enabled = true;
            }
        }

        #endregion

        #region Private Methods

        private void Initialise()
        {
            // Created before CreateCommands because its PrintEnabled and PreviewEnabled methods
            // become the commands' can-execute checks.
            m_ButtonStateController = new GoodsOnHandButtonStateController();
            CreateCommands();

            // Gives the view's bindings an empty, non-null list before the first SetViewMode.
            DisplayRecords = new List<GoodsOnHandDataRow>();
            // Setting the presenter makes the view bind its toolbar buttons to the commands, so
            // the commands must already exist.
            View.Presenter = this;
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();

            // Without a factory no commands are created and the command properties stay null.
            if (delegateCommandFactory == null)
                return;

            // No can-execute check is supplied, so the lock state does not affect this command.
            NewReleaseNoteCommand = delegateCommandFactory
                .CreateDelegateCommand<object>(
                    NewReleaseNoteCommandHandler,
                    "action://erts/goodsIn/createReleaseNote");

            PrintGoodsReceivedListCommand = delegateCommandFactory
                    .CreateDelegateCommand<List<GoodsOnHandDataRow>>(
                        PrintGoodsReceivedListCommandHandler,
                        m_ButtonStateController.PrintEnabled,
                        "action://erts/goodsIn/printGoodsOnHand");

            PreviewGoodsReceivedListCommand = delegateCommandFactory
                .CreateDelegateCommand<List<GoodsOnHandDataRow>>(
                    PreviewGoodsReceivedListCommandHandler,
                    m_ButtonStateController.PreviewEnabled,
                    "action://erts/goodsIn/printGoodsOnHand");
        }


        /// <summary>
        /// Walks ChildErtsInventories depth-first, appending each child's rows right after its
        /// parent's rows in the shared list.
        /// </summary>
        private static void GetChildRecords(ErtsInventory parentErtsInventory, List<GoodsOnHandDataRow> goodsOnHandDataRows)
        {
            foreach (var childInventory in parentErtsInventory.ChildErtsInventories)
            {
                GoodsOnHandDataRow.GetListOfGoodsOnHand(childInventory, goodsOnHandDataRows);
                if (parentErtsInventory.HasChildren)
                    GetChildRecords(childInventory, goodsOnHandDataRows);
            }
        }

        private void ShowControl(ErtsConsignmentViewMode viewMode)
        {
            // With no rows, a message label takes the place of the grid. With rows, a master
            // consolidation uses the consolidation layout, a record with children uses the split
            // layout and anything else uses the simple layout.
            if (DisplayRecords.Count > 0)
            {
                if (viewMode == ErtsConsignmentViewMode.MasterConsolidationCreated)
                {
                    LoadView(GridBuilderNames.GoodsOnHandConsolidationGridBuilderName);
                }
                else
                {
                    if (ParentRecord.HasChildren)
                    {
                        LoadView(GridBuilderNames.GoodsOnHandSplitGridBuilderName);
                    }
                    else
                    {
                        LoadView(GridBuilderNames.GoodsOnHandSimpleGridBuilderName);
                    }
                }
            }
            else
            {
                SetBlankSummary();
            }
        }

        private void SetBlankSummary()
        {
            View.SetDisplayView(new Label
            {
                AutoSize = false,
                TextAlign = ContentAlignment.TopCenter,
                Font = new Font("Tahoma", 12),
                Text = Resources.GoodsOnHandPresenterNoRecordsMessage,
                ForeColor = Color.DimGray
            });
        }

        private void LoadView(string gridBuilderName)
        {
            // A new grid presenter is resolved on every load, which is why SetListEnabled runs
            // after ShowControl.
            ListPresenter =
                Container.Resolve<IGridPresenter<IGoodsOnHandDataRow>>();
            ListPresenter.BuildGrid(gridBuilderName);
            ListPresenter.DataSource = m_BindingSource;
            // Adds a release-note entry to the grid's context menu, wired to
            // NewReleaseNoteCommand.
            ListPresenter.AddContextMenuItem(Resources.NewReleaseNote, null, 10.0f, NewReleaseNoteCommand);
            View.SetDisplayView(ListPresenter.View as Control);
        }

        public void NewReleaseNoteCommandHandler(object args)
        {
            MessageBoxService.AlertNotImplemented();
        }

        public void PrintGoodsReceivedListCommandHandler(List<GoodsOnHandDataRow> args)
        {
            MessageBoxService.AlertNotImplemented();
        }

        public void PreviewGoodsReceivedListCommandHandler(List<GoodsOnHandDataRow> args)
        {
            MessageBoxService.AlertNotImplemented();
        }
        #endregion
        
        #region Helper Methods
        
        private void RaiseCanExecuteChangedEvents()
        {
            ((DelegateCommand<object>)NewReleaseNoteCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<List<GoodsOnHandDataRow>>)PrintGoodsReceivedListCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<List<GoodsOnHandDataRow>>)PreviewGoodsReceivedListCommand).RaiseCanExecuteChanged();
        }
        #endregion

        public void HostClosed()
        {
            // Null when no grid has been loaded, for example when every view mode so far found no
            // rows.
            if(ListPresenter != null)
                ListPresenter.HostClosed();
        }
    }
}
