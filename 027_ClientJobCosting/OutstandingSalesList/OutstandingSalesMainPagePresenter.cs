/*
 * A presenter drives the outstanding sales page. It places the sales grid in the first pane and
 * the summary in the second, and feeds both from one live-list binding source. Initialise starts
 * that live list with a query built from the navigation node's parameters. An update failure swaps
 * an error view into the first pane once, and the next successful update puts the grid back.
 * Double-click and context-menu commands resolve the selected sale's parent entity through two
 * service calls, then publish an event to open that parent or to create a consolidated invoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Events;
using System.Linq;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.JobService;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingSalesList
{
    public class OutstandingSalesMainPagePresenter : IOutstandingSalesMainPagePresenter, INotifyWindowClosed
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaEntityGridPresenter<OutstandingSalesListViewObject> m_ListPresenter;
        private readonly IErrorView m_ErrorView;
        private readonly ILiveListBindingSourceManager<IOutstandingSalesListItem, OutstandingSalesListViewObject> m_LiveListListManager;
        /// <summary>
        /// The parameter string of the navigation node, used as the text of the list query.
        /// </summary>
        private string m_NavigationParameter;

        /// <summary>
        /// Set on the first update failure and cleared only by a later successful update. While it
        /// is set, further failures are neither displayed nor logged.
        /// </summary>
        private bool m_InError;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IJobServiceClient m_JobServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;

        #region IPresenter Members

        public ISplitViewControl<IOutstandingSalesMainPagePresenter> View { get; private set; }

        #endregion

        public ICommand RetryCommand { get; private set; }
        public ICommand OpenParentCommand { get; private set; }
        public ICommand CreateConsolidatedInvoiceCommand { get; private set; }

        public ICommand DoubleClickCommand { get; private set; }

        /// <summary>
        /// Order matters here. CreateCommands must run before AddContextMenuItemsToList, because
        /// that method hands the command properties to the grid and would otherwise pass nulls.
        /// View must be assigned before GetNewManager is called, because the manager is given the
        /// view.
        /// </summary>
        public OutstandingSalesMainPagePresenter(ISplitViewControl<IOutstandingSalesMainPagePresenter> view,
                                                IOutstandingSalesSummaryPresenter summaryPresenter,
                                                ISequoiaEntityGridPresenter<OutstandingSalesListViewObject> listPresenter,
                                                IDelegateCommandFactory delegateCommandFactory,
                                                IErrorView errorView,
                                                IBindingSourceManagerFactory bindingSourceManagerFactory,
                                                ILiveListBindingSourceManagerBehaviour<IOutstandingSalesListItem, OutstandingSalesListViewObject> liveListBindingManagerBehaviour,
                                                IEventAggregator eventAggregator,
                                                IDomainEntitiesProvider domainEntitiesProvider,
                                                IServiceClientFactory serviceClientFactory,
                                                ISequoiaEntityLookupService lookupService )
        {
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;

            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            m_JobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
            m_LookupService = lookupService;

            CreateCommands(delegateCommandFactory);

            View = view;
            View.Presenter = this;
            View.ParentModule = "module://jobCosting";
            View.Title = Resources.OutstandingSalesMainViewCaption;
            View.Text = Resources.OutstandingSalesNavigationBarCaption;

            // Pane one holds the grid and pane two the summary. DisplayError later replaces pane
            // one with the error view.
            View.SetView1(m_ListPresenter.View);
            View.SetView2(summaryPresenter.View);

            m_ListPresenter.BuildGrid("grid://outstandingSalesGridBuilder");

            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IOutstandingSalesListItem, OutstandingSalesListViewObject>(View);
            // The handlers are attached in the constructor, so they are already in place before
            // Initialise starts binding.
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            // The grid and the summary share the same binding source, so both always reflect the
            // same live list.
            m_ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            summaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            AddContextMenuItemsToList();
        }

        public void Initialise(INavigationFolderNode targetNode)
        {
            // The grid stays busy until the first successful update clears the flag in
            // DoOnListUpdatedSuccesfully.
            m_ListPresenter.IsBusy = true;
            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;
            m_NavigationParameter = targetNode.Parameters;
            // The lambda tells the manager how to fetch data. It passes the query and the polling
            // flag unchanged to GetOutstandingSalesList.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                                               (listSource, query, isPollingQuery) => listSource.GetOutstandingSalesList(query, isPollingQuery));
        }

        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
        }

        private void AddContextMenuItemsToList()
        {
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            m_ListPresenter.AddContextMenuItem(Resources.OpenParentCaption, null, 20, OpenParentCommand);
            m_ListPresenter.AddContextMenuItem(Resources.CreateConsolidatedInvoiceContextMenuCaption, null, 30, CreateConsolidatedInvoiceCommand);
        }

        /// <summary>
        /// The error display is marshalled onto the view's thread through SafeInvokeAsync. The flag
        /// is set before that queued call runs, so a second failure arriving meanwhile returns at
        /// the guard.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError) return;

            m_InError = true;

            ((ISynchronizeInvoke)View).SafeInvokeAsync(x =>
            {
                DisplayError(ex);
            });

            Logger.Error("List update failed", ex);
        }

        /// <summary>
        /// Fills the error view with a fixed activity name and code, the exception's message, and a
        /// Retry button bound to RetryCommand. It then replaces the grid in pane one with the error
        /// view.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;
            m_ErrorView.ActivityName = "Outstanding Sales Main Page";
            m_ErrorView.ErrorCode = "800007";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            m_ErrorView.RetryCommand = RetryCommand;

            View.SetView1(m_ErrorView);
        }

        private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Runs on the view's thread. If an error was showing, it restores the grid and clears
        /// m_InError so a later failure is reported again. It also clears the busy state set by
        /// Initialise.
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
        /// DoubleClickCommand and OpenParentCommand share a handler, so double-clicking a row
        /// behaves the same as the Open Parent menu item.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(RetryCommandHandler);
            OpenParentCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenParentCommandHandler);
            CreateConsolidatedInvoiceCommand = delegateCommandFactory.CreateDelegateCommand<object>(BuildConsolidatedInvoiceCommandHandler);
            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenParentCommandHandler);
        }

        private void BuildConsolidatedInvoiceCommandHandler(object obj)
        {
            // Checking for any selection before indexing means an empty selection does nothing
            // instead of throwing. Only the first selected row is used.
            if (!m_ListPresenter.SelectedRows.Any()) return;
            var selectedOutstandingSale = m_ListPresenter.SelectedRows[0];

            if (selectedOutstandingSale == null) return;

            var saleId = selectedOutstandingSale.SaleID;
            var jobCostingHeaderParentIdentifier = GetJobCostingHeaderParentIdentifier(selectedOutstandingSale);
            // An account is looked up only when the parent is a job. For example, a sale whose
            // parent type is "IShipment" publishes the event with a null account.
            var account = jobCostingHeaderParentIdentifier.EntityType == "IJobHeader" ? GetAccountToUse(jobCostingHeaderParentIdentifier) : null;
            m_EventAggregator.GetEvent<CreateConsolidatedInvoiceEvent>().Publish(account);
        }

        /// <summary>
        /// Refreshing the manager triggers a new update. If it succeeds, DoOnListUpdatedSuccesfully
        /// swaps the grid back in place of the error view.
        /// </summary>
        private void RetryCommandHandler(IEnumerable<object> obj)
        {
            m_LiveListListManager.Refresh();
        }

        private void OpenParentCommandHandler(object obj)
        {
            if (!m_ListPresenter.SelectedRows.Any()) return;
            var selectedOutstandingSale = m_ListPresenter.SelectedRows[0];

            if (selectedOutstandingSale == null) return;

            var saleId = selectedOutstandingSale.SaleID;

            var jobCostingHeaderParentIdentifier = GetJobCostingHeaderParentIdentifier(selectedOutstandingSale);

            // The parent's EntityType string selects which open event to publish. Any type not
            // listed is only logged, and nothing opens.
            switch (jobCostingHeaderParentIdentifier.EntityType)
            {
                case "IJobHeader":
                    m_EventAggregator.GetEvent<Infrastructure.Events.OpenJobByIdEvent>().Publish(jobCostingHeaderParentIdentifier);
                    break;
                case "IShipment":
                    m_EventAggregator.GetEvent<Infrastructure.Events.OpenShipmentByIdEvent>().Publish(jobCostingHeaderParentIdentifier);
                    break;
                case "IConsolidation":
                    m_EventAggregator.GetEvent<Infrastructure.Events.OpenConsolidationByIdEvent>().Publish(jobCostingHeaderParentIdentifier);
                    break;
                case "IQuanebexInventory":
                    m_EventAggregator.GetEvent<Infrastructure.Events.OpenQuanebexInventoryByIdEvent>().Publish(jobCostingHeaderParentIdentifier);
                    break;
                default:
                    Logger.ErrorFormat("Unable to open the editor for {0}.", jobCostingHeaderParentIdentifier.EntityType);
                    break;
            }
        }

        /// <summary>
        /// Resolves the parent in two service round trips. The sale id becomes an ISale identifier,
        /// that yields the associated job costing header identifier, and the header yields its
        /// parent entity identifier.
        /// </summary>
        private IEntityIdentifier GetJobCostingHeaderParentIdentifier(OutstandingSalesListViewObject outstandingSale)
        {
            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISale>(outstandingSale.SaleID);
            var jobCostingHeaderIdentifier = m_JobCostingServiceClient.GetJobCostingHeaderIdentifierAssociatedToSale(entityIdentifier);
            return m_EntityLinkingServiceClient.GetParentAssociatedToJobCostingHeader(jobCostingHeaderIdentifier);
        }

        /// <summary>
        /// Loads the job using the identifier's Id, then asks for the CRM job costing default of
        /// the job's customer account. The default's invoicee is used when present; the
        /// null-conditional also covers a missing default.
        /// </summary>
        private IAccountLookup GetAccountToUse(IEntityIdentifier jobCostingHeaderParentIdentifier)
        {
            IJobHeader job = m_JobServiceClient.GetJob(((IUniqueIdentifier)jobCostingHeaderParentIdentifier).Id, m_DomainEntitiesProvider);

            var accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(job.CustomerAccountId);
            var crmJobCostingDefault = m_JobCostingServiceClient.GetCrmJobCostingDefault(accountIdentifier);
            IAccountLookup result = crmJobCostingDefault?.Invoicee;

            if (result != null)
            {
                return result;
            }

            // Falls back to looking up the customer account itself. For example, a
            // CustomerAccountId of 42 gives the filter "Id = '42'".
            var accountNumberLookupFilter = string.Format("Id = '{0}'", job.CustomerAccountId);
            var invoicee = m_LookupService.GetSingleLookup<IAccountLookup>(accountNumberLookupFilter);
            return invoicee;
        }
    }
}
