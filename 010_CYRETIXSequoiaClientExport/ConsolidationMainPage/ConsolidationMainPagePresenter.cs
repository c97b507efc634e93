/*
 * Shows a split view whose first pane is a consolidation grid and whose second pane is a summary,
 * with both bound to one binding source that a live list manager fills. The constructor builds the
 * commands, the grid and the wiring. Initialise must then be called to start the query from the
 * navigation node's parameters. When an update fails, the grid pane is swapped for an error view
 * with a retry command, and the next successful update swaps it back. Delete and double-click
 * commands check authorisation before deleting a consolidation or publishing an open event, and
 * HostClosed unhooks and disposes the owned resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Export.FilterContextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using ExportResources = CYRETIX.Sequoia.Client.Export.Constants;
using ResourceProperties = CYRETIX.Sequoia.Client.Export.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Export.ConsolidationMainPage
{
    public class ConsolidationMainPagePresenter : IConsolidationMainPagePresenter, INotifyWindowClosed
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Set when a failure is first handled and cleared only by a later successful update, so it
        /// blocks a second error view from being queued or logged while one is pending or shown.
        /// </summary>
        private bool m_InError = false;
        private string m_NavigationParameter;
        /// <summary>
        /// Runs and re-runs the list query and raises the success and failure events handled below;
        /// it is null after HostClosed.
        /// </summary>
        private ILiveListBindingSourceManager<IConsolidationListItem, ConsolidationListViewObject> m_LiveListListManager;

        public ISplitViewControl<IConsolidationMainPagePresenter> View { get; set; }
        public IGridPresenter<ConsolidationListViewObject> ListPresenter { get; set; }
        public IConsolidationMainSummaryPresenter SummaryPresenter { get; set; }

        protected IUnityContainer UnityContainer { get; set; }
        protected IRegionManager RegionManager { get; set; }
        protected IMessageBoxService MessageBoxService { get; private set; }

        public ICommand RetryCommand { get; private set; }
        public ICommand NewConsolidationCommand { get; private set; }
        public ICommand DeleteConsolidationCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }
        public ICommand OpenCommand { get; set; }

        protected IPersistenceController PersistenceController { get; private set; }

        public ConsolidationMainPagePresenter(
            ISplitViewControl<IConsolidationMainPagePresenter> view,
            IGridPresenter<ConsolidationListViewObject> listPresenter,
            IPersistenceControllerService persistenceControllerService,
            IUnityContainer unityContainer,
            IRegionManager regionManager,
            IAuthorisationService authorisationService,
            IMessageBoxService messageBoxService,
            IBindingSourceManagerFactory bindingSourceManagerFactory,
            ILiveListBindingSourceManagerBehaviour<IConsolidationListItem, ConsolidationListViewObject> liveListBindingManagerBehaviour,
            IEventAggregator eventAggregator
        )
        {
            m_AuthorisationService = authorisationService;
            m_EventAggregator = eventAggregator;
            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;

            // This controller is owned by the presenter: it fetches full Consolidation entities
            // for the selected rows, is passed to the deletion manager, and is disposed in
            // HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            SummaryPresenter = unityContainer.SafeResolve<IConsolidationMainSummaryPresenter>("presenter://consolidationSummaryPage");
            // CreateCommands must run before SetupListPresenter, because SetupListPresenter hands
            // the command properties to the grid and would otherwise pass nulls.
            CreateCommands();

            View = view;
            view.Presenter = this;
            view.ParentModule = "module://export";
            SetupListPresenter(listPresenter);

            View.Title = ResourceProperties.ConsolidationMainViewCaption;
            View.Text = ResourceProperties.ConsolidationNavigationBarCaption;

            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);

            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IConsolidationListItem, ConsolidationListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

            // The grid and the summary share one binding source, so both reflect the same list the
            // manager maintains.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;
        }
    
        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            View.Title = navigationFolderNode.Caption;
            View.Text = navigationFolderNode.Caption;
            m_NavigationParameter = navigationFolderNode.Parameters;

            // Nothing is fetched until this call. The lambda is what the manager invokes to fetch
            // rows, passing the query built from the node's parameter string and a flag saying
            // whether the call is a poll.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (listSource, query, isPollingQuery) => listSource.GetConsolidationList(query, isPollingQuery), new ConsolidationListProviderArgs());
        }

        private void SetupListPresenter(IGridPresenter<ConsolidationListViewObject> listPresenter)
        {
            ListPresenter = listPresenter;
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            ListPresenter.BuildGrid(ExportResources.GridBuilderNames.ConsolidationListGridBuilderName);
            ListPresenter.AddContextMenuItem(ResourceProperties.ContextMenuNewConsolidationMenuCaption, (System.Drawing.Image)ResourceProperties.exportAddImage, 100, NewConsolidationCommand);
            ListPresenter.AddContextMenuItem(ResourceProperties.ContextDeleteConsolidationCaption, (System.Drawing.Image)ResourceProperties.exportDeleteImage, 200, DeleteConsolidationCommand);
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            // Without a factory, all four commands stay null, and the grid, its context menu and
            // the error view receive null commands.
            if (delegateCommandFactory == null)
            {
                return;
            }

            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<ConsolidationListViewObject>>(
                DoubleClickCommandHandler);

            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);

            NewConsolidationCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(
                NewConsolidationCommandHandler,
                "action://export/exportModule/showCreateConsolidationDialog");

            DeleteConsolidationCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(
                DeleteConsolidationCommandHandler,
                "action://export/consolidationEditor/deleteConsolidation");
        }

        private void OnListListUpdateFailed(object sender, Exception ex)
        {  
            // Later failures are neither shown nor logged until a successful update clears the
            // flag.
            if (m_InError)
            {
                return; // If DisplayError hasn't made it onto the screen yet, then ignore this one.
            }

            // The flag is set here, before the asynchronous marshal, so a failure that arrives
            // before DisplayError runs on the view's thread is already ignored.
            m_InError = true;
            ((ISynchronizeInvoke)View).SafeInvokeAsync(x => { DisplayError(ex); });
            Logger.Error("List update failed", ex);
        }

        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Runs on the view's thread. It puts the grid back in the first pane only if an error view
        /// replaced it, and it clears the grid's busy state.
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

        private void DeleteConsolidationCommandHandler(IEnumerable<object> obj)
        {
            if (obj == null)
            {
                return;
            }

            // Zero or several selected rows only raise an alert, so exactly one consolidation is
            // deleted per command.
            if (obj.Count() != 1)
            {
                MessageBoxService.Alert(ResourceProperties.DeleteConsolidationCaption, ResourceProperties.DeleteMultipleConsolidationsText, null);
                return;
            }

            ConsolidationListViewObject consolidationEntity = obj.FirstOrDefault() as ConsolidationListViewObject;

            // The full entity is loaded by the row's id so the authorisation check and the
            // deletion work on the persisted object rather than the list row.
            Consolidation consolidation = GetConsolidationEntity(consolidationEntity);
            // An unauthorised user gets a silent return with no message.
            if (!m_AuthorisationService.IsAuthorised("action://export/consolidationEditor/deleteConsolidation", consolidation))
            {
                return;
            }

            var consolidationDeletionManager = UnityContainer.SafeResolve<IConsolidationDeletionManager>();
            if (consolidationDeletionManager == null)
            {
                return;
            }

            consolidationDeletionManager.DeleteConsolidation(consolidation, PersistenceController);
        }

        private void DoubleClickCommandHandler(IEnumerable<ConsolidationListViewObject> listConsolidationViewObjects)
        {
            // A double-click acts only when exactly one row is passed in; a null or multi-row
            // selection does nothing.
            if (listConsolidationViewObjects == null || listConsolidationViewObjects.Count() != 1)
            {
                return;
            }

            Consolidation consolidation = GetConsolidationEntity(listConsolidationViewObjects.FirstOrDefault());
            // No entity matched the row's id, so the user is told the consolidation does not exist
            // and nothing is opened.
            if (consolidation.IsBusinessObjectNull())
            {
                MessageBoxService.Alert(ResourceProperties.ConsolidationMainPagePresenterDoubleClickCommandHandlerConsolidationDoesNotExistCaption,
                                        ResourceProperties.ConsolidationMainPagePresenterDoubleClickCommandHandlerConsolidationDoesNotExistMessage,
                                        ResourceProperties.ConsolidationMainPagePresenterDoubleClickCommandHandlerConsolidationDoesNotExistDetail);
                return;
            }

            // The type is compared with the AirExport row looked up through the entity's own
            // persistence manager. An air export picks the air open action, and any other type
            // picks the ocean action, which is then used as the authorisation key.
            string doubleClickOpenCommand = consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(
                consolidation.PersistenceManager) ? "action://export/exportModule/openAirConsolidation" : "action://export/exportModule/openOceanConsolidation";

            if (!m_AuthorisationService.IsAuthorised(doubleClickOpenCommand, consolidation))
            {
                return;
            }

            // Opening the editor is left to the subscribers of OpenConsolidationEvent.
            m_EventAggregator.GetEvent<OpenConsolidationEvent>().Publish(consolidation);
        }

        private void RetryCommandHandler(object consolidations)
        {
            // Refresh re-runs the query. If it succeeds, DoOnListUpdatedSuccesfully swaps the
            // error view back to the grid.
            m_LiveListListManager.Refresh();
        }

        private void NewConsolidationCommandHandler(IEnumerable<object> consolidations)
        {
            // Resolve is used here rather than SafeResolve, so a missing registration throws
            // instead of returning null.
            IConsolidationCreationPresenter consolidationCreationPresenter = UnityContainer.Resolve<IConsolidationCreationPresenter>();
            consolidationCreationPresenter.ShowDialog("consolidationCreationPresenter://Export");
        }

        private Consolidation GetConsolidationEntity(ConsolidationListViewObject consolidationListItem)
        {
            // The lookup uses one primary key, and FirstOrDefault yields null when no stored
            // consolidation has that id.
            return PersistenceController.FetchEntities<Consolidation>(new PrimaryKeyList(new PrimaryKey(typeof(Consolidation), consolidationListItem.ConsolidationId))).FirstOrDefault();
        }
    
        /// <summary>
        /// The handlers are unhooked before the manager is disposed so no update callback reaches a
        /// closed presenter. Nulling the fields makes a second call skip both disposals.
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

        private void DisplayError(Exception error)
        {
            // A new error view is resolved on each failure and is handed the retry command, whose
            // handler refreshes the list manager.
            IErrorView errorView = UnityContainer.Resolve<IErrorView>();

            m_InError = true;
            errorView.ActivityName = ResourceProperties.ConsolidationMainPagePresenterFailureActivityName;
            errorView.ErrorCode = ExportResources.ErrorCodes.ConsolidationListFetchDataError;
            errorView.ButtonText = ResourceProperties.ConsolidationMainPagePresenterRetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            // The error view replaces the grid in the first pane until the next successful update.
            View.SetView1(errorView);
        } 
    }
}
