// Written for the build: the find-removals page presenter that CustomsWarehousingModule registers as
// "presenter://findWarehouseStockRemoval" and no file holds (the module controller resolves it and calls Initialise), after its
// sibling FindWarehouseStockRecordPresenter: the removal query builder above the removals grid and the summary of the current row;
// Search pages through ICustomsWarehousingServiceClient.FindStockRemovals (the key is the last row's reference number, as the
// provider pages by UniqueReference), Stop cancels, and double click opens the removal.
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using Microsoft.Practices.Composite.Events;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage
{
    /// <summary>
    /// Presenter for the find-removals page. The constructor nests the query builder and the
    /// removals grid in one split view, then places that beside the summary. Initialise points the
    /// grid and the summary at one shared BindingSource, so the summary follows the grid's current
    /// row. Searches run on a single reused background worker that pages through the service.
    /// </summary>
    internal class FindStockRemovalsPresenter : IFindStockRemovalsPresenter, Composite.WinForms.Views.INotifyWindowClosed
    {
        private readonly IFindStockRemovalSummaryPresenter m_SummaryPresenter;
        private readonly IStatusBarGridPresenter<FindWarehouseRemovalsViewObject> m_ListPresenter;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IQuerySplitViewControl<IQueryHostPresenter> m_QuerySplitView;
        private readonly IQueryHostPresenter m_QueryPresenter;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Created on the first search and reused afterwards. Its handlers are attached only once,
        /// when it is created.
        /// </summary>
        private CYRETIX.Common.IBackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// A new list is made for each search and filled from the worker thread. The grid only
        /// shows the rows after the completion handler resets the bindings.
        /// </summary>
        private List<FindWarehouseRemovalsViewObject> m_BindingList;
        /// <summary>
        /// Status bar text that shows either the number of removals found or the failure message.
        /// </summary>
        private IStaticBarItemPresenter m_StatusBarRecords;

        public System.Windows.Forms.BindingSource BindingSource { get; private set; }
        public IQueryHostSplitViewControl<IFindStockRemovalsPresenter> View { get; set; }
        public ICommand StopCommand { get; private set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }

        public FindStockRemovalsPresenter(IQueryHostSplitViewControl<IFindStockRemovalsPresenter> view,
                                          IFindStockRemovalSummaryPresenter summaryPresenter,
                                          IStatusBarGridPresenter<FindWarehouseRemovalsViewObject> listPresenter,
                                          IEventAggregator eventAggregator,
                                          IQuerySplitViewControl<IQueryHostPresenter> querySplitView,
                                          IQueryHostPresenter queryPresenter,
                                          IDelegateCommandFactory delegateCommandFactory,
                                          IServiceClientFactory serviceClientFactory,
                                          IDomainEntitiesProvider domainEntitiesProvider)
        {
            View = view;
            m_SummaryPresenter = summaryPresenter;
            m_ListPresenter = listPresenter;
            m_EventAggregator = eventAggregator;
            m_QuerySplitView = querySplitView;
            m_QueryPresenter = queryPresenter;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<List<FindWarehouseRemovalsViewObject>>(DoubleClickCommandHandler);
            StopCommand = delegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            // Search can run only while no search is in progress.
            SearchCommand = delegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);

            BindingSource = new System.Windows.Forms.BindingSource();
            View.Presenter = this;
            ((Composite.WinForms.Regions.INavigable)View).ParentModule = "module://customsWarehousing";

            // The grid is built before the double click command and the status bar items are
            // attached to it. The Stop button lives in the grid's status bar.
            m_ListPresenter.BuildGrid(@"grid://warehouseRemovalsSearchList");
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            m_StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            m_StatusBarRecords.Width = 500;
            m_ListPresenter.AddButtonToStatusBar().BindCommand(StopCommand);

            // The query builder's Search button is wired to SearchCommand before the query
            // definition is loaded.
            m_QueryPresenter.Search = SearchCommand;
            m_QueryPresenter.SetupPresenter(@"query:\\warehouseStockRemovalFind");
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);

            View.SetView1(m_QuerySplitView);
            View.SetView2(m_SummaryPresenter.View);
        }

        /// <summary>
        /// Must run before searching. The grid and the summary only receive the BindingSource here.
        /// </summary>
        public void Initialise(string caption, string title)
        {
            m_QueryPresenter.HostView.Title = caption;
            View.Text = title;
            m_ListPresenter.DataSource = BindingSource;
            m_SummaryPresenter.DataSource = BindingSource;
        }

        private void DoubleClickCommandHandler(List<FindWarehouseRemovalsViewObject> viewObjects)
        {
            // An empty selection is ignored. With several rows selected, only the first one is
            // opened.
            if (!viewObjects.Any()) return;

            var removal = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRemoval>(viewObjects[0].Id);
            m_EventAggregator.GetEvent<OpenStockRemovalEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(removal));
        }

        private bool CanExecuteSearch(object obj)
        {
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        private void StopCommandHandler(object obj)
        {
            // Stop only requests cancellation. The paging loop checks for it between pages, so a
            // page request already in progress still completes.
            if (m_BackgroundWorker != null)
                m_BackgroundWorker.CancelAsync();
        }

        private void SearchCommandHandler(object obj)
        {
            // The query builder's search stays disabled until the completion handler turns it back
            // on.
            m_QueryPresenter.ToggleSearchEnabled(false);

            var query = m_QueryPresenter.GetSequoiaQuery("warehouseStockRemovalFind");

            // Pointing the BindingSource at a fresh list drops the previous search's rows.
            m_BindingList = new List<FindWarehouseRemovalsViewObject>();
            BindingSource.DataSource = m_BindingList;

            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = CYRETIX.Common.BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindStockRemovalsDoWork;
                m_BackgroundWorker.RunWorkerCompleted += FindStockRemovalsRunWorkerCompleted;
            }

            // The query is handed to the worker as its argument. DoWork reads it back from
            // e.Argument.
            m_BackgroundWorker.RunWorkerAsync(query);
        }

        private void FindStockRemovalsRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // ResetBindings is needed because List<T> raises no change notifications while rows
            // are added.
            m_QueryPresenter.ToggleSearchEnabled(true);
            BindingSource.ResetBindings(false);
            // A cancelled search completes without an Error, so it reports the partial count as
            // found. A failure after 50 rows reads "Search failed after 50 removal(s): " followed
            // by the exception message.
            if (e.Error != null)
                m_StatusBarRecords.Caption = string.Format("Search failed after {0} removal(s): {1}", m_BindingList.Count, e.Error.Message);
            else
                m_StatusBarRecords.Caption = string.Format("{0} removal(s) found", m_BindingList.Count);
        }

        private void FindStockRemovalsDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Any argument that is not a query ends the work at once and leaves the list empty.
            var query = e.Argument as ISequoiaQuery;
            if (query == null) return;

            var serviceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            // The first page is requested with key 0.
            int key = 0;

            // Pages are fetched until cancellation is requested, a page comes back empty, or the
            // key stops increasing.
            while (!m_BackgroundWorker.CancellationPending)
            {
                var returnedRecords = serviceClient.FindStockRemovals(query, key);
                if (!returnedRecords.Any()) break;

                foreach (var removal in returnedRecords)
                {
                    var viewObject = new FindWarehouseRemovalsViewObject();
                    viewObject.InjectFrom(removal);
                    m_BindingList.Add(viewObject);
                }

                int nextKey;
                // The next key is made from the digits of the last row's reference. For example,
                // "SR00125" gives 125. The loop stops if there are no digits, if the number does
                // not fit in an int, or if it is not above the current key, so the same page is
                // never requested twice.
                if (!int.TryParse(new string(returnedRecords.Last().StockRemovalReference.Where(char.IsDigit).ToArray()), out nextKey) || nextKey <= key) break;
                key = nextKey;
            }

            // Setting e.Cancel marks the run as cancelled when Stop was requested.
            e.Cancel = m_BackgroundWorker.CancellationPending;
        }

        /// <summary>
        /// Closing is forwarded to the grid, the summary and the query split view.
        /// </summary>
        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
            m_SummaryPresenter.HostClosed();
            m_QuerySplitView.HostClosed();
        }
    }
}
