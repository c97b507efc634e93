/*
 * Drives a split page listing outstanding accruals. The constructor puts a grid presenter in the
 * first slot and a summary presenter in the second, and both share one live list binding source.
 * Initialise starts the live list from the navigation node's query, and the grid shows as busy
 * until the first successful update. A failed update swaps the first slot for an error view whose
 * Retry refreshes the list, and the next success swaps the grid back. Double-click and the Open
 * Parent menu item both resolve the selected accrual's parent record through two services and
 * publish an event to open it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Common.Logging;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingAccrualsList
{
    public class OutstandingAccrualsMainPagePresenter : IOutstandingAccrualsMainPagePresenter, INotifyWindowClosed
    {
        #region Fields

        /// <summary>
        /// One logger shared by all instances, keyed to this class's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaEntityGridPresenter<OutstandingAccrualsListViewObject> m_ListPresenter;
        private readonly IErrorView m_ErrorView;
        private readonly ILiveListBindingSourceManager<IOutstandingAccrualsListItem, OutstandingAccrualsListViewObject> m_LiveListListManager;
        private string m_NavigationParameter;
        /// <summary>
        /// True while the error view occupies the first slot. It gates repeated failure handling
        /// and tells a later success to restore the grid.
        /// </summary>
        private bool m_InError;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        #endregion
        #region Construction and Finalisation

        public OutstandingAccrualsMainPagePresenter(ISplitViewControl<IOutstandingAccrualsMainPagePresenter> view,
                                                                 IOutstandingAccrualsSummaryPresenter summaryPresenter,
                                                                 ISequoiaEntityGridPresenter<OutstandingAccrualsListViewObject> listPresenter,
                                                                 IDelegateCommandFactory delegateCommandFactory,
                                                                 IErrorView errorView,
                                                                 IBindingSourceManagerFactory bindingSourceManagerFactory,
                                                                 IEventAggregator eventAggregator,
                                                                 IDomainEntitiesProvider domainEntitiesProvider,
                                                                 ILiveListBindingSourceManagerBehaviour<IOutstandingAccrualsListItem, OutstandingAccrualsListViewObject> liveListBindingManagerBehaviour,
                                                                 IServiceClientFactory serviceClientFactory)
        {
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            m_EventAggregator = eventAggregator;

            // Commands must exist before AddContextMenuItemsToList hands them to the grid, or the
            // grid would receive nulls.
            CreateCommands(delegateCommandFactory);

            // View is assigned before the binding source manager is created, because GetNewManager
            // receives this.View.
            View = view;
            View.Presenter = this;
            View.ParentModule = "module://jobCosting";
            View.Title = Resources.OutstandingAccrualsMainViewCaption;
            View.Text = Resources.OutstandingAccrualsNavigationBarCaption;
            View.SetView1(m_ListPresenter.View);
            View.SetView2(summaryPresenter.View);

            m_ListPresenter.BuildGrid("grid://outstandingAccrualsGridBuilder");

            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IOutstandingAccrualsListItem, OutstandingAccrualsListViewObject>(this.View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            // The grid and the summary get the same BindingSource object, so both reflect the same
            // list.
            m_ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            summaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            AddContextMenuItemsToList();
        }

        public void Initialise(INavigationFolderNode targetNode)
        {
            // Busy stays on until DoOnListUpdatedSuccesfully clears it after the first good
            // update.
            m_ListPresenter.IsBusy = true;
            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;
            m_NavigationParameter = targetNode.Parameters;

            // The node's parameter string becomes the query. The delegate tells the manager which
            // list call to make and passes through whether the fetch is a polling one.
            m_LiveListListManager.StartBinding(
                new SequoiaQuery(m_NavigationParameter),
                (listSource, query, isPollingQuery) => listSource.GetOutstandingAccrualsList(query, isPollingQuery));
        }



        /// <summary>
        /// Forwards the host close notice to the grid presenter.
        /// </summary>
        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
        }
        #endregion

        #region Methods
        private void AddContextMenuItemsToList()
        {
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            // Double-click and this menu item run the same handler, so both open the selected
            // accrual's parent.
            m_ListPresenter.AddContextMenuItem(Resources.OpenParentCaption, null, 20, OpenParentCommand);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<System.Collections.Generic.IEnumerable<object>>(RetryCommandHandler);
            OpenParentCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenParentCommandHandler);
            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenParentCommandHandler);
        }

        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            
            // While the error view is already showing, further failures return here without being
            // shown or logged. A run of failed refreshes therefore produces one error screen and
            // one log entry.
            if (m_InError)
            {
                return;
            }

            // The flag is set before the view update is handed to SafeInvokeAsync, so a second
            // failure arriving before DisplayError runs is still filtered out.
            m_InError = true;

            View.SafeInvokeAsync(x=>DisplayError(ex));

            Logger.Error("List update failed", ex);
        }

        /// <summary>
        /// Fills the shared error view with a fixed activity name and error code, the exception's
        /// message, and a Retry button wired to RetryCommand. It then puts the error view in the
        /// first slot in place of the grid.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;

            m_ErrorView.ActivityName = "Outstanding Accruals Main Page";
            m_ErrorView.ErrorCode = "800006";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            m_ErrorView.RetryCommand = RetryCommand;
            View.SetView1(m_ErrorView);
        }

        private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
        {
            // As with failures, the view work is handed to SafeInvokeAsync instead of running in
            // the manager's callback.
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            // A success after a failure puts the grid back in the first slot and clears the flag,
            // so the next failure is shown again.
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

        private void RetryCommandHandler(System.Collections.Generic.IEnumerable<object> obj)
        {
            // Retry only asks the manager to refresh. The error view stays until that refresh
            // reports success.
            m_LiveListListManager.Refresh();
        }

        private void OpenParentCommandHandler(object obj)
        {
            // An empty selection does nothing; when several rows are selected, only the first is
            // used.
            if (m_ListPresenter.SelectedRows.Any() == false)
                return;
            var selectedRow = m_ListPresenter.SelectedRows[0];

            if (selectedRow == null)
                return;

            var accrualId = selectedRow.AccrualID;
            // The accrual ID becomes an entity identifier. The job costing service maps it to its
            // job costing header, and the entity linking service returns the record that header
            // belongs to.
            var accrualIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(selectedRow.AccrualID);
            var jobCostingHeaderIdentifier = m_JobCostingServiceClient.GetJobCostingHeaderIdentifierAssociatedAccrual(accrualIdentifier);
            var parentAssociatedToJobCostingHeader = m_EntityLinkingServiceClient.GetParentAssociatedToJobCostingHeader(jobCostingHeaderIdentifier);

            
            // The parent's EntityType string picks the open event; for example, a parent of type
            // IShipment publishes OpenShipmentByIdEvent with the parent as payload. Any other type
            // is only logged, so nothing opens.
            switch (parentAssociatedToJobCostingHeader.EntityType)
            {
                case "IJobHeader":
                    m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(parentAssociatedToJobCostingHeader);
                    break;
                case "IShipment":
                    m_EventAggregator.GetEvent<OpenShipmentByIdEvent>().Publish(parentAssociatedToJobCostingHeader);
                    break;
                case "IConsolidation":
                    m_EventAggregator.GetEvent<OpenConsolidationByIdEvent>().Publish(parentAssociatedToJobCostingHeader);
                    break;
                case "IQuanebexInventory":
                    m_EventAggregator.GetEvent<OpenQuanebexInventoryByIdEvent>().Publish(parentAssociatedToJobCostingHeader);
                    break;
                default:
                    Logger.ErrorFormat("Unable to open the editor for {0}.", parentAssociatedToJobCostingHeader.EntityType);
                    break;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set once in the constructor. The grid, summary or error view are placed in its two
        /// slots.
        /// </summary>
        public ISplitViewControl<IOutstandingAccrualsMainPagePresenter> View { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public ICommand OpenParentCommand { get; private set; }

        public ICommand DoubleClickCommand { get; private set; }

        #endregion
    }
}
