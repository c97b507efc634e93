/*
 * Shows transfer batches in a split view, with a grid in one pane and a summary in the other, both
 * bound to one live binding source. The constructor wires the view, grid, commands and context
 * menu, and Initialise then starts the live query from the navigation node's parameters. List
 * update results from the binding manager are marshalled onto the view with SafeInvokeAsync. A
 * failure swaps the grid for an error view whose Retry refreshes the list, and the next successful
 * update puts the grid back. Grid commands open, create, reprocess or reverse batches through the
 * job costing service client, the region manager and the event aggregator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.JobCosting.TransferBatch;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatchList
{
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    using CYRETIX.Common.Winforms;

    public class TransferBatchMainPagePresenter : ITransferBatchMainPagePresenter, INotifyWindowClosed
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityGridPresenter<AccountsDataTransferBatchListViewObject> m_ListPresenter;
        /// <summary>
        /// Owns the binding source shared by the grid and the summary pane, and raises the success
        /// and failure events that drive the error view swap.
        /// </summary>
        private readonly ILiveListBindingSourceManager<ITransferBatchListItem, AccountsDataTransferBatchListViewObject> m_LiveListListManager;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Query text taken from the navigation node in Initialise and used to build the live list
        /// query.
        /// </summary>
        private string m_NavigationParameter;
        private readonly IErrorView m_ErrorView;
        /// <summary>
        /// True from the first failed update until a successful one restores the grid; while set,
        /// further failures are neither shown nor logged.
        /// </summary>
        private bool m_InError;
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IRegionManager m_RegionManager;
        private readonly IUnityContainer m_UnityContainer;

        public ISplitViewControl<ITransferBatchMainPagePresenter> View { get; }
        /// <summary>
        /// Set once by CreateCommands; they stay null until it runs.
        /// </summary>
        public ICommand OpenCommand { get; private set; }
        public ICommand CreateBatchCommand { get; private set; }
        public ICommand ReverseBatchCommand { get; private set; }
        public ICommand ReProcessBatchCommand { get; private set; }
        public ICommand RetryCommand { get; set; }

        public TransferBatchMainPagePresenter(
            ISplitViewControl<ITransferBatchMainPagePresenter> view,
            ISequoiaEntityGridPresenter<AccountsDataTransferBatchListViewObject> listPresenter,
            ITransferBatchSummaryPresenter summaryPresenter,
            IServiceClientFactory serviceClientFactory,
            IDelegateCommandFactory delegateCommandFactory,
            IEventAggregator eventAggregator,
            ILiveListBindingSourceManagerBehaviour<ITransferBatchListItem,
            AccountsDataTransferBatchListViewObject> liveListBindingManagerBehaviour,
            IBindingSourceManagerFactory bindingSourceManagerFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IMessageBoxService messageBoxService,
            IErrorView errorView,
            IValidationDialogService validationDialogService,
            ISequoiaEntityLookupService lookupService,
            IRegionManager regionManager,
            IUnityContainer unityContainer)
        {
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_ValidationDialogService = validationDialogService;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_RegionManager = regionManager;
            m_UnityContainer = unityContainer;

            m_DomainEntitiesProvider = domainEntitiesProvider;

            // Must run before AddContextMenuItemsToList, which hands these command instances to
            // the grid and to the double-click handler.
            CreateCommands(delegateCommandFactory);

            View = view;
            View.Presenter = this;
            View.ParentModule = "module://jobCosting";
            View.Title = Resources.TransferbatchListTitle;
            View.Text = Resources.TransferBatchListText;
            // The first pane holds the grid; DisplayError later puts the error view in this slot,
            // and a successful update puts the grid back.
            View.SetView1(m_ListPresenter.View);
            View.SetView2(summaryPresenter.View);
            m_ListPresenter.BuildGrid("grid://accountsDataTransferBatchListGridBuilder");

            // The manager is created against this view, and its BindingSource becomes the data
            // source of both panes below, so they show the same live list.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<ITransferBatchListItem, AccountsDataTransferBatchListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            m_ListPresenter.DataSource = m_LiveListListManager.BindingSource;

            summaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            AddContextMenuItemsToList();
        }

        /// <summary>
        /// Runs for each failed update; the flag is set before the asynchronous display is queued,
        /// so failures arriving before DisplayError runs are dropped as well.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
            {
                return;
            }

            m_InError = true;

            View.SafeInvokeAsync(x => DisplayError(ex));
            Logger.Error("List update failed", ex);
        }

        /// <summary>
        /// Fills the error view with a fixed activity name, code and button text plus the exception
        /// message, and binds its button to RetryCommand so Retry refreshes the list.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;
            m_ErrorView.ActivityName = "Transfer Batch Main Page";
            m_ErrorView.ErrorCode = "800013";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            m_ErrorView.RetryCommand = RetryCommand;

            View.SetView1(m_ErrorView);
        }

        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Restores the grid only if an error view was showing, then clears the busy state that
        /// Initialise set while the first load was pending.
        /// </summary>
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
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

        /// <summary>
        /// The numbers 10 to 40 are passed as each item's order value, placing Open first and
        /// Reverse last; double-clicking a row runs the same command as Open.
        /// </summary>
        private void AddContextMenuItemsToList()
        {
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuOpenTransferbatchCaption, null, 10, OpenCommand);
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuCreateBatchTransferbatchCaption, null, 20, CreateBatchCommand);
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuReProcessBatchTransferbatchCaption, null, 30, ReProcessBatchCommand);
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuReverseBatchTransferbatchCaption, null, 40, ReverseBatchCommand);
            m_ListPresenter.DoubleClickCommand = OpenCommand;
        }

        /// <summary>
        /// The four batch commands share one action key; RetryCommand is created without one.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            OpenCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenCommandHandler, "action://jobCosting/transferToAccountingSystem");
            CreateBatchCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateBatchCommandHandler, "action://jobCosting/transferToAccountingSystem");
            ReProcessBatchCommand = delegateCommandFactory.CreateDelegateCommand<object>(ReProcessBatchCommandHandler, "action://jobCosting/transferToAccountingSystem");
            ReverseBatchCommand = delegateCommandFactory.CreateDelegateCommand<object>(ReverseBatchCommandHandler, "action://jobCosting/transferToAccountingSystem");
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(RetryCommandHandler);
        }

        /// <summary>
        /// Acts on the first selected row only and does nothing when no row is selected.
        /// </summary>
        private void OpenCommandHandler(object obj)
        {
            if (m_ListPresenter.SelectedRows.Count == 0)
            {
                return;
            }

            var selected = m_ListPresenter.SelectedRows[0];

            var transferBatchID = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.JobCosting.ITransferBatch>(selected.TransferBatchID);

            // The view name is the editor prefix followed by the batch id, so each batch maps to
            // one named view in the child forms region.
            var name = string.Format("{0}{1}", "view://transferToAccountingSystemEditor", transferBatchID.Id);

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(name) as ITransferBatchView;

            // When no view with that name exists, a new presenter is resolved from the container,
            // loads the batch and is added under the name. When the view already exists, it is
            // only activated.
            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<ITransferBatchPresenter>();
                presenter.OpenBatch(transferBatchID);
                region.Add(presenter.View, name);
                view = presenter.View;
            }

            if (view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// Publishes the command parameter unchanged; no selection or list state is read here.
        /// </summary>
        private void CreateBatchCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CreateTransferBatchEvent>().Publish(obj);
        }

        /// <summary>
        /// Unlike Open and ReProcess, which take the first row of any non-empty selection, reversal
        /// requires exactly one selected row.
        /// </summary>
        private void ReverseBatchCommandHandler(object obj)
        {
            if (m_ListPresenter.SelectedRows.Count != 1)
            {
                return;
            }

            var selected = m_ListPresenter.SelectedRows[0];

            var transferBatchID = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.JobCosting.ITransferBatch>(selected.TransferBatchID);

            // The batch is re-read from the service so the status check below uses the server's
            // current value rather than the grid row.
            var transferbatch = m_JobCostingServiceClient.GetTransferBatch(transferBatchID);

            // A null status makes the left side null, which never equals the fixed id, so such
            // batches go on to the prompt.
            if (transferbatch.TransferBatchStatus?.Id == new Guid("289FAEF0-B08C-4E34-8832-EDD8D93AAB50"))
            {
                m_MessageBoxService.Alert(
                    Resources.ReverseTransferBatchCaption,
                    Resources.ReverseTransferBatchAlreadyReversedMessage,
                    Resources.ReverseTransferBatchAlreadyReversedExplanation);

                return;
            }

            // Only a result equal to Cancel stops here; any other returned value goes on to the
            // reversal. ConfirmReProcessBatch, by contrast, requires OK.
            if (m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                MainIcon = DialogIcon.Warning,
                WindowTitle = Resources.ReverseTransferBatchCaption,
                MainInstruction = Resources.ReverseTransferQuestion,
                MessageText = Resources.ReverseTransferText,
                Buttons = new []
                {
                      new CustomDialogButton((int)CustomDialogResult.OK, Resources.ReverseTransferButtonCaption)
                    , new CustomDialogButton((int)CustomDialogResult.Cancel, Resources.CancelButtonCaption)
                }
            }) == (int)CustomDialogResult.Cancel)
            {
                return;
            }

            try
            {
                m_JobCostingServiceClient.ReverseTransferBatch(transferBatchID);
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.TransferBatchValidationFault> fe)
            {
                m_ValidationDialogService.CheckAndNotify(fe.Detail.ValidationErrors.Select(x => new FailedValidationResult{ErrorMessage = x, ErrorType = FailedValidationType.Error}).ToList());
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("an error occurred when attempting to reverse the TransferBatch").Exception(ex));
                m_MessageBoxService.Alert(
                    Resources.ReverseTransferBatchCaption,
                    Resources.ReverseTransferMessage,
                    Resources.ReverseTransferExplanation,
                    DialogIcon.Error);
            }
        }

        /// <summary>
        /// Re-sends an existing batch: it reads the batch and what it transferred, asks for
        /// confirmation, then calls the transfer service with the same batch and the collected ids.
        /// </summary>
        private void ReProcessBatchCommandHandler(object obj)
        {
            if (m_ListPresenter.SelectedRows.Count == 0)
            {
                return;
            }

            var selected = m_ListPresenter.SelectedRows[0];

            var transferBatchID = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.JobCosting.ITransferBatch>(selected.TransferBatchID);

            CYRETIX.Sequoia.Common.Domain.Entities.JobCosting.ITransferBatch transferBatch = m_JobCostingServiceClient.GetTransferBatch(transferBatchID);

            // Same fixed status id check as in reversal; a matching batch is refused with an alert
            // before any further service calls.
            if (transferBatch.TransferBatchStatus?.Id == Guid.Parse("289FAEF0-B08C-4E34-8832-EDD8D93AAB50"))
            {
                AlertUnableToTransferPrompt();
                return;
            }

            // Yields one sale id per charge line, so a sale referenced by several lines appears
            // that many times; for example, two sales with 2 and 1 lines give 3 ids.
            IList<Guid> salesIDs = m_JobCostingServiceClient.GetSalesTransferred(transferBatchID)
                .SelectMany(x => x.ChargeLines, (x, y) => y.Sale.Id)
                .ToList();

            // Collects one id per purchase invoice accrual and drops null and empty ids; for
            // example, accrual ids A, null and Guid.Empty give the list [A].
            List<Guid> actualCostIDs = m_JobCostingServiceClient.GetActualCostsTransferred(transferBatchID)
                .SelectMany(x => x.PurchaseInvoiceAccruals, (x, y) => y.ActualCostId)
                .Where(e => e.HasValue && e.Value != Guid.Empty)
                .Where(x => x.HasValue)
                .Select(x => x.Value)
                .ToList();

            // The confirmation comes after the service reads, so those reads still happen when the
            // user declines.
            if (!ConfirmReProcessBatch())
            {
                return;
            }

            try
            {
                m_JobCostingServiceClient.TransferSalesToAccountingSystem(
                    transferBatch,
                    salesIDs,
                    actualCostIDs);
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.TransferBatchValidationFault> fe)
            {
                m_ValidationDialogService.CheckAndNotify(fe.Detail.ValidationErrors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }).ToList());
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("an error occurred when attempting to re process the transfer batch").Exception(ex));
                m_MessageBoxService.Alert(Resources.ReProcessBatchCaption, Resources.RePrcoessTransferMessage, Resources.ReProcessTransferExplanation, DialogIcon.Error);
            }
        }

        private void AlertUnableToTransferPrompt()
        {
            m_MessageBoxService.Alert(
                Resources.ReProcessBatchCaption,
                Resources.RePrcoessTransferMessage,
                Resources.ReProcessBatchAlertMessageExplaination);
        }

        /// <summary>
        /// Returns true only when the dialog result equals OK.
        /// </summary>
        private bool ConfirmReProcessBatch()
        {
            return m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                MainIcon = DialogIcon.Warning,
                WindowTitle = Resources.ReProcessBatchCaption,
                MainInstruction = Resources.ReProcessBatchMainInstruction,
                MessageText = Resources.ReProcessBatchMessageText,
                Buttons = new[]
                {
                      new CustomDialogButton((int)CustomDialogResult.OK, Resources.ReProcessBatchConfirmButton)
                    , new CustomDialogButton((int)CustomDialogResult.Cancel, Resources.ReProcessBatchCancelButton)
                }
            }) == (int)CustomDialogResult.OK;
        }

        /// <summary>
        /// Marks the grid busy until the first successful update clears it, and replaces the title
        /// and text set in the constructor with the node caption.
        /// </summary>
        public void Initialise(INavigationFolderNode targetNode)
        {
            m_ListPresenter.IsBusy = true;

            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;
            m_NavigationParameter = targetNode.Parameters;

            // The manager calls this delegate with the list source and query, passing through its
            // own flag for polling queries.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (listSource, query, isPollingQuery) => listSource.GetTransferBatchList(query, isPollingQuery));
        }

        /// <summary>
        /// The refresh result arrives through the same success and failure handlers, so a
        /// successful retry swaps the grid back in.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            m_LiveListListManager.Refresh();
        }

        /// <summary>
        /// Forwards the close notification to the grid presenter.
        /// </summary>
        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
        }
    }
}
