/*
 * Shows supplier purchase invoices in a split view, with a grid in the first pane and a summary in
 * the second, both fed by one live list binding source. The constructor builds the grid, creates
 * the commands and the binding manager, and hooks up its events. Initialise then starts binding
 * with a query built from the navigation node's parameters. Update results are marshalled onto the
 * view's thread: a failure swaps the grid pane for an error view with a Retry button, and the next
 * success swaps it back. The m_InError flag is shared between these handlers.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceList
{
    using System.ComponentModel;
    using System.Linq;
    using Common.Domain.Entities.Query;
    using Infrastructure.Services;
    using Infrastructure.SequoiaEntityGridBuilder;
    using Interface.Services;
    using DataModel;
    using Data.Contracts.ServiceContracts;
    using Data.Contracts.Domain.ListItems;
    using Events;
    using Common.Query;

    using Common.Domain.Factories;
    using Properties;
    using Server.Client.JobCostingService;
    using Server.Client;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
    using Interface;
    using Controls.WinForms;
    using Composite.WinForms.Events;
    using CYRETIX.Common.Logging;
    using System.Reflection;
    using CYRETIX.Common.Winforms;
    using Composite.WinForms.Views;

    public class PurchaseInvoiceMainPagePresenter : IPurchaseInvoiceMainPagePresenter, INotifyWindowClosed
    {
        readonly ISequoiaEntityGridPresenter<SupplierPurchaseInvoiceListViewObject> m_ListPresenter;
        readonly IErrorView m_ErrorView;
        readonly Microsoft.Practices.Composite.Events.IEventAggregator m_EventAggregator;
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        readonly IServiceClientFactory m_ServiceClientFactory;
        readonly IMessageBoxService m_MessageBoxService;

        readonly ILiveListBindingSourceManager<IPurchaseInvoiceListItem, SupplierPurchaseInvoiceListViewObject> m_LiveListListManager;

        /// <summary>
        /// True from the first failed update until a later successful update puts the grid back, so
        /// repeated failures are shown and logged only once.
        /// </summary>
        bool m_InError;
        /// <summary>
        /// Created on first use through the JobCostingServiceClient property; read the property
        /// rather than this field.
        /// </summary>
        IJobCostingServiceClient m_JobCostingServiceClient;
        /// <summary>
        /// Raw parameter string from the navigation node; Initialise builds the list query from it.
        /// </summary>
        string m_NavigationParameter;

        public ISplitViewControl<IPurchaseInvoiceMainPagePresenter> View { get; private set; }
        public ICommand OpenCommand { get; set; }
        public ICommand NewCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand RetryCommand { get; set; }

        static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private IJobCostingServiceClient JobCostingServiceClient
        {
            // The client is fetched from the factory on the first delete attempt and reused after
            // that.
            get { return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>()); }
        }

        public PurchaseInvoiceMainPagePresenter(ISplitViewControl<IPurchaseInvoiceMainPagePresenter> view, IPurchaseInvoiceSummaryPresenter summaryPresenter, ISequoiaEntityGridPresenter<SupplierPurchaseInvoiceListViewObject> listPresenter, IDelegateCommandFactory delegateCommandFactory, IErrorView errorView, IBindingSourceManagerFactory bindingSourceManagerFactory, Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator, ILiveListBindingSourceManagerBehaviour<IPurchaseInvoiceListItem, SupplierPurchaseInvoiceListViewObject> liveListBindingManagerBehaviour, IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, IMessageBoxService messageBoxService)
        {
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;

            // Must run before AddContextMenuItemsToList below, which passes these command
            // properties to the list presenter; before this call they are still null.
            CreateCommands(delegateCommandFactory);

            View = view;
            View.Presenter = this;
            View.ParentModule = "module://jobCosting";
            View.Title = Resources.PurchaseInvoiceMainViewCaption;
            View.Text = Resources.PurchaseInvoiceNavigationBarCaption;
            // Pane 1 holds the grid, and the error view is later swapped into this same pane.
            View.SetView1(m_ListPresenter.View);
            View.SetView2(summaryPresenter.View);

            m_ListPresenter.BuildGrid("grid://supplierPurchaseInvoiceGridBuilder");

            // The manager's events are subscribed here, before Initialise starts binding, so the
            // first update result is not missed.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IPurchaseInvoiceListItem, SupplierPurchaseInvoiceListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

            // The grid and the summary are given the same BindingSource instance.
            m_ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            summaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            AddContextMenuItemsToList();
        }

        /// <summary>
        /// Call this after construction to start loading; the titles set here replace the resource
        /// captions set in the constructor.
        /// </summary>
        public void Initialise(INavigationFolderNode targetNode)
        {
            // The grid stays busy until DoOnListUpdatedSuccesfully handles the first successful
            // update.
            m_ListPresenter.IsBusy = true;
            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;

            m_NavigationParameter = targetNode.Parameters;

            // The lambda tells the manager how to load data: it passes the query and the polling
            // flag straight to GetPurchaseInvoiceList.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                (listSource, query, isPollingQuery) => listSource.GetPurchaseInvoiceList(query, isPollingQuery));
        }

        /// <summary>
        /// Order values 10, 20 and 30 put New, Open and Delete in that order, and a double-click
        /// runs the same command as Open.
        /// </summary>
        private void AddContextMenuItemsToList()
        {
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuNewPurchaseInvoiceCaption, null, 10, NewCommand);
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuOpenPurchaseInvoiceCaption, null, 20, OpenCommand);
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuDeletePurchaseInvoiceCaption, null, 30, DeleteCommand);
            m_ListPresenter.DoubleClickCommand = OpenCommand;
        }

        /// <summary>
        /// The flag is set before the async marshal, so a second failure that arrives before
        /// DisplayError runs is ignored and not logged again.
        /// </summary>
        private void OnListListUpdateFailed(object sender, System.Exception ex)
        {
            if (m_InError)
            {
                return;
            }
            m_InError = true;
            ((ISynchronizeInvoke)View).SafeInvokeAsync(x => DisplayError(ex));
            Logger.Error("List update failed", ex);
        }

        /// <summary>
        /// Runs on the view's thread. Only a later successful update restores the grid; pressing
        /// Retry alone does not.
        /// </summary>
        private void DisplayError(System.Exception error)
        {
            m_InError = true;

            m_ErrorView.ActivityName = "Purchase Invoices Main Page";
            m_ErrorView.ErrorCode = "800005";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            m_ErrorView.RetryCommand = RetryCommand;
            View.SetView1(m_ErrorView);
        }

        /// <summary>
        /// Update events are marshalled to the view before any view state is touched.
        /// </summary>
        private void OnListListUpdatedSuccesfully(object sender, System.EventArgs args)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Clearing m_InError here means the next failure will be shown and logged again.
        /// </summary>
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            if (m_InError)
            {
                View.SetView1(m_ListPresenter.View);
                m_InError = false;
            }
            if (m_ListPresenter.IsBusy)
                m_ListPresenter.IsBusy = false;
        }

        /// <summary>
        /// Open and New share one action URI and Delete has its own, while Retry is created without
        /// one.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            OpenCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenCommandHandler, "action://jobCosting/maintainSupplierPurchaseInvoice");
            NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler, "action://jobCosting/maintainSupplierPurchaseInvoice");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://jobCosting/deletePurchaseInvoice");
            // Retry is created with an IEnumerable<object> type argument, but its handler accepts
            // a plain object.
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<System.Collections.Generic.IEnumerable<object>>(RetryCommandHandler);
        }

        /// <summary>
        /// Only the first selected row is opened, and nothing happens when no row is selected.
        /// </summary>
        private void OpenCommandHandler(object obj)
        {
            if (m_ListPresenter.SelectedRows.Count == 0)
            {
                return;
            }
            var selectedItem = m_ListPresenter.SelectedRows[0];
            // The identifier comes from the row's PurchaseInvoiceID and travels with
            // OpenPurchaseInvoiceEvent to whatever subscribes to it.
            var entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.JobCosting.IPurchaseInvoice>(selectedItem.PurchaseInvoiceID);
            m_EventAggregator.GetEvent<OpenPurchaseInvoiceEvent>().Publish(entityId);
        }

        private void NewCommandHandler(object obj)
        {
            // Publishes the event with no payload; subscribers create the new invoice.
            m_EventAggregator.GetEvent<CreateNewSupplierPurchaseInvoiceEvent>().Publish(null);
        }

        /// <summary>
        /// The server check runs before the user is asked to confirm, so a blocked delete never
        /// shows the confirmation prompt.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            // Handles both a null and an empty selection; only the first selected row is deleted.
            var selectedItem = selectedRows == null ? null : selectedRows.FirstOrDefault();

            if (selectedItem == null) return;

            var entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.JobCosting.IPurchaseInvoice>(selectedItem.PurchaseInvoiceID);

            // Check if we can actually do the delete
            if (JobCostingServiceClient.CanDeletePurchaseInvoice(entityId).Any())
            {
                // CanDeletePurchaseInvoice returning any item at all blocks the delete, and only
                // the generic explanation from Resources is shown.
                m_MessageBoxService.Alert(Resources.DeletePurchaseInvoiceCaption, Resources.UnableToDeletePurchaseInvoiceMessage,
                                          Resources.UnableToDeletePurchaseInvoiceExplanation);
                return;
            }

            // Only a Cancelled result stops the delete; any other result goes on to the service
            // call.
            if (m_MessageBoxService.PromptDelete("this Purchase Invoice") == PromptDeleteResult.Cancelled)
            {
                return;
            }

            // Try the delete now
            try
            {
                // A successful delete shows no message here.
                JobCostingServiceClient.DeletePurchaseInvoice(entityId);
            }
                // Handle any exceptions that are thrown when we're trying to do the delete
            catch (System.ServiceModel.FaultException<CostAlreadyTransferredFault> error)
            {
                // The fault's validation errors are joined one per line into the alert text.
                // Exceptions of any other type pass through this handler uncaught.
                m_MessageBoxService.Alert(Resources.DeletePurchaseInvoiceCaption, Resources.FailedToDeletePurchaseInvoiceMessage,
                                          string.Join(System.Environment.NewLine, error.Detail.ValidationErrors));
            }
        }

        /// <summary>
        /// Asks the manager to reload; m_InError stays set until the reload reports success.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            m_LiveListListManager.Refresh();
        }

        public void HostClosed()
        {
            // Passes the host's close notification on to the list presenter.
            m_ListPresenter.HostClosed();
        }
    }
}
