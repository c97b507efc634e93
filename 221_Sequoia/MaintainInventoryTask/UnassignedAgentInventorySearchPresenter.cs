/*
 * Drives a dialog that searches agent inventory records through the agent inventory service's
 * FindAgentInventoriesNotLinkedToJob call and returns the chosen record's identifier. The
 * constructor puts a query editor and a result grid into a split view, creates the commands and
 * builds the grid and status bar. SetupPresenter must then be called with the job header before
 * any search, because the repository name and the extra origin and destination filters read it. A
 * search merges the user's query with those filters and runs a background worker that fetches
 * pages and appends them to a binding list on the UI thread. Accepting cancels a running search,
 * turns the grid's current row into an entity identifier for GetDialogOutput and runs
 * AcceptCommand.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using System.Collections.Generic;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Job.Properties;
using System.Linq;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts;
using BackgroundWorkerProvider = CYRETIX.Common.BackgroundWorkerProvider;
using QueryOperator = CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums.QueryOperator;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    internal class UnassignedAgentInventorySearchPresenter : IUnassignedAgentInventorySearchPresenter
    {
        #region Fields

        private readonly IQuerySplitViewControl<IEntitySearchHostPresenter> m_QuerySplitView;
        private readonly IEntitySearchHostPresenter m_EntitySearchHostPresenter;
        private readonly IStatusBarGridPresenter<UnassignedAgentInventoryViewObject> m_ListPresenter;
        /// <summary>
        /// Rows shown by the grid through BindingSource; the worker clears and fills it only inside
        /// Control.Invoke, so list-change notifications reach the grid on the UI thread.
        /// </summary>
        private BindingList<UnassignedAgentInventoryViewObject> m_BindingList;
        private IMarqueeProgressBarItemPresenter m_StatusBarProgress;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Set by SetupPresenter and read by GetQueryLines and SetRepositoryName, so it must be set
        /// before the first search.
        /// </summary>
        private JobHeader m_JobHeader;
        /// <summary>
        /// Created on the first search and reused afterwards, so its DoWork and RunWorkerCompleted
        /// handlers are attached only once.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;
        private IAgentInventoryServiceClient m_AgentInventoryServiceClient;
        private IStaticBarItemPresenter m_StatusBarRecords;
        private IBarButtonPresenter m_StatusBarStopButton;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// True while the worker is fetching pages; AcceptChangesCommandHandler reads it to cancel
        /// the search before taking the selection.
        /// </summary>
        private bool m_IsSearching;
        private readonly IUnassignedAgentInventorySearchView m_View;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Identifier of the accepted row, returned by GetDialogOutput; null until a row is
        /// accepted.
        /// </summary>
        private IEntityIdentifier m_SelectedAgentInventoryIdentifier;

        #endregion

        #region Properties

        public object View { get { return m_View; } }
        public IRegionManager RegionManager { get; set; }
        /// <summary>
        /// Supplied by the host and executed only after the output identifier is set, so it must be
        /// assigned before OK or double-click is used.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public ICommand SearchCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }
        public ICommand StopCommand { get; private set; }
        public ICommand AcceptChangesCommand { get; private set; }

        public BindingSource BindingSource { get; private set; }

        private IAgentInventoryServiceClient AgentInventoryServiceClient
        {
            // Created through the factory on first use and cached for later pages and searches.
            get { return m_AgentInventoryServiceClient ?? (m_AgentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>()); }
        }

        #endregion

        #region Constructor

        public UnassignedAgentInventorySearchPresenter(IQuerySplitViewControl<IEntitySearchHostPresenter> querySplitView,
             IEntitySearchHostPresenter entitySearchHostPresenter,
             IStatusBarGridPresenter<UnassignedAgentInventoryViewObject> listPresenter,
             IDelegateCommandFactory delegateCommandFactory,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IUnassignedAgentInventorySearchView view,
            IMessageBoxService messageBoxService)
        {
            m_QuerySplitView = querySplitView;
            m_View = view;
            m_MessageBoxService = messageBoxService;
            // The split view goes into the view's container panel, where it is docked to fill it.
            m_View.SetSplitViewControl(m_QuerySplitView as Control);

            m_EntitySearchHostPresenter = entitySearchHostPresenter;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Commands must exist before SetPresenter, SetupGrid and SetupStatusBar, which bind
            // them to the OK button, the grid double-click and the Stop button.
            CreateCommands(delegateCommandFactory);

            // BindingSource wraps the list so the grid and AcceptChangesCommandHandler share one
            // current row.
            m_BindingList = new BindingList<UnassignedAgentInventoryViewObject>();
            BindingSource = new BindingSource { DataSource = m_BindingList };


            m_QuerySplitView.Presenter = entitySearchHostPresenter;
            m_ListPresenter = listPresenter;

            m_View.SetPresenter(this);

            // The query editor's search action is given SearchCommand, so it starts
            // SearchCommandHandler.
            m_EntitySearchHostPresenter.Search = SearchCommand;
            SetupGrid();
            SetupStatusBar();

            // Query editor goes in the first pane, the grid with its status bar in the second.
            m_QuerySplitView.SetView1(m_EntitySearchHostPresenter.HostView, 110);
            m_QuerySplitView.SetView2(m_ListPresenter.View);

        }

        /// <summary>
        /// Stores the job header and configures the query editor with a repository name chosen from
        /// the header's origin and destination.
        /// </summary>
        public void SetupPresenter(JobHeader jobHeader)
        {
            m_JobHeader = jobHeader;
            SetupQueryPresenter();
        }

        /// <summary>
        /// Returns the identifier set by the last accepted row, or null if none was accepted.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_SelectedAgentInventoryIdentifier;
        }

        #endregion

        #region Methods

        private void SetupQueryPresenter()
        {
            var repositoryName = SetRepositoryName();
            m_EntitySearchHostPresenter.SetupPresenter(repositoryName);
        }

        private void SetupGrid()
        {
            // Builds columns from the named grid builder, then routes double-clicks to the same
            // handler as OK and binds the grid to BindingSource.
            m_ListPresenter.BuildGrid(GridBuilderNames.UnassignedAgentInventoryGridBuilderName);
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            m_ListPresenter.DataSource = BindingSource;
        }

        /// <summary>
        /// Adds a record-count caption, a marquee progress bar that starts stopped, and a Stop
        /// button bound to StopCommand; the search handlers later update all three.
        /// </summary>
        private void SetupStatusBar()
        {
            m_StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            m_StatusBarRecords.Width = 500;

            m_StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            m_StatusBarProgress.Stopped = true;
            m_StatusBarProgress.Width = 200;
            m_StatusBarProgress.ControlAlignment = ControlAlignment.Left;

            m_StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            m_StatusBarStopButton.Caption = "Stop";
            m_StatusBarStopButton.Image = Resources.Stop;
            m_StatusBarStopButton.PaintStyle = ButtonPaintStyle.Standard;
            m_StatusBarStopButton.ControlAlignment = ControlAlignment.Left;
            m_StatusBarStopButton.BindCommand(StopCommand);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SearchCommand = delegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            // Double-click reuses AcceptChangesCommandHandler; the rows passed as its argument are
            // ignored because the handler reads BindingSource.Current.
            DoubleClickCommand =
                delegateCommandFactory.CreateDelegateCommand<IEnumerable<UnassignedAgentInventoryViewObject>>(
                    AcceptChangesCommandHandler);
            StopCommand = delegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // A running search is cancelled first so the worker stops requesting further pages
            // once a selection is taken.
            if (m_IsSearching)
            {
                StopCommand.Execute(null);
            }

            var selectedAgentInventory = BindingSource.Current as UnassignedAgentInventoryViewObject;

            // With no current row an alert is shown and the dialog stays open with its output
            // unchanged.
            if (selectedAgentInventory == null)
            {
                m_MessageBoxService.Alert(Resources.UnassignedAgentInventorySearchPresenterNoItemSelectedCaption, Resources.UnassignedAgentInventorySearchPresenterNoItemSelectedMessage);
                return;
            }

            // Turns the row's AgentInventoryId Guid into an IAgentInventory entity identifier for
            // GetDialogOutput.
            m_SelectedAgentInventoryIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(selectedAgentInventory.AgentInventoryId);

            // Runs after the output is set, so the host reading GetDialogOutput sees the accepted
            // identifier.
            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Cancellation is only requested; the worker checks it between pages, so a page already
        /// being fetched is still added to the list.
        /// </summary>
        private void StopCommandHandler(object obj)
        {
            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.CancelAsync();
            }

            // The marquee stops at once, without waiting for the worker to end.
            m_StatusBarProgress.Stopped = true;
        }

        /// <summary>
        /// Builds the query, starts the worker, then pumps UI messages until the worker is idle, so
        /// this method returns only after the search has ended.
        /// </summary>
        private void SearchCommandHandler(object obj)
        {
            // Re-enabled in FindUnassignedAgentInventoryRecordsCompleted on both the success and
            // error paths.
            m_EntitySearchHostPresenter.ToggleSearchEnabled(false);
            m_StatusBarProgress.Stopped = false;
            // Takes the groups the user built in the query editor, under the query name
            // FindUnassignedAgentInventory.
            var queryGroups = m_EntitySearchHostPresenter.GetSequoiaQuery("FindUnassignedAgentInventory").QueryGroups.ToList();
            var queryLines = GetQueryLines();
            if (queryLines.Any())
            {
                // If the user's groups hold no lines at all they are dropped, leaving the job
                // filter group on its own.
                if (!queryGroups.SelectMany(x => x.QueryLines).Any())
                {
                    queryGroups = new List<IQueryGroup>();
                }
                // The job group is joined with And when it is the only group and with Or
                // otherwise; e.g. one user group with a line gives Count 1, so the new group gets
                // QueryOperator.Or.
                queryGroups.Add(new QueryGroup(queryGroups.Count > 0 ? QueryOperator.Or : QueryOperator.And, queryLines));
            }
            var sequoiaQuery = new SequoiaQuery("FindUnassignedAgentInventory", queryGroups);

            // First search only: the worker is created with cancellation support and its
            // page-fetching and completion handlers are attached.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindUnassignedAgentInventoryRecords;
                m_BackgroundWorker.RunWorkerCompleted += FindUnassignedAgentInventoryRecordsCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }

            // The query reaches the worker as DoWorkEventArgs.Argument.
            m_BackgroundWorker.RunWorkerAsync(sequoiaQuery);

            // DoEvents lets the worker's Invoke calls and the completion handler run on this UI
            // thread while the loop waits.
            while (m_BackgroundWorker.IsBusy)
            {
                // Keep UI messages moving on
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends, whether it finished, was cancelled or
        /// threw.
        /// </summary>
        private void FindUnassignedAgentInventoryRecordsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // m_IsSearching is reset here because an exception skips the worker's own reset; rows
            // from pages already received stay in the list.
            if (e.Error != null)
            {
                m_IsSearching = false;
                if (m_EntitySearchHostPresenter != null)
                    m_EntitySearchHostPresenter.ToggleSearchEnabled(true);
                m_StatusBarProgress.Stopped = true;
                m_StatusBarRecords.Caption = string.Empty;
                m_MessageBoxService.Alert("Search", e.Error.Message);
                return;
            }
            m_ListPresenter.MoveFirst();
            if (m_EntitySearchHostPresenter != null)
                m_EntitySearchHostPresenter.ToggleSearchEnabled(true);
            m_StatusBarProgress.Stopped = true;
            // The count covers every row appended, including rows added before a cancellation;
            // e.g. pages of 50 and 20 rows give "Total records returned = 70".
            m_StatusBarRecords.Caption = string.Format("Total records returned = {0}", m_BindingList.Count);
        }

        /// <summary>
        /// Origin and destination together give two lines, the origin line with And and the
        /// destination line with Or; one set location gives a single And line; neither gives an
        /// empty list.
        /// </summary>
        private IList<IQueryLine> GetQueryLines()
        {
            var queriesLinesToAdd = new List<IQueryLine>();

            if (IsOriginAndDestinationSet())
            {
                UpdateQueryLines(queriesLinesToAdd, ComparisonOperator.Equal, QueryOperator.And, "OriginLocationID", m_JobHeader.Origin);
                UpdateQueryLines(queriesLinesToAdd, ComparisonOperator.Equal, QueryOperator.Or, "DestinationLocationID", m_JobHeader.Destination);

            }
            else if (!m_JobHeader.Origin.IsBusinessObjectNull())
            {
                UpdateQueryLines(queriesLinesToAdd, ComparisonOperator.Equal, QueryOperator.And, "OriginLocationID", m_JobHeader.Origin);
            }
            else if (!m_JobHeader.Destination.IsBusinessObjectNull())
            {
                UpdateQueryLines(queriesLinesToAdd, ComparisonOperator.Equal, QueryOperator.And, "DestinationLocationID", m_JobHeader.Destination);
            }

            return queriesLinesToAdd;
        }

        /// <summary>
        /// Chooses one of four repository names by which header locations are set: both, origin
        /// only, destination only, or neither.
        /// </summary>
        private string SetRepositoryName()
        {
            if (IsOriginAndDestinationSet())
            {
                return "query:\\\\findAgentInventoryWithoutOriginAndDestination";
            }

            if (!m_JobHeader.Origin.IsBusinessObjectNull())
            {
                return "query:\\\\findAgentInventoryWithDestination";
            }

            if (!m_JobHeader.Destination.IsBusinessObjectNull())
            {
                return "query:\\\\findAgentInventoryWithOrigin";
            }

            return "query:\\\\findAgentInventoryWithOriginAndDestination";
        }

        private void UpdateQueryLines(IList<IQueryLine> queriesLinesToAdd, ComparisonOperator comparisonOperator, QueryOperator queryOperator, string columnName, UnLocation unLocation)
        {
            // Each line compares the named column with the location's UnLocationID as its single
            // value.
            queriesLinesToAdd.Add(new QueryLine(string.Format("{0}", columnName), comparisonOperator, queryOperator, new object[] { unLocation.UnLocationID }));
        }

        /// <summary>
        /// True only when neither header location reports IsBusinessObjectNull.
        /// </summary>
        private bool IsOriginAndDestinationSet()
        {
            return !m_JobHeader.Origin.IsBusinessObjectNull() && !m_JobHeader.Destination.IsBusinessObjectNull();
        }

        /// <summary>
        /// Worker body, run off the UI thread: clears the list, then requests pages from page 1
        /// upward and appends each page through the grid control's Invoke until the service flags a
        /// last page or cancellation is requested.
        /// </summary>
        private void FindUnassignedAgentInventoryRecords(object sender, DoWorkEventArgs e)
        {            
            ((Control)m_ListPresenter.View).Invoke(new MethodInvoker(() => m_BindingList.Clear()));

            var query = e.Argument as ISequoiaQuery;

            // Without a query the worker ends with the list already cleared.
            if (query == null)
            {
                return;
            }

            // next holds the service's IsLastPage flag; the loop repeats while it is false.
            var next = false;
            var pageNumber = 1;

            do
            {
                // Checked once per page, before each service call; e.Cancel marks the run as
                // cancelled.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                m_IsSearching = true;
                // Each call sends the same query with the next page number: 1, 2, 3 and so on.
                var result = AgentInventoryServiceClient.FindAgentInventoriesNotLinkedToJob(query, pageNumber);
                next = result.IsLastPage;
                pageNumber++;

                // Rows are wrapped here, off the UI thread, so the Invoke block only adds them.
                var newRecords = new List<UnassignedAgentInventoryViewObject>();

                foreach (var unassignedAgentInventory in result.UnassignedAgentInventories)
                {
                    var newRecord = new UnassignedAgentInventoryViewObject(unassignedAgentInventory);
                    newRecords.Add(newRecord);                    
                }

                ((Control)m_ListPresenter.View).Invoke(new MethodInvoker(() =>
                {
                    // List-change events are off while a page is added, and one ResetBindings then
                    // refreshes the grid once per page rather than once per row.
                    m_BindingList.RaiseListChangedEvents = false;
                    foreach (var record in newRecords)
                    {
                        m_BindingList.Add(record);
                    }
                    m_BindingList.RaiseListChangedEvents = true;
                    BindingSource.ResetBindings(false);
                }));
            
            } while (!next);

            // Reached only after the last page; cancellation and exceptions leave through other
            // paths.
            m_IsSearching = false;
        }

        /// <summary>
        /// Search is allowed before the first worker exists and whenever it is idle.
        /// </summary>
        private bool CanExecuteSearch(object arg)
        {
            return m_BackgroundWorker == null || (m_BackgroundWorker != null && !m_BackgroundWorker.IsBusy);
        }

        /// <summary>
        /// Passes the close on to the grid, split view and query editor presenters, in that order.
        /// </summary>
        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
            m_QuerySplitView.HostClosed();
            m_EntitySearchHostPresenter.HostClosed();
        }

        #endregion
    }
}
