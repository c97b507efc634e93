/*
 * Runs the agent inventory main page: a split view with a grid on one side and an agent summary on
 * the other, both bound to one binding source from a live-list manager. Initialise starts the
 * binding, using the navigation node's parameters as the query text and a call to
 * GetAgentInventoryList as the fetch. The manager reports each update as a success or a failure. A
 * failure replaces the grid with an error view that has a retry command, and the next success puts
 * the grid back. Double-clicks go to AgentInventoryCommandsHandler, and HostClosed tears
 * everything down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.TorroVik;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.TorroVik.Constants;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public class AgentInventoryMainPagePresenter : IAgentInventoryMainPagePresenter, INotifyWindowClosed
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Members

        /// <summary>
        /// Set in the constructor and null after HostClosed.
        /// </summary>
        private ILiveListBindingSourceManager<IAgentInventoryListItem, AgentInventoryListViewObject> m_LiveListListManager;

        private string m_NavigationParameter;
        /// <summary>
        /// True while the error view replaces the grid; while it is set, further failures are not
        /// shown.
        /// </summary>
        private bool m_InError;
        private AgentInventoryCommandsHandler m_CommandHandlers;

        #endregion

        #region IAgentInventoryMainPagePresenter members

        public ISplitViewControl<IAgentInventoryMainPagePresenter> View { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public IGridPresenter<AgentInventoryListViewObject> ListPresenter { get; private set; }

        public ICommand DoubleClickCommand { get; private set; }

        #endregion


        #region Properties

        protected IAgentSummaryPresenter SummaryPresenter { get; private set; }
        protected IUnityContainer Container { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }

        #endregion

        public AgentInventoryMainPagePresenter(ISplitViewControl<IAgentInventoryMainPagePresenter> mainView, 
            IAgentSummaryPresenter summaryPresenter, IGridPresenter<AgentInventoryListViewObject> listPresenter, 
            IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator, 
            IUnityContainer container, IBindingSourceManagerFactory bindingSourceManagerFactory,
            ILiveListBindingSourceManagerBehaviour<IAgentInventoryListItem, AgentInventoryListViewObject> liveListBindingManagerBehaviour)
        {
            EventAggregator = eventAggregator;
            Container = container;
            // Shared with AgentInventoryCommandsHandler for entity fetches, and disposed in
            // HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            View = mainView;
            View.Presenter = this;

            View.ParentModule = "module://torroVik";
            View.Title = Resources.MainPageCaption;
            View.Text = Resources.AgentNavigationBarCaption;
            
            // Must run before SetupListPresenter, which hands DoubleClickCommand to the grid; in
            // the reverse order the grid would receive null. Container must already be set,
            // because the command factory is resolved from it.
            CreateCommands();

            SetupListPresenter(listPresenter);
            SummaryPresenter = summaryPresenter;
            
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IAgentInventoryListItem, AgentInventoryListViewObject>(View);
            // Handlers are attached here, before Initialise starts the binding, so every update
            // result after that reaches them.
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

            // The grid and the summary share one binding source, so both show the same list.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);
        }

        private void SetupListPresenter(IGridPresenter<AgentInventoryListViewObject> listPresenter)
        {
            ListPresenter = listPresenter;
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            
            ListPresenter.BuildGrid(GridBuilderNames.AgentInventoryListGridBuilderName);
        }

        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            // Only the first failure is shown and logged. Repeated failures return here while the
            // error view is up.
            if (m_InError)
            {
                return;
            }

            // The flag is set on the calling thread before the UI work is queued, so a second
            // failure that arrives before DisplayError runs is still ignored.
            m_InError = true;
            ((ISynchronizeInvoke)View).SafeInvokeAsync(x => DisplayError(ex));
            Logger.Error("List update failed", ex);
        }

        /// <summary>
        /// The handling changes controls, so it is marshalled onto the view's thread through
        /// ISynchronizeInvoke.
        /// </summary>
        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            // After a failure, the first success puts the grid back in place of the error view and
            // clears the flag, so later failures are reported again.
            if (m_InError)
            {
                View.SetView1(ListPresenter.View);
                m_InError = false;
            }

            // Clears the busy state that Initialise set, once an update has succeeded.
            if (ListPresenter.IsBusy)
            {
                ListPresenter.IsBusy = false;
            }
        }

        #region IAgentInventoryMainPagePresenter

        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            // The node's Parameters string is used directly as the query text for the list.
            m_NavigationParameter = navigationFolderNode.Parameters;

            View.Text = navigationFolderNode.Caption;
            View.Title = navigationFolderNode.Caption;

            // Stays busy until a successful update clears it; a failure leaves it set while the
            // error view is shown.
            ListPresenter.IsBusy = true;
            // The fetch is passed as an expression tree that takes the list source, the query and
            // a polling flag. The new AgentInventoryListProviderArgs is the context type that
            // AgentInventoryFilterContextProvider accepts.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                (Expression<Func<IListSourceProvider, CYRETIX.Sequoia.Common.Domain.Entities.Query.ISequoiaQuery, bool, System.Collections.Generic.List<IAgentInventoryListItem>>>)((listSource, query, isPollingQuery) => listSource.GetAgentInventoryList(query, isPollingQuery)), new AgentInventoryListProviderArgs());
        }

        private void DisplayError(Exception error)
        {
            // A fresh error view is resolved for each failure shown, and its button invokes
            // RetryCommand.
            var errorView = Container.Resolve<IErrorView>();
            errorView.ActivityName = Resources.AgentInventoryMainPagePresenterFailureActivityName;
            errorView.ErrorCode = ErrorCodes.AgentListFetchDataError;
            errorView.ButtonText = Resources.RetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            View.SetView1(errorView);
        }

        private void RetryCommandHandler(object args)
        {
            // Asks the manager to refresh; the error view stays until that refresh succeeds.
            m_LiveListListManager.Refresh();
        }

        #endregion


        #region setup

        private void CreateCommands()
        {
            var factory = Container.Resolve<IDelegateCommandFactory>();
            // The handler shares this presenter's event aggregator and persistence controller.
            m_CommandHandlers = new AgentInventoryCommandsHandler(EventAggregator, factory, PersistenceController);
            RetryCommand = factory.CreateDelegateCommand<object>(RetryCommandHandler);
            DoubleClickCommand =
                factory.CreateDelegateCommand<List<AgentInventoryListViewObject>>( m_CommandHandlers.DoubleClickCommandHandler);
        }

        #endregion

        #region Implementation of INotifyWindowClosed

        /// <summary>
        /// Child presenters are closed first, which lets the summary store its height. Handlers are
        /// removed before the manager is disposed. The fields are nulled so a second call skips
        /// those blocks, but the child presenters are still called each time.
        /// </summary>
        public void HostClosed()
        {
            SummaryPresenter.HostClosed();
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
        #endregion
    }
}
