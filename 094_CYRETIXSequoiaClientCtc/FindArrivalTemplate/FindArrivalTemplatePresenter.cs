/*
 * Runs the arrival-template search screen, with a query panel and a result grid with a status bar
 * placed side by side in a split view. The search command takes a query from the query presenter
 * and swaps in a fresh binding list. It then starts a background worker that fetches result pages
 * from the CTC service and hands each page to the grid's UI thread. The grid's context menu and
 * double-click only publish new, open or delete events on the event aggregator, and subscribers do
 * the actual work. The constructor must create the commands before it builds the grid, the query
 * panel and the status bar, because those steps hand the command objects out. HostClosed undoes
 * the resize subscription that the constructor adds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;

namespace CYRETIX.Sequoia.Client.Ctc.FindArrivalTemplate
{
    public class FindArrivalTemplatePresenter : IFindArrivalTemplatePresenter
    {
        internal static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IEventAggregator m_EventAggregator;
        private readonly IQueryHostPresenter m_QueryPresenter;
        private readonly IStatusBarGridPresenter<CtcArrivalTemplateFindViewObject> m_ListPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        /// <summary>
        /// Created on the first search and reused after that, so a null value means that no search
        /// has run yet.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;
        private readonly IQuerySplitViewControl<IFindArrivalTemplatePresenter> m_QuerySplitView;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Replaced on every search, and the worker's UI callback and the completion handler both
        /// read it, so they always refer to the current search's rows.
        /// </summary>
        private BindingList<CtcArrivalTemplateFindViewObject> m_BindingList;
        private ICtcServiceClient m_CtcServiceClient;

        public BindingSource BindingSource { get; private set; }


        public ICommand DeleteTemplateCommand { get; private set; }

        public ICommand NewTemplateCommand { get; private set; }
        public ICommand OpenTemplateCommand { get; private set; }
        public ICommand SearchCommand { get; private set; }
        protected IStaticBarItemPresenter StatusBarRecords { get; set; }
        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
        protected IBarButtonPresenter StatusBarStopButton { get; set; }
        public ICommand StopCommand { get; set; }

        public IQuerySplitViewControl<IFindArrivalTemplatePresenter> View { get; set; }

        /// <summary>
        /// Creates the service client on first use, which happens on the worker thread, and then
        /// returns the cached instance.
        /// </summary>
        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                m_CtcServiceClient = m_CtcServiceClient ?? m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
                return m_CtcServiceClient;
            }
        }

        /// <summary>
        /// CreateCommands runs first because SetupGrid, SetupQueryPresenterAndView and
        /// SetupStatusBar pass the command properties on, and those properties would still be null
        /// before it runs.
        /// </summary>
        public FindArrivalTemplatePresenter(IQuerySplitViewControl<IFindArrivalTemplatePresenter> querySplitView, IServiceClientFactory serviceClientFactory, IQueryHostPresenter queryPresenter, IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory, IStatusBarGridPresenter<CtcArrivalTemplateFindViewObject> listPresenter, IMessageBoxService messageBoxService)
        {
            m_QuerySplitView = querySplitView;
            View = m_QuerySplitView;

            m_QueryPresenter = queryPresenter;
            m_EventAggregator = eventAggregator;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;

            // Gives the split view a reference back to this presenter so it can reach the
            // presenter's members.
            View.Presenter = this;
            BindingSource = new BindingSource();
            

            CreateCommands();

            SetupGrid();

            SetupQueryPresenterAndView();

            SetupStatusBar();

            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);

            m_QueryPresenter.HostView.Title = Resources.FindArrivalTemplatesCaption;
            View.Text = Resources.FindArrivalTemplatesCaption;

            // The grid stays bound to this one BindingSource, and each search changes only its
            // DataSource.
            m_ListPresenter.DataSource = BindingSource;
        }

        public void Initialise()
        {
        }

        /// <summary>
        /// Search gets CanExecuteSearch as its enable check, so it is unavailable while a worker is
        /// busy; New, Open and Delete pass an extra string to the factory instead.
        /// </summary>
        private void CreateCommands()
        {
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            NewTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(NewTemplateCommandHandler,"action://ncts/template/manage");
            OpenTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenTemplateCommandHandler, "action://ncts/template/manage");
            DeleteTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DeleteTemplateCommandHandler, "action://ncts/template/delete");
        }

        /// <summary>
        /// Acts only when exactly one row is selected, so zero or several rows do nothing; after
        /// the user confirms, it publishes the row's Name for a subscriber to delete.
        /// </summary>
        private void DeleteTemplateCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            if (selectedRows.Count != 1)
            {
                return;
            }

            // Any answer other than Yes returns without publishing.
            var messageBoxResponse = m_MessageBoxService.PromptDelete("this arrival template");

            if (messageBoxResponse != PromptDeleteResult.Yes)
            {
                return;
            }

            m_EventAggregator.GetEvent<DeleteCtcArrivalTemplateEvent>().Publish(selectedRows[0].Name);
        }

        /// <summary>
        /// Uses the same exactly-one-row rule as delete but asks no question; double-clicking the
        /// grid also runs this handler.
        /// </summary>
        private void OpenTemplateCommandHandler(object arg)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            if (selectedRows.Count != 1)
            {
                return;
            }

            m_EventAggregator.GetEvent<OpenCtcArrivalTemplateEvent>().Publish(selectedRows.First().Name);
        }

        private void NewTemplateCommandHandler(object obj)
        {
            // Publishes with a null payload because a new template has no name yet.
            m_EventAggregator.GetEvent<CreateNewCtcArrivalTemplateEvent>().Publish(null);
        }

        /// <summary>
        /// Allows a search when no worker exists yet or when the existing one is idle.
        /// </summary>
        private bool CanExecuteSearch(object obj)
        {
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        /// <summary>
        /// Disables the query panel's search, starts the marquee and binds a new empty list, so the
        /// previous results disappear before any page arrives.
        /// </summary>
        private void SearchCommandHandler(object obj)
        {
            m_QueryPresenter.ToggleSearchEnabled(false);
            StatusBarProgress.Stopped = false;

            var query = m_QueryPresenter.GetSequoiaQuery("ctcFindArrivalTemplates");

            m_BindingList = new BindingList<CtcArrivalTemplateFindViewObject>();

            BindingSource.DataSource = m_BindingList;

            // The DoWork and RunWorkerCompleted handlers are attached only when the worker is
            // created, so each reuse runs each handler once.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindCtcArrivalTemplates;
                m_BackgroundWorker.RunWorkerCompleted += FindCtcArrivalTemplatesCompleted;
            }
            // Only requests cancellation; the loop in FindCtcArrivalTemplates checks the request
            // before each page request.
            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }

            m_BackgroundWorker.RunWorkerAsync(query);

            // Pumps messages until the worker finishes, so the worker's Invoke calls and the Stop
            // button still run while this handler has not returned.
            while (m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs after the worker ends, whether it finished, was cancelled or failed. The count
        /// shows the rows loaded so far, so if two pages of 50 rows arrive and then Stop is
        /// pressed, it shows "Total records returned = 100".
        /// </summary>
        private void FindCtcArrivalTemplatesCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_QueryPresenter?.ToggleSearchEnabled(true);
            StatusBarProgress.Stopped = true;
            StatusBarRecords.Caption = string.Format("Total records returned = {0}", m_BindingList.Count);
            if (e.Error != null)
            {
                m_MessageBoxService.Alert(Resources.FindArrivalTemplatesCaption, "Search failed", e.Error.Message);
            }
        }

        /// <summary>
        /// Walks the pages with a cursor that starts as null, and each page's NextPageToken becomes
        /// the next cursor. It stops on an empty page, on the last page or on cancellation. An
        /// argument that is not an ISequoiaQuery ends it at once with no rows.
        /// </summary>
        private void FindCtcArrivalTemplates(object sender, DoWorkEventArgs e)
        {
            var query = e.Argument as ISequoiaQuery;

            if (query == null)
            {
                return;
            }

            Guid? cursor = null;
            while (true)
            {
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Calls the service on the worker thread, so the UI stays responsive while the
                // call waits for the server.
                CtcArrivalTemplateFindPage result = CtcServiceClient.GetCtcArrivalTemplateFindPage(query, cursor);

                if (!result.Results.Any())
                {
                    break;
                }

                // Builds the view objects off the UI thread, so the UI thread only appends
                // finished rows.
                var viewObjects = new List<CtcArrivalTemplateFindViewObject>();

                foreach (CtcArrivalTemplateFindResult ctcArrivalTemplateFindResult in result.Results)
                {
                    // The nullable Type becomes "Simplified" for true, "Normal" for false and null
                    // when it has no value.
                    var viewObject = new CtcArrivalTemplateFindViewObject(ctcArrivalTemplateFindResult) { IsSimplifiedDisplayValue = ctcArrivalTemplateFindResult.Type.HasValue ? (ctcArrivalTemplateFindResult.Type == true ? "Simplified" : "Normal") : null };

                    viewObjects.Add(viewObject);
                }

                ((Control)m_ListPresenter.View).Invoke((MethodInvoker)(() =>
                {
                    // Invoke blocks the worker until the UI thread has added the page.
                    // Notifications stay off during the adds, and ResetBindings then refreshes the
                    // grid once per page, so a page of 100 rows causes one refresh instead of 100.
                    m_BindingList.RaiseListChangedEvents = false;
                    foreach (var viewObject in viewObjects)
                    {
                        m_BindingList.Add(viewObject);
                    }
                    m_BindingList.RaiseListChangedEvents = true;
                    BindingSource.ResetBindings(false);
                }));

                // Stops on IsLastPage without making another request for an empty page.
                if (result.IsLastPage)
                {
                    break;
                }

                cursor = result.NextPageToken;
            }
        }

        /// <summary>
        /// Cancellation takes effect only at the loop's next check, so a page already in flight is
        /// still added. The marquee stops at once, and with no worker yet the handler only stops
        /// the marquee.
        /// </summary>
        private void StopCommandHandler(object obj)
        {
            m_BackgroundWorker?.CancelAsync();
            StatusBarProgress.Stopped = true;
        }

        /// <summary>
        /// The named grid builder defines the columns, and the numbers 10, 20 and 30 are passed
        /// with each context-menu item.
        /// </summary>
        private void SetupGrid()
        {
            m_ListPresenter.BuildGrid(Constants.GridBuilderNames.FindCtcArrivalTemplateGridBuilderName);

            m_ListPresenter.AddContextMenuItem("New Template", Resources.Add,
                                               10, NewTemplateCommand);

            m_ListPresenter.AddContextMenuItem("Open Template", Resources.Open, 20,
                                               OpenTemplateCommand);

            m_ListPresenter.AddContextMenuItem("Delete Template",Resources.Delete, 30,
                                               DeleteTemplateCommand);
            
            m_ListPresenter.DoubleClickCommand = OpenTemplateCommand;
        }

        /// <summary>
        /// Adds the record-count text, a marquee that starts stopped, and a Stop button bound to
        /// StopCommand, which must already exist.
        /// </summary>
        private void SetupStatusBar()
        {
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;

            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.Right;

            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Resources.Stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndImage;
            StatusBarStopButton.ControlAlignment = ControlAlignment.Right;
            StatusBarStopButton.BindCommand(StopCommand);
        }

        /// <summary>
        /// The query panel's search button runs SearchCommand; the query host goes in the first
        /// pane and the grid in the second.
        /// </summary>
        private void SetupQueryPresenterAndView()
        {
            m_QueryPresenter.Search = SearchCommand;
            m_QueryPresenter.SetupPresenter("query:\\\\nctsTransitArrivalTemplateFind");
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        /// <summary>
        /// On a main-window resize, refreshes the query panel first and then the split view.
        /// </summary>
        private void OnSequoiaResized(object obj)
        {
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        /// <summary>
        /// Unsubscribes so that later resize events no longer reach this closed presenter, then
        /// lets the list presenter close too.
        /// </summary>
        public void HostClosed()
        {
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
        }
    }
}
