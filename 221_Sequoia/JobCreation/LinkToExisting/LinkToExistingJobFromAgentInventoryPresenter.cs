/*
 * This presenter backs a job-creation page that searches for existing jobs and links the current
 * agent inventory to the one the user picks. SetupForDisplay imports the inventory into the host's
 * persistence controller and sets up the search panel. The search command then runs the paged
 * FindJobsNotLinkedToAgentInventory query on a background worker, which fills a binding list on
 * the UI thread through the grid view's Invoke. GetJob reads the grid's current row, loads the
 * full job header, validates the link, updates the job from the inventory and saves through the
 * host. Flags shared between the worker and the UI thread track whether a search or the first list
 * load is still running.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job;
using CYRETIX.Sequoia.Client.Job.Controllers;
using CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobCcsUkValidation;
using CYRETIX.Sequoia.Client.Job.MaintainInventoryTask;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using JobHeader = CYRETIX.Sequoia.BusinessObjectModel.JobHeader;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting
{
    public class LinkToExistingJobFromAgentInventoryPresenter : ILinkToExistingJobFromAgentInventoryPresenter
    {
        /// <summary>
        /// This is the copy fetched back from the host's persistence controller by ImportEntity,
        /// not the object passed to SetupForDisplay. ValidateAndSave links it and hands it to the
        /// builders, so SetupForDisplay must run before GetJob.
        /// </summary>
        private AgentInventory m_AgentInventory;
        /// <summary>
        /// This is set after the first page of results has been added. Together with the next flag,
        /// it makes SetupForDisplay do its work only once.
        /// </summary>
        private bool m_HasAgentInventoryListAlreadyBeenGenerated;
        private bool m_IsAgentInventoryListGenerating;
        /// <summary>
        /// The list is only changed inside Invoke calls on the grid view, so the grid is never
        /// touched from the worker thread.
        /// </summary>
        private readonly BindingList<UnassignedJobByAgentInventoryViewObject> m_BindingList;
        private readonly IStatusBarGridPresenter<UnassignedJobByAgentInventoryViewObject> m_GridPresenter;
        private readonly IEntitySearchHostPresenter m_EntitySearchHostPresenter;
        private IStaticBarItemPresenter m_StatusBarRecords;
        private IBarButtonPresenter m_StatusBarStopButton;
        private IMarqueeProgressBarItemPresenter m_StatusBarProgress;
        private readonly IQuerySplitViewControl<IEntitySearchHostPresenter> m_QuerySplitView;
        private IBackgroundWorker m_BackgroundWorker;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// This is true while the worker is requesting pages. GetJob checks it to stop a running
        /// search before reading the selected row.
        /// </summary>
        private bool m_IsSearching;
        private readonly IMessageBoxService m_MessageBoxService;

        public LinkToExistingJobFromAgentInventoryPresenter(IUnityContainer unityContainer,
            IStatusBarGridPresenter<UnassignedJobByAgentInventoryViewObject> gridPresenter,
            IEntitySearchHostPresenter entitySearchHostPresenter,
            IQuerySplitViewControl<IEntitySearchHostPresenter> querySplitView, IServiceClientFactory serviceClientFactory,
            IMessageBoxService messageBoxService)
        {
            m_GridPresenter = gridPresenter;
            m_EntitySearchHostPresenter = entitySearchHostPresenter;
            m_QuerySplitView = querySplitView;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            UnityContainer = unityContainer;
            // BindCommands must run after UnityContainer is set and before SetupGrid,
            // SetupStatusBar and the Search assignment, because all of them read the commands it
            // creates.
            BindCommands();
            m_BindingList = new BindingList<UnassignedJobByAgentInventoryViewObject>();
            // The grid binds to this source, and its Current item is the selected row that GetJob
            // reads.
            BindingSource = new BindingSource {DataSource = m_BindingList};

            m_EntitySearchHostPresenter.Search = SearchCommand;

            SetupGrid();
            SetupStatusBar();
            m_QuerySplitView.SetView1(m_EntitySearchHostPresenter.HostView, 150);
            m_QuerySplitView.SetView2(m_GridPresenter.View);
            PageView.Text = Resources.LinkToExistingJobPageViewTabPageCaption;
        }

        public ICommand DoubleClickCommand { get; set; }

        private void SetupGrid()
        {
            m_GridPresenter.BuildGrid(Constants.GridBuilderNames.UnassignedJobsGridBuilderName);
            // DoubleClickCommand is already set here because BindCommands ran earlier in the
            // constructor.
            m_GridPresenter.DoubleClickCommand = DoubleClickCommand;
            m_GridPresenter.DataSource = BindingSource;
        }

        private void SetupStatusBar()
        {
            m_StatusBarRecords = m_GridPresenter.AddStaticTextItemToStatusBar();
            m_StatusBarRecords.Width = 500;

            m_StatusBarProgress = m_GridPresenter.AddMarqueeProgressBarToStatusBar();
            m_StatusBarProgress.Stopped = true;
            m_StatusBarProgress.Width = 200;
            m_StatusBarProgress.ControlAlignment = ControlAlignment.Right;

            m_StatusBarStopButton = m_GridPresenter.AddButtonToStatusBar();
            m_StatusBarStopButton.Caption = "Stop";
            m_StatusBarStopButton.Image = Resources.Stop;
            m_StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
            m_StatusBarStopButton.ControlAlignment = ControlAlignment.Right;
            m_StatusBarStopButton.BindCommand(StopCommand);
        }

        protected IUnityContainer UnityContainer { get; set; }

        public IJobCreationHostPresenter HostPresenter { get; set; }

        public BindingSource BindingSource { get; private set; }

        public ICommand SearchCommand { get; private set; }

        public ICommand StopCommand { get; private set; }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                // The client is created on first use and then reused for every page of every
                // search.
                m_JobServiceClient = m_JobServiceClient ?? m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                return m_JobServiceClient;
            }
        }

        private void BindCommands()
        {
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
            StopCommand = delegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            SearchCommand = delegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler,
                CanExecuteSearch);
        }

        /// <summary>
        /// Search is allowed when no worker exists yet or the existing worker is idle.
        /// </summary>
        private bool CanExecuteSearch(object arg)
        {
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        /// <summary>
        /// The handler does not return until the worker finishes. Search stays disabled and the
        /// marquee runs until ExistingJobRecordsCompleted undoes both.
        /// </summary>
        private void SearchCommandHandler(object obj)
        {
            m_EntitySearchHostPresenter.ToggleSearchEnabled(false);
            m_StatusBarProgress.Stopped = false;
            var query = m_EntitySearchHostPresenter.GetSequoiaQuery("LinkToExistingJobFromAgentInventory");

            // The worker is created once, and its handlers are attached once. Later searches reuse
            // it, so the handlers are never subscribed twice.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindExistingJobRecords;
                m_BackgroundWorker.RunWorkerCompleted += ExistingJobRecordsCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }
            m_BackgroundWorker.RunWorkerAsync(query);

            // Pumping messages keeps the UI responsive while the handler waits. This lets the
            // worker's Invoke calls add rows and lets the Stop button be clicked.
            while (m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// This runs when the worker ends, whether it finished, was cancelled or failed, so search
        /// is always re-enabled here.
        /// </summary>
        private void ExistingJobRecordsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_GridPresenter.MoveFirst();
            m_EntitySearchHostPresenter?.ToggleSearchEnabled(true);
            m_StatusBarProgress.Stopped = true;
            // An exception rethrown in FindExistingJobRecords arrives here as e.Error. Its message
            // replaces the record count in the status bar.
            if (e.Error != null)
            {
                m_IsSearching = false;
                m_StatusBarRecords.Caption = string.Format("Search failed: {0}", e.Error.Message);
                return;
            }
            // The count covers every page added. For example, three pages of 50 rows give "Total
            // records returned = 150".
            m_StatusBarRecords.Caption = string.Format("Total records returned = {0}", m_BindingList.Count);
        }

        /// <summary>
        /// The logger is keyed to this class through reflection on the current method's declaring
        /// type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This runs on the worker thread. The list is cleared on the UI thread first, so each
        /// search starts empty, even if the argument is not a query.
        /// </summary>
        private void FindExistingJobRecords(object sender, DoWorkEventArgs e)
        {
            ((Control)m_GridPresenter.View).Invoke(new MethodInvoker(() => m_BindingList.Clear()));
            
            var query = e.Argument as ISequoiaQuery;
            if (query == null)
            {
                return;
            }
            // Pages are requested from 1 upward until the service reports IsLastPage. Cancellation
            // is checked only before each request, so a page already requested is still added to
            // the list.
            var pageNo = 1;
            FindJobsNotLinkedToAgentInventoryResult result;
            do
            {
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                try
                {
                    m_IsSearching = true;
                    result = JobServiceClient.FindJobsNotLinkedToAgentInventory(query, pageNo);
                    pageNo++;

                    ((Control)m_GridPresenter.View).Invoke(new MethodInvoker(() =>
                    {
                        // Change events are switched off while a page's rows are added. One
                        // ResetBindings then refreshes the grid once per page instead of once per
                        // row.
                        m_BindingList.RaiseListChangedEvents = false;

                        foreach (var unassignedJobHeader in result.UnassignedJobHeaders)
                        {
                            var jobByAgentInventoryViewObject = new UnassignedJobByAgentInventoryViewObject(unassignedJobHeader);
                            m_BindingList.Add(jobByAgentInventoryViewObject);
                        }

                        m_BindingList.RaiseListChangedEvents = true;
                        BindingSource.ResetBindings(false);
                    }));

                    // After the first page is loaded, a later SetupForDisplay call returns early
                    // instead of importing and setting up again.
                    m_IsAgentInventoryListGenerating = false;
                    m_HasAgentInventoryListAlreadyBeenGenerated = true;
                }
                catch (Exception exception)
                {
                    // The error is logged and rethrown, so the worker reports it in
                    // RunWorkerCompleted as e.Error.
                    Logger.Error(x => x.Message("An unexpected error occurred. See error logs", new object[0]).Exception(exception));
					throw;
                }
            } while (!result.IsLastPage);
            m_IsSearching = false;
        }

        private void StopCommandHandler(object obj)
        {
            // This only requests cancellation. The worker stops at its next check, before it asks
            // for another page.
            m_BackgroundWorker?.CancelAsync();
            m_StatusBarProgress.Stopped = true;
        }

        private void DoubleClickCommandHandler(object obj)
        {
            // The page caption is passed to the host's create-new-job command as its parameter.
            HostPresenter.CreateNewJobCommand.Execute(PageView.Text);
        }

        /// <summary>
        /// The split view doubles as this page's tab control. Its Text is set in the constructor.
        /// </summary>
        public Control PageView { get { return m_QuerySplitView as Control; } }

        public void HostClosed()
        {
            m_GridPresenter.HostClosed();
            m_QuerySplitView.HostClosed();
            m_EntitySearchHostPresenter.HostClosed();
        }

        /// <summary>
        /// Once a list has been generated or is being generated, repeat calls are ignored.
        /// </summary>
        public void SetupForDisplay(TypeOfJob typeOfJob, object agentInventory)
        {
            if (m_HasAgentInventoryListAlreadyBeenGenerated || m_IsAgentInventoryListGenerating)
            {
                return;
            }
            m_IsAgentInventoryListGenerating = true;
            m_AgentInventory = ImportEntity(agentInventory as AgentInventory);
            // This only configures the search panel with a named query. Rows appear only when the
            // search command runs.
            m_EntitySearchHostPresenter.SetupPresenter("query:\\\\findUnassignedJobByAgentInventory");
        }

        /// <summary>
        /// The inventory is imported into the host's persistence controller and then fetched back
        /// by primary key. The returned instance is the one that controller tracks and later saves
        /// with SaveChanges. Indexing with [0] assumes the fetch returns at least one entity.
        /// </summary>
        private AgentInventory ImportEntity(AgentInventory agentInventory)
        {
            HostPresenter.PersistenceController.ImportEntities(new[] {agentInventory});

            agentInventory = HostPresenter.PersistenceController.FetchEntities<AgentInventory>(
                new PrimaryKeyList(new[] {agentInventory.PrimaryKey}))[0];
            return agentInventory;
        }

        /// <summary>
        /// This returns null, leaving nothing linked, when no row is selected (after an alert),
        /// when no job header matches the row's id, or when validation or saving fails.
        /// </summary>
        public JobHeader GetJob()
        {
            if (m_IsSearching)
            {
                StopCommand.Execute(null);
            }
            var selectedItem = BindingSource.Current as UnassignedJobByAgentInventoryViewObject;
            if (selectedItem == null)
            {
                m_MessageBoxService.Alert(Resources.LinkToJobFromExistingAgentInventoryPresenterNoItemSelectedCaption,
                    Resources.LinkToJobFromExistingAgentInventoryPresenterNoItemSelectedMessage);
                return null;
            }
            // The grid row holds only a view object, so the full header is loaded by its
            // JobHeaderId.
            var jobHeader =
                HostPresenter.PersistenceController.FetchEntities<JobHeader>(
                    JobHeaderQueries.GetJobHeaderById(selectedItem.JobHeaderId)).FirstOrDefault();
            if (jobHeader != null)
            {
                return ValidateAndSave(jobHeader);
            }
            return null;
        }

        private JobHeader ValidateAndSave(JobHeader jobHeader)
        {
            var validatePresenter = UnityContainer.Resolve<IJobCcsUkValidationPresenter>();
            // If the link is rejected, null is returned before the inventory or job is changed.
            if (!validatePresenter.ValidateJobCcsUkLink(jobHeader, m_AgentInventory))
            {
                return null;
            }

            // The link is set first, because the declaration controller and the job builder both
            // work from the updated inventory.
            m_AgentInventory.JobHeader = jobHeader;
            // SafeResolve may yield null. In that case the declaration update is skipped.
            var controller = UnityContainer.SafeResolve<UpdateJobDeclarationFromInventoryController>();
            controller?.UpdateJobDeclarationFromInventory(m_AgentInventory);
            UpdateJobFromInventory(m_AgentInventory, jobHeader);

            // The header is returned only if the host's controller saves successfully.
            if (HostPresenter.PersistenceController.SaveChanges())
            {
                return jobHeader;
            }
            return null;
        }

        private void UpdateJobFromInventory(AgentInventory agentInventory, JobHeader jobHeader)
        {
            // The builder is resolved as a named registration, using the job type's BuilderKey.
            // When none resolves, the job is left unchanged.
            var jobBuilder = UnityContainer.SafeResolve<IJobBuilder>(jobHeader.JobType.BuilderKey);
            jobBuilder?.BuildJob(jobHeader, HostPresenter.PersistenceController, agentInventory);
        }
    }
}
