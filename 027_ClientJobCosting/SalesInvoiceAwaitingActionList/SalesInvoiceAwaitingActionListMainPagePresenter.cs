/*
 * Drives a split page of sales invoices awaiting action, with a grid in one pane and a summary in
 * the other, both bound to one live-list binding source. Initialise starts the live query from the
 * navigation node's parameters. The manager's success and failure events are marshalled to the UI
 * thread: a failure swaps the grid for an error view, and the next success swaps it back. The open
 * command, reached from the context menu or a double-click, checks the job costing cache lock for
 * rows in two listed statuses before publishing an open event, and warns when another user holds
 * the lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Data.Contracts;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Composite.Events;
using JobCostingResources = CYRETIX.Sequoia.Client.JobCosting.Properties.Resources;

namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceAwaitingActionList
{
    public class SalesInvoiceAwaitingActionListMainPagePresenter : ISalesInvoiceAwaitingActionListMainPagePresenter, INotifyWindowClosed
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityGridPresenter<SalesInvoiceListViewObject> m_ListPresenter;
        private readonly IErrorView m_ErrorView;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUserInfoService m_UserInfoService;
        private readonly ILiveListBindingSourceManager<ISalesInvoiceListItem, SalesInvoiceListViewObject> m_LiveListListManager;
        private string m_NavigationParameter;
        /// <summary>
        /// True while the error view is shown or about to be shown; it suppresses repeat failure
        /// handling until a successful update clears it.
        /// </summary>
        private bool m_InError;
        private IJobCostingServiceClient m_JobCostingServiceClient;
        private IUserServiceClient m_UserServiceClient;

        public ISplitViewControl<ISalesInvoiceAwaitingActionListMainPagePresenter> View { get; }

        public ICommand RetryCommand { get; private set; }

        public ICommand OpenSalesInvoiceCommand { get; private set; }

        /// <summary>
        /// Both service clients are created by the factory on first access and reused afterwards.
        /// They are only reached from the open command's lock check, so a page that never opens a
        /// row in a listed status never creates them.
        /// </summary>
        private IJobCostingServiceClient JobCostingServiceClient
        {
            get { return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>()); }
        }

        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        public SalesInvoiceAwaitingActionListMainPagePresenter(
            ISplitViewControl<ISalesInvoiceAwaitingActionListMainPagePresenter> view,
            ISalesInvoiceAwaitingActionListSummaryPresenter summaryPresenter,
            ISequoiaEntityGridPresenter<SalesInvoiceListViewObject> listPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            IErrorView errorView,
            IBindingSourceManagerFactory bindingSourceManagerFactory,
            ILiveListBindingSourceManagerBehaviour<ISalesInvoiceListItem, SalesInvoiceListViewObject> liveListBindingManagerBehaviour,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory,
            IUserInfoService userInfoService)
        {
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_UserInfoService = userInfoService;

            // The commands must exist before AddContextMenuItemsToList runs at the end, because it
            // hands OpenSalesInvoiceCommand to the grid's context menu and double-click.
            CreateCommands(delegateCommandFactory);

            View = view;
            View.Presenter = this;
            View.ParentModule = "module://jobCosting";
            View.Title = JobCostingResources.SalesInvoicesAwaitingActionGridTitle;
            View.Text = JobCostingResources.SalesInvoicesAwaitingActionGridText;

            // View1 is the pane that is later swapped between the grid and the error view; View2
            // holds the summary.
            View.SetView1(m_ListPresenter.View);
            View.SetView2(summaryPresenter.View);

            m_ListPresenter.BuildGrid("grid://salesInvoiceAwaitingActionListGridBuilder");

            // Handlers are attached here, before Initialise starts binding, so the result of the
            // first load reaches them.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<ISalesInvoiceListItem, SalesInvoiceListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            // The grid and the summary share one BindingSource, so both show the same rows.
            m_ListPresenter.DataSource = m_LiveListListManager.BindingSource;

            summaryPresenter.DataSource = m_LiveListListManager.BindingSource;
            AddContextMenuItemsToList();
        }

        public void Initialise(INavigationFolderNode targetNode)
        {
            // The grid stays busy until the first successful update clears it in
            // DoOnListUpdatedSuccesfully.
            m_ListPresenter.IsBusy = true;
            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;
            m_NavigationParameter = targetNode.Parameters;

            // The lambda tells the manager how to fetch rows: it passes the query and the polling
            // flag to the list source's GetSalesInvoiceList.
            m_LiveListListManager.StartBinding(
                new SequoiaQuery(m_NavigationParameter),
                (listSource, query, isPollingQuery) => listSource.GetSalesInvoiceList(query, isPollingQuery));
        }

        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
        }

        private void AddContextMenuItemsToList()
        {
            m_ListPresenter.AddContextMenuItem(JobCostingResources.OpenSalesInvoiceCaption, JobCostingResources.OpenSalesInvoice, 0f, OpenSalesInvoiceCommand);
            m_ListPresenter.DoubleClickCommand = OpenSalesInvoiceCommand;
        }

        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            // Only the first failure is handled. Later failures, including a failed retry while
            // the error view is up, return here without logging, so the error view keeps the first
            // message.
            if (m_InError)
            {
                return;
            }

            // The flag is set before the asynchronous dispatch, so failures that arrive before the
            // UI thread runs DisplayError are dropped as well.
            m_InError = true;
            View.SafeInvokeAsync(x => { DisplayError(ex); });
            Logger.Error("List update failed", ex);
        }

        /// <summary>
        /// Runs on the UI thread. It replaces the grid in View1 with the error view, whose button
        /// runs RetryCommand.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;
            m_ErrorView.ActivityName = "Sales Invoice Main Page";
            m_ErrorView.ErrorCode = "800008";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            m_ErrorView.RetryCommand = RetryCommand;
            View.SetView1(m_ErrorView);
        }

        private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
        {
            // The view work is marshalled to the control's thread with SafeInvokeAsync, as in the
            // failure path.
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            // After a failure, the grid goes back into View1 and the flag is cleared, so the next
            // failure shows the error view again.
            if (m_InError)
            {
                View.SetView1(m_ListPresenter.View);
                m_InError = false;
            }

            if (m_ListPresenter.IsBusy)
            {
                m_ListPresenter.IsBusy = false;
            }
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // The retry handler ignores its argument; the generic type only fixes the command's
            // parameter type.
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(RetryCommandHandler);
            OpenSalesInvoiceCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenSalesInvoiceCommandHandler);
        }

        private void OpenSalesInvoiceCommandHandler(object args)
        {
            // The command acts on exactly one selected row; with several rows or none selected it
            // does nothing.
            if (m_ListPresenter.SelectedRows.Count > 1)
            {
                return;
            }
            var selectedViewObject = m_ListPresenter.SelectedRows.FirstOrDefault();
            if (selectedViewObject == null)
            {
                return;
            }
            // Rows whose StatusId is one of these two values need a lock check on their job
            // costing header before opening. All other rows open directly with ShouldHandleCache
            // set to true.
            if (new[] 
                    { 
                        Guid.Parse("7119C46E-6CD1-4AF2-B7E8-46DCA23A3B84"), Guid.Parse("37F6101D-E3F7-411A-8C3B-EBD0A60A23FA")
                    }.Contains(selectedViewObject.StatusId))
            {
                var cacheAllocation = JobCostingServiceClient.AllocateJobCostingCacheKey(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(selectedViewObject.JobCostingHeaderId));
                // A locked header opens only for the user who holds the lock, through
                // DoesCallingUserOwnCache; anyone else gets the warning and nothing opens. An
                // unlocked header falls through to the normal open.
                if (cacheAllocation.IsLocked)
                {
                    if (DoesCallingUserOwnCache(cacheAllocation, selectedViewObject))
                    {
                        return;
                    }
                    CachedLockedByUserWarning(cacheAllocation);
                    return;
                }
            }

            m_EventAggregator.GetEvent<OpenSalesInvoiceEvent>().Publish(new OpenSalesInvoiceEventPayload { SalesInvoiceIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(selectedViewObject.SalesInvoiceId), ShouldHandleCache = true });
        }

        private void CachedLockedByUserWarning(IJobCostingCacheAllocation cacheAllocation)
        {
            IUserInformation userInformation = null;
            // If there is no locking user, or no user information comes back, the message names
            // "Unknown user". Otherwise it shows the full name followed by the user name in
            // brackets.
            if (cacheAllocation.LockingUser.HasValue)
            {
                userInformation = UserServiceClient.GetUserInformationById(cacheAllocation.LockingUser.Value);
            }
            var loggedInUserName = userInformation != null ? string.Format("{0} [{1}]", userInformation.FullName, userInformation.UserName) : "Unknown user";

            m_MessageBoxService.Alert(JobCostingResources.RecordLockedCaption, JobCostingResources.RecordLockedMessage
                , string.Format(JobCostingResources.SalesInvoiceAssociatedRecordLockedByUserXExplanation, loggedInUserName));
        }


        /// <summary>
        /// Not a pure check: when the lock belongs to the current user, it publishes the open event
        /// itself with ShouldHandleCache false before returning true. A missing locking user counts
        /// as not owned.
        /// </summary>
        private bool DoesCallingUserOwnCache(IJobCostingCacheAllocation cacheAllocation, SalesInvoiceListViewObject selectedViewObject)
        {
            if (cacheAllocation.LockingUser.HasValue)
            {
                if (cacheAllocation.LockingUser.Value.Equals(m_UserInfoService.UserId))
                {
                    m_EventAggregator.GetEvent<OpenSalesInvoiceEvent>().Publish(new OpenSalesInvoiceEventPayload { SalesInvoiceIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(selectedViewObject.SalesInvoiceId), ShouldHandleCache = false });
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Refresh re-runs the live query. A success restores the grid through
        /// DoOnListUpdatedSuccesfully, while a further failure is swallowed by the m_InError guard.
        /// </summary>
        private void RetryCommandHandler(IEnumerable<object> obj)
        {
            m_LiveListListManager.Refresh();
        }
    }
}
