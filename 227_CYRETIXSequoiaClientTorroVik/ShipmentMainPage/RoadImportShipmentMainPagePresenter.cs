/*
 * Presents the road import shipment list as a split view, with a grid on one side and a summary on
 * the other. Both are bound to one live-list binding source, which starts filling once Initialise
 * receives a navigation folder. The live-list manager reports each update through its own
 * callbacks. A failure swaps the grid for an error view with a retry command, and the next
 * successful update swaps the grid back. Grid double-click and context-menu commands load the
 * selected row's Shipment entity through the persistence controller, then publish open, new-job or
 * arrive-declarations events or run a delete manager.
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
using CYRETIX.Sequoia.Client.TorroVik.Constants;
using CYRETIX.Sequoia.Client.Core.FilterContextProvider;
using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using Resources = CYRETIX.Sequoia.Client.TorroVik.Properties.Resources;

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage
{
    public class RoadImportShipmentMainPagePresenter :IRoadImportShipmentMainPagePresenter, INotifyWindowClosed
    {
        #region Fields
        /// <summary>
        /// True from the first reported list failure until a later successful update restores the
        /// grid, so repeated failures don't stack error views or log entries.
        /// </summary>
        private bool m_InError;
        /// <summary>
        /// Feeds the one binding source shared by grid and summary; HostClosed sets it to null
        /// after unsubscribing and disposing it.
        /// </summary>
        private ILiveListBindingSourceManager<IShipmentListItem, ShipmentListViewObject> m_LiveListListManager;
        /// <summary>
        /// Parameters string of the navigation node, which Initialise turns into the SequoiaQuery
        /// that the live list runs.
        /// </summary>
        private string m_NavigationParameter;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// MethodBase.GetCurrentMethod().DeclaringType in a static initializer resolves to this
        /// class, so one logger serves all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        #region Properties

        public ISplitViewControl<IShipmentMainPagePresenter> View { get; set; }
        protected IShipmentMainSummaryPresenter SummaryPresenter { get; set; }
        protected IGridPresenter<ShipmentListViewObject> ListPresenter { get; set; }
        protected IEventAggregator EventAggregator { get; set; }
        protected IUnityContainer UnityContainer { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        /// <summary>
        /// Created per presenter from the service; GetShipmentEntity fetches through it and
        /// HostClosed disposes it.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        #endregion
        #region Services

        protected IAuthorisationService AuthorisationService { get; private set; }

        #endregion

        #region Commands
        public ICommand DeleteShipmentCommand { get; private set; }

        public ICommand NewJobCommand { get; set; }

        public ICommand OpenCommand { get; set; }

        public ICommand DoubleClickCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public ICommand ArriveDeclarationsCommand { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Supplies the road import specifics (summary presenter name, grid builder name and
        /// captions) and leaves all setup to the protected constructor.
        /// </summary>
        public RoadImportShipmentMainPagePresenter(ISplitViewControl<IShipmentMainPagePresenter> view,
            IGridPresenter<ShipmentListViewObject> listPresenter, IPersistenceControllerService persistenceControllerService,
            IEventAggregator eventAggregator,
            IUnityContainer unityContainer, IMessageBoxService messageBoxService,
            IEventPublicationService eventPublicationService, IAuthorisationService authorisationService, IBindingSourceManagerFactory bindingSourceManagerFactory, ILiveListBindingSourceManagerBehaviour<IShipmentListItem, ShipmentListViewObject> liveListBindingManagerBehaviour, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
            : this(view, listPresenter, persistenceControllerService, eventAggregator, unityContainer, messageBoxService, eventPublicationService, authorisationService, bindingSourceManagerFactory, liveListBindingManagerBehaviour, domainEntitiesProvider,
                   "presenter://roadImportShipmentMainSummary", GridBuilderNames.RoadImportShipmentListGridBuilderName, Resources.RoadImportShipmentMainViewCaption, Resources.RoadImportShipmentNavigationBarCaption)
        {
        }

        /// <summary>The import shipment list of another mode of transport (ocean): its summary presenter, grid and captions.</summary>
        protected RoadImportShipmentMainPagePresenter(ISplitViewControl<IShipmentMainPagePresenter> view,
            IGridPresenter<ShipmentListViewObject> listPresenter, IPersistenceControllerService persistenceControllerService,
            IEventAggregator eventAggregator,
            IUnityContainer unityContainer, IMessageBoxService messageBoxService,
            IEventPublicationService eventPublicationService, IAuthorisationService authorisationService, IBindingSourceManagerFactory bindingSourceManagerFactory, ILiveListBindingSourceManagerBehaviour<IShipmentListItem, ShipmentListViewObject> liveListBindingManagerBehaviour, IDomainEntitiesProvider domainEntitiesProvider,
            string summaryPresenterUri, string gridBuilderName, string title, string text)
        {
            AuthorisationService = authorisationService;

            // The summary presenter is resolved by name from the container, so the name passed in
            // selects which registered implementation is used.
            SummaryPresenter = unityContainer.Resolve<IShipmentMainSummaryPresenter>(summaryPresenterUri);
            ListPresenter = listPresenter;
            EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            UnityContainer = unityContainer;
            MessageBoxService = messageBoxService;
            EventPublicationService = eventPublicationService;
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            // Commands must exist before SetupListPresenter, which hands them to the grid and its
            // context menu; CreateCommands in turn needs UnityContainer, which is set above.
            CreateCommands();
            SetupListPresenter(listPresenter, gridBuilderName);
            // View is assigned before the manager is created below, because the factory receives
            // View.
            View = view;

            view.Presenter = this;
            view.ParentModule = "module://torroVik";

            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IShipmentListItem, ShipmentListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            // Grid and summary share one binding source, so both reflect the same live list.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            View.Title = title;
            View.Text = text;
            // Slot 1 holds the grid; DisplayError later swaps an error view into it and
            // DoOnListUpdatedSuccesfully swaps the grid back.
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);
        }
        #endregion Constructor
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            // Only the first failure in a run is displayed and logged; the flag is set here,
            // before the queued display runs, so failures arriving meanwhile are dropped too.
            if (m_InError)
                return;
            m_InError = true;
            // SafeInvokeAsync queues DisplayError through the view instead of touching controls
            // from the manager's callback.
            View.SafeInvokeAsync(x => DisplayError(ex));
            Logger.Error("List update failed", ex);
        }
        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            // Work that touches the grid is queued through the view, as for failures.
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }
    
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            // After a failure slot 1 still shows the error view; a successful update, for example
            // after Retry, restores the grid and clears the flag so a later failure is shown
            // again.
            if (m_InError)
            {
                View.SetView1(ListPresenter.View);
                m_InError = false;
            }
            // Clears the busy state set in Initialise once data arrives.
            if (ListPresenter.IsBusy)
                ListPresenter.IsBusy = false;
        }
        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            m_NavigationParameter = navigationFolderNode.Parameters;
            View.Title = navigationFolderNode.Caption;
            View.Text = navigationFolderNode.Caption;

            ListPresenter.IsBusy = true;
            // The lambda tells the manager which list source call to run for each query, passing
            // isPollingQuery straight through. FolderId prefers the parent folder: a node with
            // ParentID 5 and Id 12 gives 5, and a top-level node with no ParentID and Id 12 gives
            // 12.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
               (listSource, query, isPollingQuery) => listSource.GetShipmentList(query, isPollingQuery),
               new ShipmentListProviderArgs
               {
                   FolderId = navigationFolderNode.ParentID ?? navigationFolderNode.Id
               });
        }

        /// <summary>
        /// Receives the same grid presenter the constructor already stored, and registers the
        /// commands created earlier on the grid and its context menu.
        /// </summary>
        private void SetupListPresenter(IGridPresenter<ShipmentListViewObject> listPresenter, string gridBuilderName)
        {
            ListPresenter = listPresenter;

            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            ListPresenter.BuildGrid(gridBuilderName);

            ListPresenter.AddContextMenuItem(Client.Core.Properties.Resources.ContextMenuNewShipmentJobMenuCaption,
                Client.Core.Properties.Resources.exportAddImage, 100, NewJobCommand);
            ListPresenter.AddContextMenuItem(Client.Core.Properties.Resources.ContextOpenShipmentCaption,
                Client.Core.Properties.Resources.exportCopyImage, 200, OpenCommand);
            ListPresenter.AddContextMenuItem(Client.Core.Properties.Resources.ContextDeleteShipmentCaption,
                Client.Core.Properties.Resources.exportDeleteImage, 300, DeleteShipmentCommand);
            ListPresenter.AddContextMenuItem(Client.Core.Properties.Resources.ContextArriveDeclarationsCaption, null, 400, ArriveDeclarationsCommand);
        }

        private void CreateCommands()
        {
            var commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            // Without a registered factory every command stays null, and the grid and menu are
            // wired with those null commands.
            if (commandFactory == null) return;
            DoubleClickCommand = commandFactory.CreateDelegateCommand<IEnumerable<ShipmentListViewObject>>(DoubleClickCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<IEnumerable<object>>(RetryCommandHandler);
            NewJobCommand = commandFactory.CreateDelegateCommand<IEnumerable<object>>(NewJobCommandHandler);
            OpenCommand = commandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenCommandHandler);
            DeleteShipmentCommand = commandFactory.CreateDelegateCommand<IEnumerable<object>>(DeleteShipmentCommandHandler);
            // The action string given to the factory matches the authorisation action the handler
            // checks per shipment.
            ArriveDeclarationsCommand = commandFactory.CreateDelegateCommand<IEnumerable<object>>(ArriveDeclarationsCommandHandler, "action://declaration/uk/amend");
        }

        private void ArriveDeclarationsCommandHandler(object obj)
        {
            // The selection must arrive as a List<object> holding exactly one item; any other type
            // or count is ignored silently.
            var selected = obj as List<object>;
            if (selected == null || selected.Count != 1)
                return;

            // An item that is not a shipment row yields null and is ignored.
            var listItem = (selected.FirstOrDefault() as ShipmentListViewObject);
            if (listItem == null)
                return;

            var shipment = GetShipmentEntity(listItem);
            // Authorisation is checked against the loaded entity, so it can depend on the
            // particular shipment.
            if (!AuthorisationService.IsAuthorised("action://declaration/uk/amend", shipment))
                return;

            // Subscribers receive an entity identifier built from the ShipmentID, not the loaded
            // entity itself.
            var impl = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.ShipmentID);

            EventAggregator.GetEvent<ArrivePreArrivalRoadDeclarationsEvent>().Publish(impl);
        }


        private void DisplayError(Exception error)
        {
            m_InError = true;
            // A fresh error view is resolved for each display; its button runs RetryCommand, which
            // refreshes the live list.
            var errorView = UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentMainPagePresenterFailureActivityName;
            errorView.ErrorCode = ErrorCodes.RoadImportShipmentListFetchDataError;
            errorView.ButtonText = CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentMainPagePresenterRetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            // The resolved IErrorView is cast to Control and replaces the grid in slot 1 until the
            // next successful update.
            View.SetView1((Control)errorView);
        }

        private void DoubleClickCommandHandler(IEnumerable<ShipmentListViewObject> listItems)
        {
            if (listItems == null) return;
            // Double-click delivers typed rows, so no cast is needed, unlike the context-menu Open
            // command.
            var listItemsArray = listItems.ToArray();
            DoOpenShipment(listItemsArray);
        }

        private void OpenCommandHandler(IEnumerable<object> listItems)
        {
            if (listItems == null) return;
            // Cast throws InvalidCastException if any selected item is not a
            // ShipmentListViewObject.
            var listItemsArray = listItems.Cast<ShipmentListViewObject>().ToArray();
            DoOpenShipment(listItemsArray);
        }

        private void DoOpenShipment(ShipmentListViewObject[] listItems)
        {
            // Opening acts on exactly one row; no rows or several rows do nothing.
            if (listItems.Length != 1) return;
            var shipment = GetShipmentEntity(listItems[0]);
            // The full Shipment entity, not the list row, is published to open subscribers.
            EventAggregator.GetEvent<OpenShipmentEvent>().Publish(shipment);
        }

        private void DeleteShipmentCommandHandler(IEnumerable<object> obj)
        {
            // Delete ignores its argument and reads the grid's current selection instead.
            if (ListPresenter.SelectedRows.Count == 0)
                return;

            // Several selected rows produce an alert instead of a bulk delete.
            if (ListPresenter.SelectedRows.Count > 1)
            {
                MessageBoxService.Alert(Client.Core.Properties.Resources.DeleteShipmentCaption,
                    Client.Core.Properties.Resources.DeleteMultipleShipmentsText, null);
                return;
            }

            var shipment = GetShipmentEntity(ListPresenter.SelectedRows[0]);

            // The object casts make this a reference comparison. The authorisation check runs only
            // when the type row is the same instance that RoadImport returns for the shipment's
            // persistence manager; otherwise the delete goes ahead without it.
            if ((object)shipment.ShipmentType == (object)ShipmentTypeDataRow.RoadImport(shipment.PersistenceManager) &&
                !AuthorisationService.IsAuthorised("action://export/shipmentEditor/deleteExportOceanShipment", shipment))
            {
                return;
            }
            // The delete manager is resolved per call and disposed when DeleteShipment returns.
            using (var manager = UnityContainer.Resolve<IDeleteShipmentManager>())
            {
                manager.DeleteShipment(shipment);
            }
        }

        private void NewJobCommandHandler(IEnumerable<object> listItems)
        {
            // Cast throws InvalidCastException for a selected item of another type.
            var selected = listItems.Cast<ShipmentListViewObject>().ToArray();
            // A new job is created from exactly one selected shipment.
            if (selected.Length != 1)
            {
                return;
            }

            var shipment = GetShipmentEntity(selected[0]);

            // Same reference comparison as in delete, gated on a different action.
            if ((object)shipment.ShipmentType == (object)ShipmentTypeDataRow.RoadImport(shipment.PersistenceManager) &&
                !AuthorisationService.IsAuthorised("action://export/shipmentEditor/createExportOceanJob", shipment))
            {
                return;
            }

            // The event carries a single-item list holding the loaded shipment.
            EventPublicationService.PublishEvent("event://job/newJob", new List<object> { shipment });
        }

        private Shipment GetShipmentEntity(ShipmentListViewObject shipmentListItem)
        {
            // Loads the full Shipment by the row's ShipmentID through this presenter's persistence
            // controller and takes the first fetched entity; every command handler that needs the
            // entity comes through here.
            return
                PersistenceController.FetchEntities<Shipment>(new PrimaryKeyList(new PrimaryKey(typeof(Shipment),
                    shipmentListItem.ShipmentID)))[0];
        }

        #region RetryCommand
        private void RetryCommandHandler(object args)
        {
            // Asks the manager to rerun the query; a successful result then restores the grid
            // through DoOnListUpdatedSuccesfully.
            m_LiveListListManager.Refresh();
        }

        #endregion RetryCommand


        /// <summary>
        /// Clean resources when the view is closed.
        /// </summary>
        public void HostClosed()
        {
            // Child presenters are closed before this presenter's own resources are released.
            SummaryPresenter.HostClosed();
            ListPresenter.HostClosed();
            if (m_LiveListListManager != null)
            {
                // Handlers are detached before disposing, so the manager keeps no reference back
                // to this presenter.
                m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
                m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
                m_LiveListListManager.Dispose();
                // Setting the fields to null makes a second call skip the manager and controller.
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
