/*
 * Drives a split page for incomplete stock details, with a grid in one pane and a summary in the
 * other, both fed by one live-list binding source. The constructor wires the views, the commands
 * and the list manager's success and failure events, and Initialise then starts the query for a
 * navigation node. When an update fails, the grid pane is replaced by an error view whose Retry
 * refreshes the list, and the next successful update puts the grid back. The Open and Open Job
 * menu items, and double-click, publish events through the event aggregator, but only when exactly
 * one row is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetails;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetailsMainPage
{
    public class IncompleteStockDetailsMainPagePresenter  : IIncompleteStockDetailsMainPagePresenter
    {
        private readonly IErrorView m_ErrorView;
        private readonly ILiveListBindingSourceManager<IStockDetailsIncompleteListItem, IncompleteStockItemViewObject> m_LiveListListManager;
        /// <summary>
        /// Set when a list update fails. It drops repeated failures and tells the next successful
        /// update to restore the grid in the first pane.
        /// </summary>
        private bool m_InError;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        public ISplitViewControl<IIncompleteStockDetailsMainPagePresenter> View { get; private set; }
        public ISequoiaEntityGridPresenter<IncompleteStockItemViewObject> ListPresenter { get; private set; }
        public IIncompleteStockDetailsSummaryPresenter SummaryPresenter { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DoubleClickCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenJobCommand { get; private set; }
        protected IRegion ChildFormsRegion { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }
        public IncompleteStockDetailsMainPagePresenter(ISplitViewControl<IIncompleteStockDetailsMainPagePresenter> view, IIncompleteStockDetailsSummaryPresenter summaryPresenter, IPersistenceControllerService persistenceControllerService, ISequoiaEntityGridPresenter<IncompleteStockItemViewObject> listPresenter, IUnityContainer unityContainer, IRegionManager regionManager, IErrorView errorView, IDelegateCommandFactory delegateCommandFactory, IBindingSourceManagerFactory bindingSourceManagerFactory, ILiveListBindingSourceManagerBehaviour<IStockDetailsIncompleteListItem, IncompleteStockItemViewObject> liveListBindingManagerBehaviour, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator)
        {
            RegionManager = regionManager;
            m_UnityContainer = unityContainer;
           
            m_ErrorView = errorView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            DelegateCommandFactory = delegateCommandFactory;
            // Reads the RegionManager property, so it must come after that property is assigned
            // above.
            ChildFormsRegion = RegionManager.Regions["region://childForms"];

            PersistenceController = persistenceControllerService.CreatePersistenceController();

            // Must run after m_UnityContainer is set, because CreateCommands resolves its factory
            // from it. It must also run before AddContextMenuItemsToList, which hands these
            // command properties to the grid.
            CreateCommands();


            View = view;
            View.Presenter = this;
            View.ParentModule = "module://customsWarehousing";
            View.Title = "Customs Warehousing";
            View.Text = "Customs Warehousing";

            ListPresenter = listPresenter;
            View.Presenter = this;
            SummaryPresenter = summaryPresenter;
            // Pane one holds the grid and is later swapped with the error view. Pane two always
            // holds the summary.
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);
            ListPresenter.BuildGrid("grid://incompleteStockDetailsList");
           m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IStockDetailsIncompleteListItem, IncompleteStockItemViewObject>(View);
            // Both handlers are attached before Initialise starts binding, so the first update is
            // not missed.
            m_LiveListListManager.ListUpdatedSuccesfully+= OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            
           
            // The grid and the summary share one binding source, so they always show the same list
            // data.
            ListPresenter.DataSource =  m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;
            AddContextMenuItemsToList();
        }


        public void Initialise(CYRETIX.Sequoia.Client.Interface.Services.INavigationFolderNode targetNode)
        {
            // The grid stays busy until the first successful update clears the flag in
            // DoOnListUpdatedSuccesfully.
            ListPresenter.IsBusy = true;
            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;
            // The node's parameters become the query. The lambda tells the manager how to fetch
            // the list and passes the polling flag through to the list source.
            m_LiveListListManager.StartBinding(new SequoiaQuery(targetNode.Parameters), (listSource, query, isPollingQuery) => listSource.GetStockDetailsIncompleteList(query, isPollingQuery));
            
        }
   

        private void CreateCommands()
        {
            // Resolves the factory from the container rather than using the injected factory
            // property.
            var delegateCommandFactory = m_UnityContainer.Resolve<CYRETIX.Sequoia.Client.Interface.Services.IDelegateCommandFactory>();
            OpenCommand = delegateCommandFactory.CreateDelegateCommand<IList<object>>(OpenCommandHandler);
            OpenJobCommand = delegateCommandFactory.CreateDelegateCommand<IList<object>>(OpenJobCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<IList<IncompleteStockItemViewObject>>(DoubleClickCommandHandler);
            
        }


        /// <summary>
        /// Control work is handed to the view's thread through ISynchronizeInvoke before any pane
        /// or busy state is touched.
        /// </summary>
        private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            // Restoring the grid and clearing the flag lets a later failure show the error view
            // again.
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
        /// The flag is set here on the raising thread, before marshalling. Failures that arrive
        /// before a success resets it are dropped, so only the first error message is shown.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
            {
                // No need to send more error
                return;
            }
            m_InError = true;
            ((ISynchronizeInvoke)View).SafeInvokeAsync(x => DisplayError(ex));
        }

        private void DisplayError(Exception error)
        {
            m_InError = true;
            m_ErrorView.ActivityName = "Incomplete Stock Details Main Page";
            m_ErrorView.ErrorCode = "780000";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            // Retry refreshes the list. If that refresh fails too, m_InError is still set, so the
            // error view simply stays in place.
            m_ErrorView.RetryCommand = RetryCommand;
            View.SetView1(m_ErrorView);
        }


        private void RetryCommandHandler(object obj)
        {
            m_LiveListListManager.Refresh();
        }

        private void AddContextMenuItemsToList()
        {
            ListPresenter.AddContextMenuItem(Properties.Resources.OpenEventCaption, null, 10, OpenCommand);
            ListPresenter.AddContextMenuItem(Properties.Resources.OpenJobCaption, null, 20, OpenJobCommand);
            // Double-click goes through the same path as the Open menu item.
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
        }


        /// <summary>
        /// Items that are not IncompleteStockItemViewObject are filtered out first. For example,
        /// two selected rows, or none, publish nothing, and one row publishes its StockNumber.
        /// </summary>
        private void OpenCommandHandler(IList<Object> obj)
        {

            var selectedRows = obj.OfType<IncompleteStockItemViewObject>().ToList();

            if (selectedRows.Count != 1)
            {
                return;
            }
            m_EventAggregator.GetEvent<OpenStockHeaderEvent>().Publish(selectedRows[0].StockNumber);


        }

        private void DoubleClickCommandHandler(IList<IncompleteStockItemViewObject> obj)
        {
           // Converts the typed list to IList<object> so that double-click reuses Open's
           // single-row rule.
           OpenCommandHandler(obj.Cast<object>().ToList());
        }


        private void OpenJobCommandHandler(IList<Object> obj)
        {

            // Uses the same single-row rule as OpenCommandHandler.
            var selectedRows = obj.OfType<IncompleteStockItemViewObject>().ToList();

            if (selectedRows.Count != 1)
            {
                return;
            }
            // The row's StockHeaderId becomes a stock record entity, which is turned into the
            // entity identifier that OpenJobEvent carries.
            var stockId = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecord>(selectedRows[0].StockHeaderId);
            var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(stockId);
            m_EventAggregator.GetEvent<Events.OpenJobEvent>().Publish(entityIdentifier);

        }


        public void HostClosed()
        {
            // Only the grid presenter is told that the host closed.
            ListPresenter.HostClosed();
        }
    }

}
