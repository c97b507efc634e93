/*
 * Presenter for the job main page, which fills a split view with a job grid on one side and a
 * summary panel on the other. Both are bound to one live-list binding source that fetches jobs
 * through GetJobList. The constructor creates the commands, attaches them to the grid's
 * double-click and context menu, and subscribes to the live list's success and failure events.
 * Initialise then builds the grid through a virtual hook and starts binding with a query made from
 * the folder's parameters. A failure swaps the grid for an error view with a retry command until
 * an update succeeds. Open, double-click and delete load the selected row's JobHeader entity, and
 * HostClosed tears everything down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Client.Job.DeleteJob;
using CYRETIX.Sequoia.Client.Job.Events;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    public class JobMainPagePresenter : IJobMainPagePresenter, INotifyWindowClosed
    {
        /// <summary>
        /// One logger shared by all instances. It is named after the type found by reflection
        /// during static initialisation, which is this base class, so subclasses such as the import
        /// presenter log under it too.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set when a fetch fails and cleared only by a later successful update. It keeps repeated
        /// failures from stacking error views and log entries.
        /// </summary>
        private bool m_InError;
        /// <summary>
        /// Owns the binding source shared by the grid and the summary. HostClosed sets it to null
        /// after disposing it.
        /// </summary>
        private ILiveListBindingSourceManager<IJobListItem, JobListViewObject> m_LiveListListManager;
        private string m_NavigationParameter;

        public JobMainPagePresenter(ISplitViewControl<IJobMainPagePresenter> view,
                                    IJobMainSummaryPresenter summaryPresenter,
                                    IGridPresenter<JobListViewObject> listPresenter,
                                    IPersistenceControllerService persistenceControllerService,
                                    IEventAggregator eventAggregator,
                                    IUnityContainer container,
                                    IMessageBoxService messageBoxService,
                                    IBindingSourceManagerFactory bindingSourceManagerFactory,
                                    ILiveListBindingSourceManagerBehaviour<IJobListItem, JobListViewObject> liveListBindingManagerBehaviour)
        {
            EventAggregator = eventAggregator;
            UnityContainer = container;
            MessageBoxService = messageBoxService;
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            // UnityContainer must already be assigned, because CreateCommands resolves its command
            // factory from it.
            CreateCommands();
            View = view;
            View.Presenter = this;
            View.Title = Resources.MainViewCaption;
            View.Text = Resources.JobNavigationBarCaption;
            SummaryPresenter = summaryPresenter;
            // The commands must exist before this call, because SetupListPresenter copies
            // DoubleClickCommand and the new, open and delete commands onto the grid. If they were
            // created later, the grid would hold nulls.
            SetupListPresenter(listPresenter);
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IJobListItem, JobListViewObject>(View);
            // Both handlers are detached again in HostClosed before the manager is disposed.
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            // The summary binds now, but the grid binds only in Initialise, after its layout is
            // built.
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;
        }

        #region Properties

        /// <summary>
        ///   The open command interface.
        /// </summary>
        public ICommand OpenCommand { get; set; }

        /// <summary>
        ///   The double click command interface.
        /// </summary>
        public ICommand DoubleClickCommand { get; private set; }

        /// <summary>
        ///   The retry command interface.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        ///   The view.
        /// </summary>
        public ISplitViewControl<IJobMainPagePresenter> View { get; private set; }

        /// <summary>
        ///   The Event Aggregator
        /// </summary>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        ///   The Unity container.
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        ///   The message box service
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        ///   The list presenter, used for the list of jobs
        /// </summary>
        protected IGridPresenter<JobListViewObject> ListPresenter { get; private set; }

        /// <summary>
        ///   The summary presenter.
        /// </summary>
        protected IJobMainSummaryPresenter SummaryPresenter { get; private set; }

        /// <summary>
        /// Created from the persistence service at construction and used to load full JobHeader
        /// entities for selected rows. HostClosed disposes it and sets it to null.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        ///   The new job command interface.
        /// </summary>
        public ICommand NewJobCommand { get; private set; }

        /// <summary>
        ///   The open job command interface.
        /// </summary>
        public ICommand OpenJobCommand { get; private set; }

        /// <summary>
        ///   Deletes a job
        /// </summary>
        public ICommand DeleteJobCommand { get; private set; }

        /// <summary>
        ///   ListGroup title (Caption)
        /// </summary>
        public string ListCaption
        {
            // The caption is not stored here; it reads and writes the view's Text, which
            // Initialise also sets to the folder caption.
            get { return View.Text; }
            set { View.Text = value; }
        }

        /// <summary>
        ///   Gets the JobMode which has been set.
        /// </summary>
        protected virtual JobMode JobMode
        {
            // Base default for a page covering all jobs. Subclasses return their own mode, which
            // NewJobCommandHandler publishes with the new-job event.
            get { return JobMode.All; }
        }

        #endregion

        #region Private Methods

        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            // Only the first failure in a run is shown and logged. Later failures return here
            // until DoOnListUpdatedSuccesfully clears the flag.
            if (m_InError) return;

            m_InError = true;
            // The flag is set before the asynchronous call, so a second failure arriving before
            // DisplayError runs is already suppressed. The error is logged without waiting for the
            // view.
            View.SafeInvokeAsync(obj => DisplayError(ex));
            LogError(ex);
        }

        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            // After an error, the grid replaces the error view again. The busy indicator raised in
            // Initialise is cleared on any success.
            if (m_InError)
            {
                View.SetView1(ListPresenter.View);
                m_InError = false;
            }
            if (ListPresenter.IsBusy) 
                ListPresenter.IsBusy = false;
        }

        private void LogError(Exception error)
        {
            Logger.Error("Error:", error);
        }

        private void SetupListPresenter(IGridPresenter<JobListViewObject> listPresenter)
        {
            ListPresenter = listPresenter;
            ListPresenter.DoubleClickCommand = DoubleClickCommand;

            ListPresenter.AddContextMenuItem(Resources.ContextMenuNewJobCaption, Resources.jobAddImage, 100, NewJobCommand);
            ListPresenter.AddContextMenuItem(Resources.ContextMenuOpenJobCaption, Resources.jobOpen, 150, OpenJobCommand);
            ListPresenter.AddContextMenuItem(Resources.ContextMenuDeleteJobCaption, Resources.jobDeleteImage, 200, DeleteJobCommand);
        }

        protected virtual void BuildGrid(INavigationFolderNode navigationFolderNode)
        {
        }

        #endregion

        #region IJobMainPagePresenter Members

        /// <summary>
        ///   Initialises the Navigational element based on the navigational tree
        /// </summary>
        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            View.Title = navigationFolderNode.Caption;
            View.Text = navigationFolderNode.Caption;

            // Virtual hook that does nothing in this class. It runs before the data source is
            // attached, so a subclass can choose the grid layout first.
            BuildGrid(navigationFolderNode);

            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            // Busy stays on until a successful update clears it.
            ListPresenter.IsBusy = true;

            m_NavigationParameter = navigationFolderNode.Parameters;
            // The query wraps the folder's parameter string. The delegate tells the manager how to
            // fetch, passing through whether the call is a polling query.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),((listSource, query, isPollingQuery) => listSource.GetJobList(query, isPollingQuery)));
        }

        #endregion

        #region Command Handlers
        private void CreateCommands()
        {
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            NewJobCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(NewJobCommandHandler);
            OpenJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenJobCommandHandler);
            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<JobListViewObject>>(DoubleClickCommandHandler);
            DeleteJobCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(DeleteJobCommandHandler, "action://jobs/jobModule/deleteJob");
        }

        private void DisplayError(Exception error)
        {
            m_InError = true;

            // A fresh error view is resolved for each displayed failure. Its retry button runs
            // RetryCommand, and a later success swaps the grid back in.
            var errorView = UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = Resources.JobMainPagePresenterFailureActivityName;
            errorView.ErrorCode = ErrorCodes.JobListFetchDataError;
            errorView.ButtonText = Resources.JobMainPagePresenterRetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            View.SetView1(errorView);
        }

        private void RetryCommandHandler(object args)
        {
            // Asks the live list to fetch again. The result comes back through the same success
            // and failure handlers.
            m_LiveListListManager.Refresh();
        }

        private CYRETIX.Sequoia.BusinessObjectModel.JobHeader GetJobHeaderEntity(JobListViewObject jobListItem)
        {
            // Loads the entity by the row's JobHeaderID and takes the first result, so the row
            // must refer to an existing job.
            return PersistenceController.FetchEntities<JobHeader>(new PrimaryKeyList(new PrimaryKey(typeof(JobHeader), jobListItem.JobHeaderID)))[0];
        }

        private void DoubleClickCommandHandler(IEnumerable<JobListViewObject> jobs)
        {
            // Acts only when exactly one row is passed, and ignores null or several. Example: a
            // selection of two rows gives a count of 2, so nothing opens.
            if (jobs == null || jobs.Count() != 1) return;

            JobHeader job = GetJobHeaderEntity(jobs.First());

            EventAggregator.GetEvent<OpenJobEvent>().Publish(job);
        }

        private void OpenJobCommandHandler(object obj)
        {
            // Unlike double-click, this reads the grid's current selection and ignores the command
            // argument. No selection does nothing, several rows show an alert, and exactly one
            // opens.
            if (ListPresenter.SelectedRows.Count == 0) return;
            if (ListPresenter.SelectedRows.Count > 1)
            {
                MessageBoxService.Alert(Resources.OpenJobCaption, Resources.OpenMultipleJobsText, null);
                return;
            }

            JobListViewObject jobListItem = ListPresenter.SelectedRows[0];
            if (jobListItem == null) return;

            JobHeader job = GetJobHeaderEntity(jobListItem);

            EventAggregator.GetEvent<OpenJobEvent>().Publish(job);
        }

        private void DeleteJobCommandHandler(IEnumerable<object> obj)
        {
            // Same selection rules as opening, so only a single selected job can be deleted.
            if (ListPresenter.SelectedRows.Count == 0) return;
            if (ListPresenter.SelectedRows.Count > 1)
            {
                MessageBoxService.Alert(Resources.DeleteJobCaption, Resources.DeleteMultipleJobsText, null);
                return;
            }

            JobListViewObject jobListItem = ListPresenter.SelectedRows[0];
            if (jobListItem == null) return;

            JobHeader job = GetJobHeaderEntity(jobListItem);

            // A new DeleteJobManager is resolved for each deletion and disposed when the block
            // ends, even if DeleteJob throws.
            using (IDeleteJobManager deleteJobManager = UnityContainer.Resolve<DeleteJobManager>())
            {
                deleteJobManager.DeleteJob(job);
            }
        }

        private void NewJobCommandHandler(IEnumerable<object> obj)
        {
            // The payload is a one-item list holding this page's JobMode, so an import page asks
            // for an import job.
            EventAggregator.GetEvent<NewJobEvent>().Publish(new List<object> { JobMode });
        }

        public void HostClosed()
        {
            // The summary is unbound before its own teardown. The live-list handlers are detached
            // before disposal, so this presenter stops receiving its updates.
            SummaryPresenter.DataSource = null;
            SummaryPresenter.HostClosed();
            ListPresenter.HostClosed();
            // Because of these null checks and the nulling, a second call skips the disposals,
            // though the child presenters' HostClosed methods still run again.
            if (m_LiveListListManager != null)
            {
                m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
                m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
                m_LiveListListManager.Dispose();
                m_LiveListListManager = null;
            }
            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
                PersistenceController = null;
            }
        }

        #endregion
    }
}
