/*
 * Searches agent inventory summaries with a query from the query panel and shows them in a grid
 * with a summary view beside it, loading the results page by page. The constructor builds the
 * commands first, then the grid, query panel and status bar that are bound to them.
 * SearchCommandHandler resets the shared result list and runs a background worker that asks the
 * service facade for one page at a time, keyed by the last record of the previous page, and passes
 * each page to the UI thread to be appended. The completed handler re-enables searching and shows
 * either a record count or the error. Initialise attaches the shared BindingSource to the grid and
 * summary, and HostClosed drops the resize subscription and closes the child views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.TorroVik.ServiceFacades;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using Application = System.Windows.Forms.Application;
using BindingSource = System.Windows.Forms.BindingSource;
using Control = System.Windows.Forms.Control;
using MethodInvoker = System.Windows.Forms.MethodInvoker;

namespace CYRETIX.Sequoia.Client.TorroVik.CcsukInventoryFindPage
{
    public class FindAgentInventoryPresenter : IFindAgentInventoryPresenter, INotifyWindowClosed
    {
        public IQueryHostSplitViewControl<IFindAgentInventoryPresenter> View { get; private set; }

        /// <summary>
        /// Split view holding the query editor in one pane and the result grid in the other; it
        /// becomes the first pane of the main view.
        /// </summary>
        private readonly IQuerySplitViewControl<IQueryHostPresenter> m_QuerySplitView;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Owns the double-click command's handler and its own persistence controller; released in
        /// HostClosed.
        /// </summary>
        private AgentInventoryCommandsHandler m_CommandsHandler;
        /// <summary>
        /// Null until the first search, then reused, so its DoWork and RunWorkerCompleted handlers
        /// are attached only once.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// Rows behind BindingSource; replaced on each search and only appended to on the UI
        /// thread.
        /// </summary>
        private List<AgentInventoryListViewObject> m_BindingList;

        public BindingSource BindingSource { get; private set; }
        public ICommand SearchCommand { get; private set; }

        protected IAgentSummaryPresenter SummaryPresenter { get; private set; }
        protected IStatusBarGridPresenter<AgentInventoryListViewObject> ListPresenter { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IAgentInventoryServiceFacade AgentInventoryService { get; private set; }
        protected IQueryHostPresenter QueryPresenter { get; private set; }
        protected ICommand StopCommand { get; set; }
        internal ICommand DoubleClickCommand { get; private set; }
        protected IStaticBarItemPresenter StatusBarRecords { get; set; }
        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
        protected IBarButtonPresenter StatusBarStopButton { get; set; }

        public FindAgentInventoryPresenter(
            IQueryHostSplitViewControl<IFindAgentInventoryPresenter> view,
            IAgentSummaryPresenter summaryPresenter,
            IStatusBarGridPresenter<AgentInventoryListViewObject> listPresenter,
            IPersistenceControllerService persistenceControllerService,
            IEventAggregator eventAggregator,
            IAgentInventoryServiceFacade agentInventoryService,
            IQuerySplitViewControl<IQueryHostPresenter> querySplitView, 
            IQueryHostPresenter queryPresenter, 
            IUnityContainer unityContainer)
        {
            m_QuerySplitView = querySplitView;
            m_UnityContainer = unityContainer;

            View = view;
            SummaryPresenter = summaryPresenter;
            ListPresenter = listPresenter;
            PersistenceControllerService = persistenceControllerService;
            EventAggregator = eventAggregator;
            AgentInventoryService = agentInventoryService;
            QueryPresenter = queryPresenter;

            // Commands must exist before SetupGrid, SetupQueryPresenterAndView and SetupStatusBar
            // run, because those hand DoubleClickCommand, SearchCommand and StopCommand to the
            // grid, the query presenter and the stop button.
            CreateCommands();

            //  create our local resources
            BindingSource = new BindingSource();

            //  setup the view
            View.Presenter = this;
            View.ParentModule = "module://torroVik";
            QueryPresenter.HostView.Title = Resources.FindAgentInventoryTitle;
            View.Text = Resources.FindAgentInventoryTitle;

            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();

            //  final setup of the main view
            View.SetView1(m_QuerySplitView);
            // The main view shows the query split view in its first pane and the summary view in
            // its second.
            View.SetView2(SummaryPresenter.View);

            // Paired with the Unsubscribe in HostClosed.
            EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
        }

        private void SetupStatusBar()
        {
            //  add a record count 
            StatusBarRecords = ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;
            
            //  create a progress bar 
            StatusBarProgress = ListPresenter.AddMarqueeProgressBarToStatusBar();
            // The marquee stays stopped except while a search is running.
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.BarLinksCenter;

            //  add a stop button and wire it up
            StatusBarStopButton = ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = Resources.FindAgentInventoryStopCaption;
            StatusBarStopButton.Image = Resources.Stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
            StatusBarStopButton.ControlAlignment = ControlAlignment.BarLinksCenter;

            StatusBarStopButton.BindCommand(StopCommand);
        }

        private void OnSequoiaResized(object obj)
        {
            // A main window resize makes the query presenter and the split view redraw.
            QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        private void SetupQueryPresenterAndView()
        {
            // The query panel's search button runs SearchCommand, so whether it can run follows
            // CanExecuteSearch.
            QueryPresenter.Search = SearchCommand;
            QueryPresenter.SetupPresenter("query:\\\\agentInventoryFind");
            
            m_QuerySplitView.SetView1(QueryPresenter.HostView);
            m_QuerySplitView.SetView2(ListPresenter.View);
        }

        private void SetupGrid()
        {
            ListPresenter.BuildGrid(TorroVik.Constants.GridBuilderNames.AgentInventorySearchResultsGridBuilderName);
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
        }

        private void CreateCommands()
        {
            // The container is used only here, to obtain the command factory.
            var delegateCommandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();

            m_CommandsHandler = new AgentInventoryCommandsHandler(
                EventAggregator,
                delegateCommandFactory,
                PersistenceControllerService.CreatePersistenceController());

            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<List<AgentInventoryListViewObject>>(
                m_CommandsHandler.DoubleClickCommandHandler);

            StopCommand = delegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);

            SearchCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                SearchCommandHandler, CanExecuteSearch);
        }

        private bool CanExecuteSearch(object obj)
        {
            // True before the first search, when there is no worker yet, and whenever the worker
            // is idle.
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        private void StopCommandHandler(object obj)
        {
            // Cancellation is cooperative: DoWork checks CancellationPending only before each page
            // request, so a request already in progress finishes first.
            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.CancelAsync();
            }

            // The marquee stops at once, even if the worker is still finishing its current page.
            StatusBarProgress.Stopped = true;
        }


        private void SearchCommandHandler(object obj)
        {
            // Re-enabled in GetAgentInventoriesRunWorkerCompleted.
            QueryPresenter.ToggleSearchEnabled(false);
            StatusBarProgress.Stopped = false;

            var query = QueryPresenter.GetSequoiaQuery("agentInventoryFind");

            // A fresh list for each search, so earlier results are dropped rather than added to.
            m_BindingList = new List<AgentInventoryListViewObject>();
            BindingSource.DataSource = m_BindingList;

            // Attaching the handlers only when the worker is created keeps each completion from
            // running them more than once.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = CYRETIX.Common.BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += GetAgentInventoriesDoWork;
                m_BackgroundWorker.RunWorkerCompleted += GetAgentInventoriesRunWorkerCompleted;
            }

            // A run still in progress is asked to stop before the new one starts.
            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }

            m_BackgroundWorker.RunWorkerAsync(query);

            // The handler does not return until the worker finishes. Application.DoEvents keeps
            // processing window messages meanwhile, which the Invoke calls in
            // GetAgentInventoriesDoWork need, because each one waits for the UI thread to apply
            // its batch.
            while (m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs once the worker ends, whether it ran out of pages, was cancelled or threw.
        /// </summary>
        private void GetAgentInventoriesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //  if the query presenter was left open, turn the search button back on too
            QueryPresenter?.ToggleSearchEnabled(true);
            // The marquee stops whatever the outcome.
            StatusBarProgress.Stopped = true;

            // An exception from DoWork is shown in place of the count.
            if (e.Error != null)
            {
                StatusBarRecords.Caption = e.Error.Message;
                return;
            }

            // The count covers every page loaded, including those of a run that was stopped early.
            StatusBarRecords.Caption = string.Format(
                Resources.FindAgentInventoryRecordsReturnedCaption,
                m_BindingList.Count);
        }

        /// <summary>
        /// Runs on the worker thread. An argument that is not an ISequoiaQuery ends the work with
        /// no rows.
        /// </summary>
        private void GetAgentInventoriesDoWork(object sender, DoWorkEventArgs e)
        {
            //  async method to populate the binding source

            if (!(e.Argument is ISequoiaQuery query)) return;
            // The empty key asks for the first page.
            string lastRetrievedKey = string.Empty;

            // Loops until a page comes back empty or cancellation is requested.
            while (true)
            {
                //  check for cancellation
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                //  get the records
                var results = AgentInventoryService.GetAgentInventories(query, lastRetrievedKey);

                //  end of data
                if (!results.Any()) return;

                // The batch is built on the worker thread, so the UI thread only appends and
                // refreshes.
                var batch = new List<AgentInventoryListViewObject>();
                foreach (var agentInventory in results)
                {
                    var agentInventoryListViewObject = new AgentInventoryListViewObject();

                    // ValueInjecter copies the matching properties of the summary onto the list
                    // row.
                    agentInventoryListViewObject.InjectFrom(agentInventory);
                    batch.Add(agentInventoryListViewObject);
                }

                //  trigger the UI to update, this synces the UI with the binding list
                ((Control)ListPresenter.View).Invoke(new MethodInvoker(() =>
                {
                    // Runs on the UI thread through Invoke, which blocks the worker until it is
                    // done, so m_BindingList is changed only there. ResetBindings(false) makes
                    // bound controls reread the list, which raises no change events of its own.
                    m_BindingList.AddRange(batch);
                    BindingSource.ResetBindings(false);
                }));

                //  save off the last key retrieved
                var lastRecord = results.Last();
                // The next page key joins prefix, master, house, split reference, shed code and
                // shed location. An empty or null house becomes 8 spaces and an empty split
                // reference becomes 2 spaces, so prefix "123", master "4567", no house, split
                // "A1", shed "X" and location "9" give "1234567" followed by 8 spaces and "A1X9".
                // Non-empty values are used as they are.
                lastRetrievedKey =
                    string.Format("{0}{1}{2}{3}{4}{5}",
                    lastRecord.AirWaybillPrefix,
                    lastRecord.AirWaybillMaster,
                    string.IsNullOrEmpty(lastRecord.AirWaybillHouse) ? new string(' ', 8) : lastRecord.AirWaybillHouse,
                    string.IsNullOrEmpty(lastRecord.AirWaybillSplitReference) ? new string(' ', 2) : lastRecord.AirWaybillSplitReference,
                    lastRecord.ShedCode,
                    lastRecord.ShedLocation);
            }
        }

        /// <summary>
        /// Overrides the titles set in the constructor, then gives the grid and the summary the
        /// same BindingSource so both show the same rows and the same current position.
        /// </summary>
        public void Initialise(string caption, string title)
        {
            //  set up the state for the presenter

            QueryPresenter.HostView.Title = caption;
            View.Text = title;

            //  set up the entity list
            ListPresenter.DataSource = BindingSource;

            //  set up the entity summary view

            SummaryPresenter.DataSource = BindingSource;
        }

        public void HostClosed()
        {
            EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            // The child presenters and the query split view are closed after the handler is
            // released.
            m_CommandsHandler = null;

            ListPresenter.HostClosed();
            SummaryPresenter.HostClosed();
            m_QuerySplitView.HostClosed();
        }
    }
}
