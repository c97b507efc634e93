/*
 * Runs a split page for road import consolidations. The top pane shows a grid of consolidations
 * and the bottom pane shows a summary. Both panes bind to one live list binding source, which the
 * constructor builds and Initialise starts with a query taken from the navigation node. Grid
 * commands fetch the full consolidation by primary key through a persistence controller owned by
 * this presenter, check authorisation, then publish an aggregator event or call a deletion
 * manager. A failed list update swaps the grid for an error view with a retry command, and the
 * next successful update puts the grid back. HostClosed unhooks and disposes the list manager and
 * the persistence controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.TorroVik.ConsolidationMainPage
{
    public class RoadImportConsolidationMainPagePresenter : IRoadConsolidationPresenter
    {
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Shared between the failure handler and the UI-thread success handler. While it is true,
        /// the top pane holds the error view instead of the grid, and further failures are ignored.
        /// </summary>
        private bool m_InError;
        private string m_NavigationParameter;
        /// <summary>
        /// Supplies the binding source shared by the grid and the summary. It raises the update
        /// events this presenter handles, and it is set to null once HostClosed has disposed it.
        /// </summary>
        private ILiveListBindingSourceManager<IConsolidationListItem, ConsolidationListViewObject> m_LiveListListManager;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ISplitViewControl<IConsolidationMainPagePresenter> View { get; set; }
        public IGridPresenter<ConsolidationListViewObject> ListPresenter { get; set; }
        public IConsolidationMainSummaryPresenter SummaryPresenter { get; set; }
        protected IUnityContainer UnityContainer { get; set; }
        protected IRegionManager RegionManager { get; set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand NewConsolidationCommand { get; private set; }
        public ICommand DeleteConsolidationCommand { get; private set; }
        public ICommand ArriveDeclarationsCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }
        public ICommand OpenCommand { get; set; }
        protected IPersistenceController PersistenceController { get; private set; }
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public RoadImportConsolidationMainPagePresenter(ISplitViewControl<IConsolidationMainPagePresenter> view, 
            IGridPresenter<ConsolidationListViewObject> listPresenter, 
            IPersistenceControllerService persistenceControllerService, 
            IUnityContainer unityContainer, 
            IRegionManager regionManager,
            IAuthorisationService authorisationService,
            IMessageBoxService messageBoxService,
            IBindingSourceManagerFactory bindingSourceManagerFactory,
            ILiveListBindingSourceManagerBehaviour<IConsolidationListItem, ConsolidationListViewObject> liveListBindingManagerBehaviour,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_AuthorisationService = authorisationService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            // This controller belongs to the presenter alone. GetConsolidationEntity and the
            // delete command use it, and HostClosed disposes it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            SummaryPresenter = UnityContainer.SafeResolve<IConsolidationMainSummaryPresenter>("presenter://roadImportConsolidationSummaryPage");
            // Must run before SetupListPresenter, which hands DoubleClickCommand and the three
            // context menu commands to the grid; run in the other order, the grid would get null
            // commands.
            CreateCommands();

            View = view;
            view.Presenter = this;
            view.ParentModule = ModuleNames.ImportModule;

            SetupListPresenter(listPresenter);

            View.Title = Resources.ConsolidationMainViewCaption;
            View.Text = Resources.ConsolidationNavigationBarCaption;

            
            // View1 is the pane that DisplayError replaces with the error view and
            // DoOnListUpdatedSuccesfully restores to the grid.
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);

            // The update events subscribed here are removed again in HostClosed before the manager
            // is disposed.
            m_LiveListListManager= bindingSourceManagerFactory.GetNewManager<IConsolidationListItem, ConsolidationListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

            // Both presenters get the same binding source, so the summary shows the same live list
            // as the grid.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

        }

        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            View.Title = navigationFolderNode.Caption;
            View.Text = navigationFolderNode.Caption;
            m_NavigationParameter = navigationFolderNode.Parameters;
            // The query is built from the navigation node's parameter string. The lambda tells the
            // manager to fetch rows through GetConsolidationList with the query and provider
            // arguments it passes in.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (source, q, p) => source.GetConsolidationList(q, p), new ConsolidationListProviderArgs());
        }

        /// <summary>
        /// Stores the grid presenter, gives it the double-click command and the named grid layout,
        /// and adds the new, delete and arrive context menu items, each with its command.
        /// </summary>
        private void SetupListPresenter(IGridPresenter<ConsolidationListViewObject> listPresenter)
        {
            ListPresenter = listPresenter;
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            ListPresenter.BuildGrid(Constants.GridBuilderNames.ConsolidationListGridBuilderName);
            ListPresenter.AddContextMenuItem(Resources.ContextMenuNewConsolidationMenuCaption, Resources.exportAddImage, 100, NewConsolidationCommand);
            ListPresenter.AddContextMenuItem(Resources.ContextDeleteConsolidationCaption, Resources.exportDeleteImage, 200, DeleteConsolidationCommand);
            ListPresenter.AddContextMenuItem(Resources.ContextArrviveDeclarationsCaption, (Image)null, 300, ArriveDeclarationsCommand);
        }

        private void CreateCommands()
        {
            var commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            // When the factory resolves to null, all five command properties keep their null
            // defaults.
            if (commandFactory == null)
            {
                return;
            }
            DoubleClickCommand = commandFactory.CreateDelegateCommand<IEnumerable<ConsolidationListViewObject>>(DoubleClickCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            NewConsolidationCommand = commandFactory.CreateDelegateCommand<IEnumerable<object>>(NewConsolidationCommandHandler, ActionNames.ExportModuleShowCreateConsolidationDialog);
            DeleteConsolidationCommand = commandFactory.CreateDelegateCommand<IEnumerable<object>>(DeleteConsolidationCommandHandler, ActionNames.ConsolidationEditorDeleteConsolidation);
            ArriveDeclarationsCommand = commandFactory.CreateDelegateCommand<object>(ArriveDeclarationsCommandHandler, ActionNames.DeclarationUkAmend);
        }

        /// <summary>
        /// Acts only when the argument is a List&lt;object&gt; holding exactly one
        /// ConsolidationListViewObject; any other type or count returns without a message. The row
        /// is turned into its stored entity, checked against the DeclarationUkAmend action, and
        /// then an identifier for it is published.
        /// </summary>
        private void ArriveDeclarationsCommandHandler(object obj)
        {
            var list = obj as List<object>;
            if (list == null || list.Count != 1)
            {
                return;
            }
            var consoidation = list.FirstOrDefault() as ConsolidationListViewObject;
            if (consoidation == null)
            {
                return;
            }
            var consolidationEntity = GetConsolidationEntity(consoidation);
            if (!m_AuthorisationService.IsAuthorised(ActionNames.DeclarationUkAmend, consolidationEntity))
            {
                return;
            }
            // Only an identifier built from ConsolidationID is published, not the entity loaded
            // through this presenter's persistence controller.
            IEntityIdentifier consolidationKey = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidationEntity.ConsolidationID);
            m_EventAggregator.GetEvent<ArrivePreArrivalRoadDeclarationsEvent>().Publish(consolidationKey);
        }

        /// <summary>
        /// May be raised off the UI thread, so the error display is marshalled through the view
        /// while logging happens directly.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
            {
                return;
            }

            // Set before the asynchronous display is queued, so a second failure that arrives
            // before the error view appears does not queue another one.
            m_InError = true;
            ((ISynchronizeInvoke)View).SafeInvokeAsync(x =>
            {
                DisplayError(ex);
            });
            Logger.Error("List update failed", ex);
        }

        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Runs on the UI thread. If an error view is showing, it puts the grid back in the top
        /// pane and clears the flag; in every case it clears the grid's busy state.
        /// </summary>
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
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

        
        /// <summary>
        /// A null argument is ignored. Zero rows, or two or more, raise an alert and stop. One row
        /// is fetched as an entity and checked for the delete action, and the delete is then passed
        /// to a resolved deletion manager with this presenter's persistence controller; if no
        /// manager resolves, nothing happens.
        /// </summary>
        private void DeleteConsolidationCommandHandler(IEnumerable<object> obj)
        {
            if (obj == null)
            {
                return;
            }

            if (obj.Count() != 1)
            {
                MessageBoxService.Alert(
                    Resources.DeleteConsolidationCaption,
                    Resources.DeleteMultipleConsolidationsText,                   
                    null);
                return;
            }
            
            var consolidationListItem = obj.FirstOrDefault() as ConsolidationListViewObject;

            var consolidation = GetConsolidationEntity(consolidationListItem);
            if (!m_AuthorisationService.IsAuthorised(ActionNames.ConsolidationEditorDeleteConsolidation, consolidation))
            {
                return;
            }
            var deletionManager = UnityContainer.SafeResolve<IConsolidationDeletionManager>();
            deletionManager?.DeleteConsolidation(consolidation, PersistenceController);
        }

        /// <summary>
        /// Handles exactly one double-clicked row and ignores null or any other count. If no stored
        /// consolidation matches the row, it shows an alert; if one does and the action is
        /// authorised, it publishes the entity so it can be opened.
        /// </summary>
        private void DoubleClickCommandHandler(IEnumerable<ConsolidationListViewObject> listConsolidationViewObjects)
        {

            if (listConsolidationViewObjects == null || listConsolidationViewObjects.Count() != 1)
            {
                return;
            }

            var consolidationListItem = listConsolidationViewObjects.FirstOrDefault();
            var consolidation = GetConsolidationEntity(consolidationListItem);

            if (BusinessObjectFunctions.IsBusinessObjectNull(consolidation))
            {
                MessageBoxService.Alert(
                                    Resources.ConsolidationMainPagePresenterDoubleClickCommandHandlerConsolidationDoesNotExistCaption,
                                    Resources.ConsolidationMainPagePresenterDoubleClickCommandHandlerConsolidationDoesNotExistMessage,
                                    Resources.ConsolidationMainPagePresenterDoubleClickCommandHandlerConsolidationDoesNotExistDetail);
                     
                return;
            }

            const string actionId = ActionNames.ExportModuleOpenOceanConsolidation;
            if (!m_AuthorisationService.IsAuthorised(actionId, consolidation))
            {
                return;
            }
            m_EventAggregator.GetEvent<OpenConsolidationEvent>().Publish(consolidation);
        }

        /// <summary>
        /// Re-queries the list. When the refresh succeeds, DoOnListUpdatedSuccesfully swaps the
        /// error view back to the grid.
        /// </summary>
        private void RetryCommandHandler(object consolidations)
        {
            m_LiveListListManager.Refresh();
        }

        /// <summary>
        /// The selected rows passed in are not used; the creation dialog opens with the import view
        /// name whatever is selected.
        /// </summary>
        private void NewConsolidationCommandHandler(IEnumerable<object> consolidations)
        {
            var presenter = UnityContainer.Resolve<IConsolidationCreationPresenter>();
            presenter.ShowDialog(ViewNames.ConsolidationCreationPresenterImport);
        }

       
        /// <summary>
        /// Wraps the row's ConsolidationId in a single-key list and fetches through the persistence
        /// controller. It returns the first result, or null when no entity matches.
        /// </summary>
        private Consolidation GetConsolidationEntity(ConsolidationListViewObject consolidationListItem)
        {
            var consolidations = PersistenceController.FetchEntities<Consolidation>(
                new PrimaryKeyList(
                    new[]
                        {   
                            new PrimaryKey(
                                typeof(Consolidation),
                                consolidationListItem.ConsolidationId)}));
            return consolidations.FirstOrDefault();
        }

        /// <summary>
        /// Closes the grid presenter first. The null checks and the null assignments make a second
        /// call skip the disposals already done.
        /// </summary>
        public void HostClosed()
        {
            ListPresenter.HostClosed();
            
            if (m_LiveListListManager != null)
            {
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

        /// <summary>
        /// Resolves a new error view, fills in the activity name, error code, retry button text,
        /// exception message and retry command, and places it in the top pane in place of the grid.
        /// </summary>
        private void DisplayError(Exception error)
        {
            var errorView = UnityContainer.Resolve<IErrorView>();
            m_InError = true;
            errorView.ActivityName = Resources.ConsolidationMainPagePresenterFailureActivityName;
            errorView.ErrorCode = Constants.ErrorCodes.ConsolidationListFetchDataError;
            errorView.ButtonText = Resources.ConsolidationMainPagePresenterRetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            View.SetView1(errorView);
        }
    }
}
