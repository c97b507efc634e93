/*
 * Drives a job search screen made of a query panel, a results grid with a status bar, and a
 * summary pane, all sharing one BindingSource over a list of job rows. The search command disables
 * the query panel, swaps in an empty list and starts a background worker. The worker pages through
 * the job service, adds each batch on the grid's UI thread, and passes the latest creation time of
 * the batch as the cursor for the next request. When the worker ends, searching is re-enabled and
 * the status bar shows the row count or the error. Grid commands open the single selected job, or
 * a report over every distinct job in the list. The grid and the summary only receive the
 * BindingSource in Initialise, and HostClosed undoes the resize subscription and passes the close
 * on to the child presenters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq; 
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Job.Properties;

namespace CYRETIX.Sequoia.Client.Job.JobFind
{
    public class FindJobRecordPresenter : IFindJobRecordPresenter, INotifyWindowClosed
    {
        #region Services
        private readonly IEventAggregator m_EventAggregator;
        private readonly IQueryHostPresenter m_QueryPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IStatusBarGridPresenter<IJobFind> m_ListPresenter;
        private readonly IQuerySplitViewControl<IQueryHostPresenter> m_QuerySplitView;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        #endregion

        #region Fields
        /// <summary>
        /// Created on first use through the JobServiceClient property and kept for the life of the
        /// presenter.
        /// </summary>
        private IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// Replaced by a new list on every search; the worker's batches, the report and the row
        /// count all read whichever list the field holds at that moment.
        /// </summary>
        private IList<IJobFind> m_BindingList;
        private readonly IJobRecordSummaryPresenter m_SummaryPresenter;
        /// <summary>
        /// Created on the first search and reused afterwards, so its handlers are attached only
        /// once.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker = null;
        #endregion

        #region StatusBar Services
        protected IStaticBarItemPresenter StatusBarRecords { get; set; }
        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
        protected IBarButtonPresenter StatusBarStopButton { get; set; }
        #endregion

        #region Properties
        public BindingSource BindingSource { get; private set; }
        public IQueryHostSplitViewControl<IFindJobRecordPresenter> View { get; set; }
        public ICommand OpenJobReport { get; set; }
        public ICommand OpenJobCommand { get; set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand StopCommand { get; set; }
        
        private IJobServiceClient JobServiceClient
        {
            get
            {
                // The first call may come from the worker thread in FindJobs, so the client can be
                // created off the UI thread.
                m_JobServiceClient = m_JobServiceClient ?? m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                return m_JobServiceClient;
            }
        }

        #endregion

        #region Constructors

        public FindJobRecordPresenter(IQueryHostSplitViewControl<IFindJobRecordPresenter> view, 
            IJobRecordSummaryPresenter summaryPresenter, 
            IStatusBarGridPresenter<IJobFind> listPresenter,
            IQuerySplitViewControl<IQueryHostPresenter> querySplitView, 
            IQueryHostPresenter queryPresenter,
            IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory, 
            IServiceClientFactory serviceClientFactory,
            IMessageBoxService messageBoxService,
            IDomainEntitiesProvider domainEntitiesProvider,
            IUnityContainer unityContainer)
        {
            View = view;
            m_SummaryPresenter = summaryPresenter;
            m_ListPresenter = listPresenter;
            m_QuerySplitView = querySplitView;
            m_QueryPresenter = queryPresenter;
            m_EventAggregator = eventAggregator;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;

            // Must run before the setup calls below, because they hand these commands to the grid,
            // the query panel and the Stop button, which would otherwise receive null.
            CreateCommands();
            m_BindingList = new List<IJobFind>();
            // This one BindingSource instance is shared by the grid and the summary; later
            // searches only change its DataSource.
            BindingSource = new BindingSource { DataSource = m_BindingList };

            // Setup My View
            View.Presenter = this;
            View.ParentModule = "module://job";

            // Set the titles as this isn't working in XML.
            m_QueryPresenter.HostView.Title = "Find Job";
            View.Text = "Find Job";

            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();
            
            // Stop a nav bar control from setting view1 on this view.
            View.SetView1(m_QuerySplitView);
            View.SetView2(m_SummaryPresenter.View);

            // Unsubscribed again in HostClosed.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
        }
        #endregion

        #region Private Methods

        private void CreateCommands()
        {
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            // CanExecuteSearch blocks a new search while the worker is busy.
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            OpenJobReport = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenJobReportHandler);
            OpenJobCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenJobCommandHandler);
        }

        private void OpenJobCommandHandler(object obj)
        {
            //Can only do for one so do not provide multi open functionality
            if (m_ListPresenter.SelectedRows == null || m_ListPresenter.SelectedRows.Count != 1)
            {
                m_MessageBoxService.Alert(Properties.Resources.SelectJobCaption, Properties.Resources.SelectJobMessage, null);
                return; 
            }

            // The event carries an identifier built from the JobHeaderId of the only selected row.
            m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(m_ListPresenter.SelectedRows[0].JobHeaderId));

        }

        private void OpenJobReportHandler(object arg)
        { 
            // With no results loaded, no report dialog is shown.
            if (m_BindingList == null || !m_BindingList.Any()) 
            {   
                return;
            }
            // The dialog is given GetJobReportDataSource as a callback rather than data, so the
            // report service is called through that method.
            m_UnityContainer.Resolve<Client.Interface.Services.IExportableTabularReportPreviewPresenter>().PreviewReportDialog<IJobReport>(GetJobReportDataSource,
            new ExportableTabularReportPreviewServiceOptions
            {
                ViewCaption = "Job Report",
                DialogSize = new System.Drawing.Size(800, 600),
                ViewName = "jobreport",
                ViewDescription = "Details status of selected jobs",
                DefaultFileName = "JobReport_",
                GridBuilderName = "grid://jobReport"
            });
        }

        private object GetJobReportDataSource()
        {
            //Jobs are a collection of row identifiers where Id is that of entity JobHeader

            if (m_BindingList == null || !m_BindingList.Any())
            {
                // Returns null when there are no rows.
                return null;
            }

            // Several rows can share a job header, so the ids are deduplicated first; rows with
            // header ids 5, 5 and 8 produce two identifiers, 5 and 8.
            IEnumerable<IEntityIdentifier> jobIdsAsIdentifier = from x in (from x in m_BindingList select x.JobHeaderId).Distinct().ToList() select m_DomainEntitiesProvider.MakeEntityIdentifier<IJobReport>(x);
            return JobServiceClient.GetJobReport(jobIdsAsIdentifier.ToList());
        }

        private void SetupGrid()
        {
            // Build Grid
            m_ListPresenter.BuildGrid("grid://findJob");

            // Both context-menu entries reuse the same command objects as the double-click action,
            // so all of them follow the same selection rules.
            m_ListPresenter.AddContextMenuItem("Open Job Report", null, 10.0F, OpenJobReport);
            m_ListPresenter.AddContextMenuItem("Open Job", null, 20.0F, OpenJobCommand);

            // Add Grid Commands
            m_ListPresenter.DoubleClickCommand = OpenJobCommand;
        }

        private void SetupQueryPresenterAndView()
        {
            // Build Query on left hand side 
            m_QueryPresenter.Search = SearchCommand;
            m_QueryPresenter.SetupPresenter("query:\\\\jobFind");

            // Setup Views
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            // Query host on one side, results grid on the other, within the split view that
            // becomes the first view of this screen.
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        private void SetupStatusBar()
        {
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;

            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            // Starts stopped and only runs while a search is in progress.
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.Left;

            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Resources.Stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.Standard;
            StatusBarStopButton.ControlAlignment = ControlAlignment.Left;

            StatusBarStopButton.BindCommand(StopCommand);
        }

        private void StopCommandHandler(object obj)
        {
            // Cancel the background worker and switch off the progress bar.
            if(m_BackgroundWorker != null)
            {
                // CancelAsync only raises a flag; FindJobs checks it between batches, so a service
                // call already running still finishes first.
                m_BackgroundWorker.CancelAsync();
            }
            // Stops the marquee at once, without waiting for the worker; FindJobsCompleted stops
            // it again.
            StatusBarProgress.Stopped = true;
        }

        private void SearchCommandHandler(object obj)
        {
            // Toggle search option
            m_QueryPresenter.ToggleSearchEnabled(false);
            StatusBarProgress.Stopped = false;

            // The query is read on the UI thread and handed to the worker as its argument.
            var query = m_QueryPresenter.GetSequoiaQuery("jobFind");
            // A fresh list clears the previous results, and the worker appends to this new list.
            m_BindingList = new List<IJobFind>();
            BindingSource.DataSource = m_BindingList;

            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindJobs;
                m_BackgroundWorker.RunWorkerCompleted += FindJobsCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }
            // FindJobs reads the query back from e.Argument.
            m_BackgroundWorker.RunWorkerAsync(query);

            // Keeps this handler from returning until the search ends while still pumping
            // messages. The pumping is needed because the worker's Invoke calls and the Stop
            // button both need the UI thread; without it, the first Invoke would block forever.
            while(m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        private void FindJobs(object sender, DoWorkEventArgs e)
        {
            // Search
            var query = e.Argument as ISequoiaQuery;
            // A missing or wrong-type argument ends the work with no rows, and FindJobsCompleted
            // still runs.
            if (query == null)
            {
                return;
            }

            // Null on the first request; after that it holds the latest CreatedOn of the previous
            // batch.
            DateTime? lastCreatedOn = null;
            while (true)
            {
                // Checked once per batch, before each service call.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                var list = JobServiceClient.FindMatchingJobs(query, lastCreatedOn);

                // An empty batch is the only normal exit from the loop.
                if (!list.Any())
                {
                    break;
                }

                ((Control)m_ListPresenter.View).Invoke((MethodInvoker)(() => {
                    foreach (var row in list)
                    {
                        m_BindingList.Add(row);
                    }
                    // Tells the bound controls that the list contents changed; false means the
                    // list's schema did not.
                    BindingSource.ResetBindings(false);
                }));

                // This is not clever but as the business logic has created multiple selects the
                // only way to make sure all records are returned is to iterate. 
                lastCreatedOn = list.Max(x => x.CreatedOn);
            }
        }

        private void FindJobsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Toggle search option
            if (m_QueryPresenter != null)
            {
                m_QueryPresenter.ToggleSearchEnabled(true);
            }
            StatusBarProgress.Stopped = true;
            // e.Error holds any exception thrown in FindJobs, such as one from the service call;
            // rows added before the failure stay in the list.
            if (e.Error != null)
            {
                StatusBarRecords.Caption = "Search failed";
                m_MessageBoxService.Alert("Find Job", e.Error.Message, null);
                return;
            }
            // On cancellation this reports the rows loaded before the stop.
            StatusBarRecords.Caption =
                String.Format("Total records returned = {0}", m_BindingList.Count);
            
        }

        private Boolean CanExecuteSearch(object obj)
        {
            // True before the first search and whenever the worker is idle.
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        #endregion

        #region Public Methods

        public void Initialise()
        {
            m_QueryPresenter.HostView.Title = "Find Job";
            View.Text = "Find Job";
            // The grid and the summary only receive the shared BindingSource here, so results are
            // not displayed until this has run.
            m_ListPresenter.DataSource = BindingSource;
            m_SummaryPresenter.DataSource = BindingSource;
        }

        public void HostClosed()
        {
            // Matches the subscription made in the constructor.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
            m_SummaryPresenter.HostClosed();

            m_QuerySplitView.HostClosed();
        }
        #endregion

        #region Private Methods

        void OnSequoiaResized(object obj)
        {
            // The query panel and the split view are redrawn after the main window is resized.
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        #endregion
    }
}
