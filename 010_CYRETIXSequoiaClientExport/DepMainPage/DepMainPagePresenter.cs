/*
 * Drives the DEP main page, a split view with a grid of DepListViewObject rows in the first pane
 * and a summary in the second, both bound to one binding source owned by a live list manager.
 * Initialise starts that manager with a query built from the navigation node's parameters. Update
 * events from the manager are marshalled onto the view: a failure swaps the grid for an error view
 * with a retry command, and the next success swaps the grid back. Double-click and the
 * context-menu command load the chosen row's DepHeader through a persistence controller and
 * publish an open-job event. HostClosed unhooks and disposes what the presenter owns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using IErrorView = CYRETIX.Sequoia.Controls.WinForms.IErrorView;
using CYRETIX.Sequoia.Common.Query;
using GridBuilderNames = CYRETIX.Sequoia.Client.Export.Constants.GridBuilderNames;

namespace CYRETIX.Sequoia.Client.Export.DepMainPage
{
    public class DepMainPagePresenter : IDepMainPagePresenter, INotifyWindowClosed
    {
        /// <summary>
        /// True while the error view replaces the grid; it keeps repeated failures from stacking
        /// error views and tells the success handler to restore the grid.
        /// </summary>
        private bool m_InError;
        private string m_NavigationParameter;
        private ILiveListBindingSourceManager<IDepListItem, DepListViewObject> m_LiveListListManager;
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        public ICommand DoubleClickCommand { get; private set; }  // Executed when user double clicks an entry.
        public ICommand RetryCommand { get; private set; }       // Executed when data retrieval fails.
        public ISplitViewControl<IDepMainPagePresenter> View { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected ILoggerFacade Logger { get; private set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IGridPresenter<DepListViewObject> ListPresenter { get; private set; }
        protected IDepMainSummaryPresenter SummaryPresenter { get; private set; }
        public ICommand OpenJobCommand { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        
        /// <summary>
        /// CreateCommands must run before SetupListPresenter, because the grid and its context menu
        /// are handed DoubleClickCommand and OpenJobCommand there; the reversed order would pass
        /// them null commands.
        /// </summary>
        public DepMainPagePresenter(ISplitViewControl<IDepMainPagePresenter> view, IDepMainSummaryPresenter summaryPresenter, IGridPresenter<DepListViewObject> listPresenter, IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator, IEventPublicationService eventPublicationService, IUnityContainer container, ILoggerFacade loggerFacade, IMessageBoxService messageBoxService, IBindingSourceManagerFactory bindingSourceManagerFactory)
        {
            EventAggregator = eventAggregator;
            EventPublicationService = eventPublicationService;
            UnityContainer = container;
            Logger = loggerFacade;
            MessageBoxService = messageBoxService;

            // The presenter owns this controller and disposes it in HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            CreateCommands();

            View = view;
            View.Presenter = this;
            View.ParentModule = "module://dep";
            View.Title = Properties.Resources.DepMainViewCaption;
            View.Text = Properties.Resources.DepNavigationBarCaption;
            SummaryPresenter = summaryPresenter;

            SetupListPresenter(listPresenter);
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);
            // The manager is given the view and raises its update events; the handlers below
            // marshal their work back through the view.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IDepListItem, DepListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            // Grid and summary share one binding source, so both show the same list.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;
        }

        /// <summary>
        /// The flag is set here, before the asynchronous DisplayError runs, so further failures
        /// arriving in between are ignored and only one error view is shown and logged.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
            {
                return;
            }

            m_InError = true;

            ((ISynchronizeInvoke)View).SafeInvokeAsync(x =>DisplayError(ex));
            m_Logger.Error("List update failed", ex);
        }

        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Runs on the view's invoke path after each successful update; it puts the grid back in
        /// the first pane if an error view was showing, and clears the grid's busy state.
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

        private void SetupListPresenter(IGridPresenter<DepListViewObject> listPresenter)
        {
            ListPresenter = listPresenter;
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            ListPresenter.BuildGrid(GridBuilderNames.DepListGridBuilderName);
            // Adds an open-job context-menu item with a sort value of 100.
            ListPresenter.AddContextMenuItem(Properties.Resources.DepMainPagePresenteropenJobContextMenuCaption, Properties.Resources.exportEditJobImage, 100.0f, OpenJobCommand);
        }

        /// <summary>
        /// Replaces the constructor's resource captions with the folder's caption and starts live
        /// binding; until this is called the list is empty.
        /// </summary>
        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            View.Title = navigationFolderNode.Caption;
            View.Text = navigationFolderNode.Caption;
            m_NavigationParameter = navigationFolderNode.Parameters;
            // The lambda is the fetch the manager calls for the initial load and for polls, with
            // isPollingQuery telling GetDepList which kind it is.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                                               (listSource, query, isPollingQuery) => listSource.GetDepList(query, isPollingQuery));
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            // If no factory can be resolved, all three commands stay null.
            if (delegateCommandFactory == null)
            {
                return;
            }

            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<DepListViewObject>>(DoubleClickCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(RetryCommandHandler);
            OpenJobCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenJobCommandHandler);
        }

        /// <summary>
        /// Builds a fresh error view for each failure, showing the exception message and wired to
        /// RetryCommand, and places it in the first pane instead of the grid.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;
            var errorView = UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = Properties.Resources.DepMainPagePresenterFailureActivityName;
            errorView.ErrorCode = ErrorCodes.DepListFetchDataError;
            errorView.ButtonText = Properties.Resources.DepMainPagePresenterRetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            View.SetView1(errorView);
        }

        /// <summary>
        /// Asks the manager to reload; a successful reload then swaps the grid back through
        /// DoOnListUpdatedSuccesfully.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            m_LiveListListManager.Refresh();
        }

        private void DoubleClickCommandHandler(IEnumerable<DepListViewObject> depHeaders)
        {
            // Only a selection of exactly one row opens a job; empty, null or multi-row selections
            // do nothing.
            if (depHeaders == null || depHeaders.Count() != 1)
            {
                return;
            }

            DepHeader head = GetDepEntity(depHeaders.FirstOrDefault());

            OpenJob(head);
        }

        private void OpenJobCommandHandler(IEnumerable<object> depHeaders)
        {
            if (depHeaders == null || depHeaders.Count() != 1)
            {
                return;
            }

            // The context menu passes untyped items, so the row is cast back to DepListViewObject.
            var depHeaderListItem = depHeaders.FirstOrDefault() as DepListViewObject;
            DepHeader head = GetDepEntity(depHeaderListItem);

            OpenJob(head);
        }


        /// <summary>
        /// Publishes only when the header, its declaration and that declaration's job header are
        /// all non-null business objects; the job header is the event payload.
        /// </summary>
        private void OpenJob(DepHeader depHeader)
        {
            if (!depHeader.IsBusinessObjectNull() &&
                !depHeader.Declaration.IsBusinessObjectNull() &&
                !depHeader.Declaration.JobHeader.IsBusinessObjectNull())
            {
                EventPublicationService.PublishEvent("event://job/openJob", depHeader.Declaration.JobHeader);
            }
        }

        private DepHeader GetDepEntity(DepListViewObject depListViewObject)
        {
            // Builds a primary-key list holding the single DepHeaderID and takes the first entity
            // fetched.
            return
                PersistenceController.FetchEntities<DepHeader>(new PrimaryKeyList(new PrimaryKey(typeof(DepHeader), depListViewObject.DepHeaderID)))[0];
        }

        /// <summary>
        /// The summary closes first so it can save its window height while its view is still
        /// available.
        /// </summary>
        public void HostClosed()
        {
            SummaryPresenter.HostClosed();

            ListPresenter.HostClosed();
            // Handlers are detached before disposal so no update reaches this presenter
            // afterwards; nulling the field makes a repeat call skip this block.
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
    }
}
