/*
 * Runs the export shipment page as a split view, with a shipment grid in one pane and the summary
 * in the other, both bound to one live-updating binding source. The constructor wires up the
 * commands, grid, view and list manager, and Initialise then starts the query for the chosen
 * navigation folder. Manager callbacks are marshalled through the view: a failure swaps the grid
 * for an error view, and the next success swaps it back. The context-menu and double-click
 * commands load the full Shipment by key and then open it, delete it or start a new job from it.
 * HostClosed tears everything down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Core.FilterContextProvider;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
namespace CYRETIX.Sequoia.Client.Export.ShipmentMainPage
{
    public class ShipmentMainPagePresenter : IExportShipmentMainPagePresenter, IShipmentMainPagePresenter, INotifyWindowClosed
    {
        /// <summary>
        /// True while the error view replaces the grid. It is set by the failure handler and
        /// DisplayError, and cleared only by the next successful update.
        /// </summary>
        private bool m_InError;
        private ILiveListBindingSourceManager<IShipmentListItem, ShipmentListViewObject> m_LiveListListManager;
        /// <summary>
        /// Folder parameters captured in Initialise, which become the text of the query.
        /// </summary>
        private string m_NavigationParameter;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ISplitViewControl<IShipmentMainPagePresenter> View { get; set; }

        protected IShipmentMainSummaryPresenter SummaryPresenter { get; set; }

        protected IGridPresenter<ShipmentListViewObject> ListPresenter { get; set; }

        protected IEventAggregator EventAggregator { get; set; }

        protected IUnityContainer UnityContainer { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IEventPublicationService EventPublicationService { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }

        protected IAuthorisationService AuthorisationService { get; private set; }

        public ICommand DeleteShipmentCommand { get; private set; }

        public ICommand NewJobCommand { get; set; }

        public ICommand OpenCommand { get; set; }

        public ICommand DoubleClickCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public ShipmentMainPagePresenter(ISplitViewControl<IShipmentMainPagePresenter> view, 
            IGridPresenter<ShipmentListViewObject> listPresenter, 
            IPersistenceControllerService persistenceControllerService,
            IEventAggregator eventAggregator,
            IUnityContainer unityContainer,
            IMessageBoxService messageBoxService,
            IEventPublicationService eventPublicationService, 
            IAuthorisationService authorisationService,
            IBindingSourceManagerFactory bindingSourceManagerFactory,
            ILiveListBindingSourceManagerBehaviour<IShipmentListItem, ShipmentListViewObject> liveListBindingManagerBehaviour
            )
        {
            AuthorisationService = authorisationService;
            // The summary presenter is resolved by its registered name rather than injected.
            SummaryPresenter = unityContainer.Resolve<IExportShipmentMainSummaryPresenter>("presenter://shipmentSummaryPage");
            ListPresenter = listPresenter;

            EventAggregator = eventAggregator;
            UnityContainer = unityContainer;
            MessageBoxService = messageBoxService;
            EventPublicationService = eventPublicationService;

            // Each page gets its own persistence controller, which is disposed in HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            // Commands must exist before SetupListPresenter, which hands them to the grid's
            // double-click and context menu; if no command factory is available they stay null.
            CreateCommands();
            SetupListPresenter(listPresenter);

            View = view;
            view.Presenter = this;

            ((INavigable)View).ParentModule = "module://export";

            // The manager is created against the view, and both panes are bound to its single
            // BindingSource, so the grid and the summary show the same rows.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IShipmentListItem, ShipmentListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            View.Title = Resources.ShipmentMainViewCaption;
            View.Text = Resources.ShipmentNavigationBarCaption;

            // View1 holds the grid and View2 the summary; View1 is the slot later swapped for the
            // error view.
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);
        }

        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            // Further failures while already in error are ignored, so error views and log entries
            // don't stack up.
            if (m_InError)
            {
                return;
            }
            // The flag is set before the asynchronous UI call, so a second failure that arrives
            // before the call runs is already filtered out.
            m_InError = true;
            View.SafeInvokeAsync(
                x => { DisplayError(ex); });

            Logger.Error("List update failed", ex);
        }

        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            // The update touches controls, so it is marshalled through the view's SafeInvokeAsync
            // instead of running on the caller's thread.
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            // The grid is put back into View1 only after an error; a normal update just clears the
            // busy state set by Initialise.
            if (m_InError)
            {
                View.SetView1(ListPresenter.View);
                m_InError = false;
            }
            if (ListPresenter.IsBusy)
            {
                ListPresenter.IsBusy = false;
            }
        }


        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            m_NavigationParameter = navigationFolderNode.Parameters;
            View.Title = navigationFolderNode.Caption;
            View.Text = navigationFolderNode.Caption;

            // Busy stays on until the first successful update clears it.
            ListPresenter.IsBusy = true;

            // The lambda tells the manager how to fetch, passing the polling flag through.
            // FolderId is the node's parent when it has one, else the node's own Id, so a child
            // node with ParentID P lists folder P.
            m_LiveListListManager.StartBinding(
                new SequoiaQuery(m_NavigationParameter),
                (listSource, query, isPollingQuery) => listSource.GetShipmentList(query, isPollingQuery),
                new ShipmentListProviderArgs {FolderId = navigationFolderNode.ParentID ?? navigationFolderNode.Id});
        }

        private void SetupListPresenter(IGridPresenter<ShipmentListViewObject> listPresenter)
        {
            ListPresenter = listPresenter;
            // DoubleClickCommand is read here, which is why CreateCommands has to run first.
            ListPresenter.DoubleClickCommand = DoubleClickCommand;

            ListPresenter.BuildGrid(GridBuilderNames.ShipmentListGridBuilderName);

            ListPresenter.AddContextMenuItem(Resources.ContextMenuNewShipmentJobMenuCaption, Resources.exportAddImage, 100, NewJobCommand);
            ListPresenter.AddContextMenuItem(Resources.ContextOpenShipmentCaption, Resources.exportCopyImage, 200, OpenCommand);
            ListPresenter.AddContextMenuItem(Resources.ContextDeleteShipmentCaption, Resources.exportDeleteImage, 300, DeleteShipmentCommand);
        }

        private void CreateCommands()
        {
            // A null factory makes the method return early, leaving all five commands unset.
            IDelegateCommandFactory delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }

            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<ShipmentListViewObject>>(DoubleClickCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(RetryCommandHandler);

            NewJobCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(NewJobCommandHandler);
            OpenCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenCommandHandler);
            DeleteShipmentCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(DeleteShipmentCommandHandler);
        }

        private void DisplayError(Exception error)
        {
            m_InError = true;
            // A new error view is resolved on each failure, and its button is wired to
            // RetryCommand, which refreshes the list manager.
            var errorView = UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = Resources.ShipmentMainPagePresenterFailureActivityName;
            errorView.ErrorCode = ErrorCodes.ShipmentListFetchDataError;
            errorView.ButtonText = Resources.ShipmentMainPagePresenterRetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            View.SetView1((Control)errorView);
        }

        private void DoubleClickCommandHandler(IEnumerable<ShipmentListViewObject> listItems)
        {
            if (listItems == null)
            {
                return;
            }
            var shipmentListItemsArray = listItems.ToArray();
            DoOpenShipment(shipmentListItemsArray);
        }

        private void OpenCommandHandler(IEnumerable<object> listItems)
        {
            if (listItems == null)
            {
                return;
            }
            // Items from the context menu are cast to list view objects; both open paths then
            // share DoOpenShipment.
            var shipmentListItemsArray = listItems.Cast<ShipmentListViewObject>().ToArray();
            DoOpenShipment(shipmentListItemsArray);
        }

        private void DoOpenShipment(ShipmentListViewObject[] listItems)
        {
            // Zero or several selected rows do nothing; only a single row is opened.
            if (listItems.Length != 1)
            {
                return;
            }
            Shipment shipmentToOpen = GetShipmentEntity(listItems[0]);
            // The page only publishes the loaded entity; opening it is left to subscribers of
            // OpenShipmentEvent.
            EventAggregator.GetEvent<OpenShipmentEvent>().Publish(shipmentToOpen);
        }

        private void DeleteShipmentCommandHandler(IEnumerable<object> obj)
        {
            // The selection comes from the grid rather than the command argument. More than one
            // row raises an alert, and no row is a silent no-op.
            if (ListPresenter.SelectedRows.Count > 1)
            {
                MessageBoxService.Alert(Resources.DeleteShipmentCaption, Resources.DeleteMultipleShipmentsText);
                return;
            }

            if (ListPresenter.SelectedRows.Count == 0)
            {
                return;
            }

            Shipment shipmentToDelete = GetShipmentEntity(ListPresenter.SelectedRows[0]);

            // Air export shipments are checked against the air delete action, and any other type
            // against the ocean one.
            string actionName = shipmentToDelete.ShipmentType == ShipmentTypeDataRow.AirExport(shipmentToDelete.PersistenceManager)
                                    ? "action://export/shipmentEditor/deleteExportAirShipment"
                                    : "action://export/shipmentEditor/deleteExportOceanShipment";
            if (!AuthorisationService.IsAuthorised(actionName, shipmentToDelete))
            {
                return;
            }

            // The delete manager is disposed once DeleteShipment returns.
            using (var deleteShipmentManager = UnityContainer.Resolve<IDeleteShipmentManager>())
            {
                deleteShipmentManager.DeleteShipment(shipmentToDelete);
            }
        }

        private void NewJobCommandHandler(IEnumerable<object> listItems)
        {
            // Same single-row rule as opening, and the air-or-ocean choice of action below mirrors
            // delete.
            ShipmentListViewObject[] shipmentListItemsArray = listItems.Cast<ShipmentListViewObject>().ToArray();
            if (shipmentListItemsArray.Length != 1)
            {
                return;
            }

            var shipmentEntity = GetShipmentEntity(shipmentListItemsArray[0]);

            string actionName = shipmentEntity.ShipmentType == ShipmentTypeDataRow.AirExport(shipmentEntity.PersistenceManager)
                                    ? "action://export/shipmentEditor/createExportAirJob"
                                    : "action://export/shipmentEditor/createExportOceanJob";
            if (!AuthorisationService.IsAuthorised(actionName, shipmentEntity))
            {
                return;
            }

            // A new job is requested by event, with the loaded shipment as the only item in the
            // payload.
            EventPublicationService.PublishEvent("event://job/newJob", new List<object> { shipmentEntity });
        }

        private Shipment GetShipmentEntity(ShipmentListViewObject shipmentListItem)
        {
            // Loads the full entity by the primary key taken from the row's ShipmentID and returns
            // the first result.
            return PersistenceController.FetchEntities<Shipment>(new PrimaryKeyList { new PrimaryKey(typeof(Shipment), shipmentListItem.ShipmentID) })[0];
        }

        private void RetryCommandHandler(object args)
        {
            // Re-runs the bound query; on success the grid comes back and m_InError is cleared.
            m_LiveListListManager.Refresh();
        }

        // Called by the app when host is closed.
        public void HostClosed()
        {
            // The child presenters save their own state first.
            SummaryPresenter.HostClosed();
            ListPresenter.HostClosed();

            if (m_LiveListListManager != null)
            {
                // Handlers are detached before Dispose so no later update reaches this page, and
                // the field is nulled so a second HostClosed skips this block, as it does for the
                // persistence controller below.
                m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
                m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
                m_LiveListListManager.Dispose();
                m_LiveListListManager = null;
            }

            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
                PersistenceController = null;
            }
        }
    }
}
