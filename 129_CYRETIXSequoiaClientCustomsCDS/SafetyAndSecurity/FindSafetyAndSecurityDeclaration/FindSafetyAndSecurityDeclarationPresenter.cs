/*
 * Drives a query-and-results screen for finding safety and security declarations, with a query
 * host panel and a status-bar grid placed in a split view. Running the search command fetches
 * results page by page from the CDS declaration service on a background worker. Each page is added
 * to a binding list behind a shared BindingSource, with a grid reset sent back to the UI thread.
 * The completion handler then re-enables searching and reports the record count or the error.
 * Opening or creating a declaration is handed off by publishing events through the event
 * aggregator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.FindSafetyAndSecurityDeclaration
{
    public class FindSafetyAndSecurityDeclarationPresenter : IFindSafetyAndSecurityDeclarationPresenter, INotifyWindowClosed
    {
        /// <summary>
        /// The logger is keyed by the declaring type, which is found through reflection on the
        /// current method.
        /// </summary>
        internal static readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IQuerySplitViewControl<IFindSafetyAndSecurityDeclarationPresenter> m_QuerySplitView;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IQueryHostPresenter m_QueryPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private IBackgroundWorker m_BackgroundWorker;
        private readonly IStatusBarGridPresenter<FindSafetyAndSecurityDeclarationViewObject>
            m_ListPresenter;

        /// <summary>
        /// This list is replaced on every search, and the background worker fills it while the
        /// completion handler reads its Count.
        /// </summary>
        private BindingList<FindSafetyAndSecurityDeclarationViewObject> m_BindingList;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        protected IStaticBarItemPresenter StatusBarRecords { get; set; }
        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
        protected IBarButtonPresenter StatusBarStopButton { get; set; }
        public BindingSource BindingSource { get; private set; }
        public IQuerySplitViewControl<IFindSafetyAndSecurityDeclarationPresenter> View { get; set; }
        public ICommand OpenSafetyAndSecurityDeclarationCommand { get; set; }
        public ICommand NewSafetyAndSecurityDeclarationCommand { get; set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand StopCommand { get; set; }

        /// <summary>
        /// The service client is created on first access and reused afterwards; the first access
        /// usually happens on the worker thread inside the paging loop.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                m_CdsDeclarationServiceClient = m_CdsDeclarationServiceClient ??
                                                m_ServiceClientFactory
                                                    .GetServiceClient<ICdsDeclarationServiceClient>();
                return m_CdsDeclarationServiceClient;
            }
        }

        public FindSafetyAndSecurityDeclarationPresenter(
            IQuerySplitViewControl<IFindSafetyAndSecurityDeclarationPresenter> querySplitView,
            IStatusBarGridPresenter<FindSafetyAndSecurityDeclarationViewObject> listPresenter,
            IQueryHostPresenter queryPresenter,
            IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory,
            IServiceClientFactory serviceClientFactory)
        {
            m_QuerySplitView = querySplitView;
            View = m_QuerySplitView;

            m_ServiceClientFactory = serviceClientFactory;

            m_EventAggregator = eventAggregator;
            m_QueryPresenter = queryPresenter;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ListPresenter = listPresenter;
            View.Presenter = this;
            View.Text = Resources.FindSafetyAndSecurityDeclarationMainViewCaption;
            queryPresenter.HostView.Title = Resources.FindSafetyAndSecurityDeclarationMainViewCaption;
            BindingSource = new BindingSource();

            // CreateCommands must run first, because SetupGrid, SetupQueryPresenterAndView and
            // SetupStatusBar bind the command properties, which would otherwise still be null.
            CreateCommands();
            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();

            // HostClosed removes this subscription, so that each open of the screen is paired with
            // one unsubscribe.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>()
                .Subscribe(OnSequoiaResized);
        }

        public void Initialise()
        {
            m_QueryPresenter.HostView.Title = Resources.FindSafetyAndSecurityDeclarationMainViewCaption;
            View.Text = Resources.FindSafetyAndSecurityDeclarationMainViewCaption;
            // The grid stays bound to this same BindingSource; each search only swaps its
            // DataSource for a fresh list.
            m_ListPresenter.DataSource = BindingSource;
        }

        public void HostClosed()
        {
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>()
                .Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
        }

        /// <summary>
        /// When the main window is resized, the query panel and the split view are redrawn so their
        /// layout follows the new size.
        /// </summary>
        private void OnSequoiaResized(object obj)
        {
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        private void CreateCommands()
        {
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            // CanExecuteSearch keeps search disabled while the worker is busy.
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler,
                CanExecuteSearch);
            // Both the open and new commands are created with the same action string, which is
            // passed to the factory as it stands.
            OpenSafetyAndSecurityDeclarationCommand =
                m_DelegateCommandFactory.CreateDelegateCommand<object>(
                    OpenSafetyAndSecurityDeclarationHandler, "action://safetyandsecurity/declaration/create");

            NewSafetyAndSecurityDeclarationCommand =
                m_DelegateCommandFactory.CreateDelegateCommand<object>(NewSafetyAndSecurityDeclarationHandler,
                    "action://safetyandsecurity/declaration/create");
        }

        private void NewSafetyAndSecurityDeclarationHandler(object obj)
        {
            m_Logger.Debug(x => x.Message("Received request to create new S&S Declaration."));
            // The create payload has an empty ObjectsToCreateFrom list, so no existing objects are
            // passed to the subscriber.
            m_EventAggregator.GetEvent<CreateSafetyAndSecurityDeclarationEvent>()
                .Publish(new CreateSafetyAndSecurityDeclarationEventPayload
                {
                    ObjectsToCreateFrom = new List<object>()
                });
        }

        private void OpenSafetyAndSecurityDeclarationHandler(object arg)
        {
            //receive the collection regardless if this command runs via the context menu or the toolbar
            var arguments = arg as IList<object>;
            // Only the first selected item is opened; any further selected rows are ignored.
            if (arguments?.FirstOrDefault() is FindSafetyAndSecurityDeclarationViewObject)
            {
                m_EventAggregator.GetEvent<OpenSafetyAndSecurityDeclarationEvent>()
                    .Publish(
                        ((FindSafetyAndSecurityDeclarationViewObject)arguments.FirstOrDefault()
                        ).LocalReferenceNumber);
                return;
            }

            // If the first cast fails or its first item is not a view object, the argument is
            // tried as a typed list; a null or empty argument publishes nothing.
            var toolbarArguments = arg as IList<FindSafetyAndSecurityDeclarationViewObject>;

            if (toolbarArguments != null && toolbarArguments.Any())
            {
                m_EventAggregator.GetEvent<OpenSafetyAndSecurityDeclarationEvent>()
                    .Publish(toolbarArguments.First().LocalReferenceNumber);
            }
        }

        private bool CanExecuteSearch(object obj)
        {
            // Search is allowed only before the first search has created a worker, or once that
            // worker has finished.
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        private void SetupGrid()
        {
            // The grid layout comes from a named grid builder, and the context menu and
            // double-click reuse the commands created earlier.
            m_ListPresenter.BuildGrid("grid://findSafetyAndSecurityDeclarationGridBuilder");
            m_ListPresenter.AddContextMenuItem("New Safety And Security Declaration", Resources.Add, 10,
                NewSafetyAndSecurityDeclarationCommand);
            m_ListPresenter.AddContextMenuItem("Open Safety And Security Declaration", Resources.Open, 20,
                OpenSafetyAndSecurityDeclarationCommand);
            m_ListPresenter.DoubleClickCommand = OpenSafetyAndSecurityDeclarationCommand;
        }

        private void SetupQueryPresenterAndView()
        {
            m_QueryPresenter.Search = SearchCommand;
            // The query name here matches the one later passed to GetSequoiaQuery in
            // SearchCommandHandler.
            m_QueryPresenter.SetupPresenter("query:\\\\safetyAndSecurityDeclarationFind");
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        private void SetupStatusBar()
        {
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;
            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            // The marquee starts stopped, and SearchCommandHandler starts it only while a search
            // runs.
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.First;
            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Resources.Stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
            StatusBarStopButton.ControlAlignment = ControlAlignment.First;
            // The Stop button runs StopCommandHandler through the bound command.
            StatusBarStopButton.BindCommand(StopCommand);
        }

        private void SearchCommandHandler(object obj)
        {
            // The search panel is disabled before the search starts, and
            // FindSafetyAndSecurityDeclarationCompleted enables it again.
            m_QueryPresenter.ToggleSearchEnabled(false);
            StatusBarProgress.Stopped = false;
            var query = m_QueryPresenter.GetSequoiaQuery("safetyAndSecurityDeclarationFind");
            // A new list is assigned to BindingSource on every search, so results from the last
            // run are cleared from the grid at once.
            m_BindingList = new BindingList<FindSafetyAndSecurityDeclarationViewObject>();
            BindingSource.DataSource = m_BindingList;
            // The worker is created and its handlers attached only once, on the first search;
            // later searches reuse it, which prevents the handlers from being attached twice.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindSafetyAndSecurityDeclarations;
                m_BackgroundWorker.RunWorkerCompleted += FindSafetyAndSecurityDeclarationCompleted;
            }
            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }
            m_BackgroundWorker.RunWorkerAsync(query);
            // The loop pumps Windows messages until the worker finishes, so the UI keeps
            // repainting, and the Stop button can still be clicked, while this handler waits for
            // the search to end.
            while (m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        private void FindSafetyAndSecurityDeclarationCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completion handler runs whether the search finished, failed or was cancelled.
            m_QueryPresenter?.ToggleSearchEnabled(true);
            StatusBarProgress.Stopped = true;
            if (e.Error != null)
            {
                StatusBarRecords.Caption = $"Search failed: {e.Error.Message}";
                MessageBox.Show(e.Error.Message, Resources.FindSafetyAndSecurityDeclarationMainViewCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A cancelled run has no Error, so this reports however many rows were loaded before
            // the stop. For example, a page of 50 followed by a last page of 30 gives "Total
            // records returned = 80".
            StatusBarRecords.Caption = $"Total records returned = {m_BindingList.Count}";
        }

        private void FindSafetyAndSecurityDeclarations(object sender, DoWorkEventArgs e)
        {
            // The DoWork handler runs on the worker thread; an argument that is not an
            // ISequoiaQuery ends the work with no results.
            var query = e.Argument as ISequoiaQuery;

            if (query == null)
            {
                return;
            }

            // A null token asks the service for the first page, and each later request sends the
            // NextPageToken returned with the page before it.
            Guid? pageToken = null;
            while (true)
            {
                // Cancellation is checked only between pages, so a Stop request takes effect after
                // the service call in progress returns.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                var page = CdsDeclarationServiceClient.GetFindSafetyAndSecurityPage(query, pageToken);
                // An empty page ends the loop even when the service has not marked it as the last
                // page.
                if (!page.Results.Any())
                {
                    break;
                }

                // List-changed events are switched off while a whole page is added, so the grid is
                // not notified once per row; the single reset below refreshes it once per page.
                m_BindingList.RaiseListChangedEvents = false;

                foreach (FindSafetyAndSecurityPageResult result in page.Results)
                {
                    var findDeclaration = new FindSafetyAndSecurityDeclarationViewObject(result);
                    m_BindingList.Add(findDeclaration);
                }
                m_BindingList.RaiseListChangedEvents = true;

                // The reset is sent to the UI thread with BeginInvoke, because the grid control
                // must not be touched from the worker thread.
                m_ListPresenter.View.BeginInvoke((MethodInvoker)(() =>
                    {
                        BindingSource.ResetBindings(false);
                    }));

                // Paging stops on the page marked as the last one; otherwise the next page token
                // is kept for the next request.
                if (page.IsLastPage)
                {
                    break;
                }
                pageToken = page.NextPageToken;
            }
        }

        private void StopCommandHandler(object obj)
        {
            // With no search run yet the worker is null, so this only stops the marquee; otherwise
            // it requests cancellation, which the paging loop picks up before its next page.
            m_BackgroundWorker?.CancelAsync();
            StatusBarProgress.Stopped = true;
        }
    }
}
