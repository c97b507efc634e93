/*
 * Runs the inventory search window: a query panel and the results grid share one split view, with
 * a summary panel beside it. A search runs on a background worker that fetches results page by
 * page. Each page is appended to a shared list on the UI thread, and the next request resumes from
 * a key built from the last row. Fetching stops when the service returns an empty page or a stop
 * is requested. After Initialise, the grid and the summary panel bind to one BindingSource, and
 * status bar items show progress and then the record count or an error.
 */
namespace CYRETIX.Sequoia.Client.Erts.QuanebexInventoryFindPage
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Erts.ServiceFacades;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Regions;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Omu.ValueInjecter;

    public class FindQuanebexInventoryPresenter : IFindQuanebexInventoryPresenter, INotifyWindowClosed
    {
        private readonly IQuerySplitViewControl<IQueryHostPresenter> m_QuerySplitView;

        private readonly IUnityContainer m_UnityContainer;

        private QuanebexInventoryCommandsHandler m_CommandsHandler;

        public IQueryHostSplitViewControl<IFindQuanebexInventoryPresenter> View { get; private set; }

        public BindingSource BindingSource { get; private set; }

        public ICommand SearchCommand { get; private set; }

        protected IErtsSummaryPresenter SummaryPresenter { get; private set; }

        protected IStatusBarGridPresenter<ErtsInventoryListViewObject> ListPresenter { get; private set; }

        protected IPersistenceControllerService PersistenceControllerService { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IQuanebexInventoryServiceFacade QuanebexInventoryService { get; private set; }

        protected IQueryHostPresenter QueryPresenter { get; private set; }

        protected ICommand StopCommand { get; set; }

        internal ICommand DoubleClickCommand { get; private set; }

        protected IStaticBarItemPresenter StatusBarRecords { get; set; }

        /// <summary>
        /// Created lazily on the first search and reused afterwards, so its event handlers are
        /// attached only once.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;

        /// <summary>
        /// Replaced at the start of each search. The worker appends pages to it through the UI
        /// thread, and the completion handler reports its count.
        /// </summary>
        private List<ErtsInventoryListViewObject> m_BindingList;

        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }

        protected IBarButtonPresenter StatusBarStopButton { get; set; }

        public FindQuanebexInventoryPresenter(
            IQueryHostSplitViewControl<IFindQuanebexInventoryPresenter> view,
            IErtsSummaryPresenter summaryPresenter,
            IStatusBarGridPresenter<ErtsInventoryListViewObject> listPresenter,
            IPersistenceControllerService persistenceControllerService,
            IEventAggregator eventAggregator,
            IQuanebexInventoryServiceFacade quanebexInventoryService,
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
            QuanebexInventoryService = quanebexInventoryService;
            QueryPresenter = queryPresenter;
            // The commands must exist before the grid, query panel and status bar are set up,
            // because those steps bind DoubleClickCommand, SearchCommand and StopCommand.
            CreateCommands();
            BindingSource = new BindingSource();
            View.Presenter = this;
            View.ParentModule = "module://erts";
            QueryPresenter.HostView.Title = Resources.FindQuanebexInventoryTitle;
            View.Text = Resources.FindQuanebexInventoryTitle;
            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();
            View.SetView1(m_QuerySplitView);
            View.SetView2(SummaryPresenter.View);

            // Paired with the unsubscribe in HostClosed.
            EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
        }

        /// <summary>
        /// Adds a record-count text item, a marquee that starts stopped, and a Stop button bound to
        /// StopCommand.
        /// </summary>
        private void SetupStatusBar()
        {
            StatusBarRecords = ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;

            StatusBarProgress = ListPresenter.AddMarqueeProgressBarToStatusBar();
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.Right;

            StatusBarStopButton = ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = Resources.FindQuanebexInventoryStopCaption;
            StatusBarStopButton.Image = Resources.Stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
            StatusBarStopButton.ControlAlignment = ControlAlignment.Right;
            StatusBarStopButton.BindCommand(StopCommand);
        }

        /// <summary>
        /// When the main window is resized, the query panel and the split view are refreshed.
        /// </summary>
        private void OnSequoiaResized(object obj)
        {
            QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        private void SetupQueryPresenterAndView()
        {
            QueryPresenter.Search = SearchCommand;
            // SearchCommandHandler later reads the query back under the same quanebexInventoryFind
            // name.
            QueryPresenter.SetupPresenter(@"query:\\quanebexInventoryFind");

            m_QuerySplitView.SetView1(QueryPresenter.HostView);
            m_QuerySplitView.SetView2(ListPresenter.View);
        }

        private void SetupGrid()
        {
            ListPresenter.BuildGrid(GridBuilderNames.QuanebexInventorySearchResultsGridBuilderName);
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();
            m_CommandsHandler =
                new QuanebexInventoryCommandsHandler(
                    EventAggregator,
                    delegateCommandFactory,
                    PersistenceControllerService.CreatePersistenceController());
            // Double-clicking a result is passed to the commands handler, which takes a list of
            // result rows.
            DoubleClickCommand =
                delegateCommandFactory.CreateDelegateCommand<List<ErtsInventoryListViewObject>>(
                    m_CommandsHandler.DoubleClickCommandHandler);

            StopCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(
                    StopCommandHandler);

            SearchCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(
                    SearchCommandHandler,
                    CanExecuteSearch);
        }

        /// <summary>
        /// Search is allowed when no worker exists yet or the existing worker is idle.
        /// </summary>
        private bool CanExecuteSearch(object obj)
        {
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        /// <summary>
        /// Only requests cancellation. The worker checks for it between pages, so a page fetch
        /// already under way still completes and its rows are shown.
        /// </summary>
        private void StopCommandHandler(object obj)
        {
            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.CancelAsync();
            }

            StatusBarProgress.Stopped = true;
        }

        private void SearchCommandHandler(object obj)
        {
            // Search stays disabled while the worker runs; the completion handler turns it back
            // on.
            QueryPresenter.ToggleSearchEnabled(false);

            StatusBarProgress.Stopped = false;
            var sequoiaQuery = QueryPresenter.GetSequoiaQuery("quanebexInventoryFind");

            // A fresh list is bound before the worker starts, so results from the previous search
            // leave the grid.
            m_BindingList = new List<ErtsInventoryListViewObject>();
            BindingSource.DataSource = m_BindingList;

            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += GetErtsInventoriesDoWork;
                m_BackgroundWorker.RunWorkerCompleted += GetErtsInventoriesRunWorkerCompleted;
            }

            // If an earlier run is still going, it is asked to cancel.
            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }

            m_BackgroundWorker.RunWorkerAsync(sequoiaQuery);

            // Pumps the message loop until the worker finishes. This keeps the window responsive
            // and lets the worker's Invoke calls, which must run on this UI thread, be processed.
            while (m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs whether the search ends normally, by error or by cancellation. A cancelled run
        /// reports the count of rows already appended.
        /// </summary>
        private void GetErtsInventoriesRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            QueryPresenter?.ToggleSearchEnabled(true);

            StatusBarProgress.Stopped = true;
            // On failure the status bar shows the error message instead of a count.
            if (e.Error != null)
            {
                StatusBarRecords.Caption = e.Error.Message;
                return;
            }

            StatusBarRecords.Caption = string.Format(Resources.FindQuanebexInventoryRecordsReturnedCaption, m_BindingList.Count);
        }

        private void GetErtsInventoriesDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // An argument that is not an ISequoiaQuery ends the work without fetching anything.
            var searchQuery = e.Argument as ISequoiaQuery;

            if (searchQuery == null)
            {
                return;
            }

            // An empty paging key asks for the first page. Later passes send the key built from
            // the previous page's last row.
            var paging = string.Empty;

            // The loop ends on a cancellation request or when the service returns an empty page.
            while (true)
            {
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                var summaries = QuanebexInventoryService.GetQuanebexInventories(searchQuery, paging);
                if (!summaries.Any())
                {
                    break;
                }

                var page = new List<ErtsInventoryListViewObject>();
                foreach (var dr in summaries)
                {
                    var displayRecord = new ErtsInventoryListViewObject();
                    displayRecord.InjectFrom(dr);

                    page.Add(displayRecord);
                }

                ((Control)ListPresenter.View).Invoke(
                    new MethodInvoker(
                        () =>
                            {
                                // Runs on the UI thread through the grid control's Invoke, so the
                                // shared list and binding source are changed only on that thread.
                                // ResetBindings(false) refreshes the rows without signalling a
                                // schema change.
                                m_BindingList.AddRange(page);
                                BindingSource.ResetBindings(false);
                            }));

                var lastRecord = summaries.Last();
                // Joins the last row's prefix, master, house, split, shed code and location. An
                // empty house becomes eight spaces and an empty split two spaces, so those parts
                // keep a fixed width in the key.
                paging = string.Format(
                        "{0}{1}{2}{3}{4}{5}",
                        lastRecord.AirWaybillPrefix,
                        lastRecord.AirWaybillMaster,
                        string.IsNullOrEmpty(lastRecord.AirWaybillHouse)
                            ? "        "
                            : lastRecord.AirWaybillHouse,
                        string.IsNullOrEmpty(lastRecord.AirWaybillSplitReference)
                            ? "  "
                            : lastRecord.AirWaybillSplitReference,
                        lastRecord.ShedCode,
                        lastRecord.ShedLocation);
            }
        }

        /// <summary>
        /// Overrides the titles set in the constructor. It binds both the grid and the summary
        /// panel to the shared BindingSource, so search results show in each.
        /// </summary>
        public void Initialise(string caption, string title)
        {
            QueryPresenter.HostView.Title = caption;
            View.Text = title;

            ListPresenter.DataSource = this.BindingSource;
            SummaryPresenter.DataSource = this.BindingSource;
        }

        /// <summary>
        /// Also drops the commands handler reference. The grid, the summary panel and the split
        /// view are closed after the resize event is unsubscribed.
        /// </summary>
        public void HostClosed()
        {
            EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_CommandsHandler = null;

            ListPresenter.HostClosed();
            SummaryPresenter.HostClosed();

            m_QuerySplitView.HostClosed();
        }
    }
}
