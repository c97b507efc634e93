/*
 * Runs a modal search for jobs not yet linked to a shipment and returns the IDs of the rows the
 * user selects. SetupPresenter must run before any search, because the search reads the shipment
 * and its already-associated job IDs. The search command adds a job-type line, derived from the
 * shipment type, to the user's query groups. A background worker then pages through the job
 * service, drops jobs that are already associated, and appends each page to the binding list
 * behind the grid. The status bar shows progress and a record count or error, and its Stop button
 * cancels the worker between pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using IRegionManager = Microsoft.Practices.Composite.Regions.IRegionManager;
using QueryOperator = CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums.QueryOperator;

namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    public class UnassignedJobSearchPresenter : IUnassignedJobSearchPresenter
    {
        /// <summary>
        /// Filled by the accept handler and returned by GetDialogOutput. Each accept appends to it,
        /// and this class never clears it.
        /// </summary>
        private readonly IList<Guid> m_JobHeaderIds = new List<Guid>();

        private readonly IEntitySearchHostPresenter m_EntitySearchHostPresenter;
        private readonly IStatusBarGridPresenter<UnassignedJobViewObject> m_ListPresenter;
        private readonly BindingList<UnassignedJobViewObject> m_BindingList;

        private IMarqueeProgressBarItemPresenter m_StatusBarProgress;

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private Shipment m_Shipment;
        private IBackgroundWorker m_BackgroundWorker;
        private IJobServiceClient m_JobServiceClient;
        private IStaticBarItemPresenter m_StatusBarRecords;
        private IBarButtonPresenter m_StatusBarStopButton;
        /// <summary>
        /// Set to true on the worker thread while pages are being fetched. The accept handler reads
        /// it to decide whether to stop a running search first.
        /// </summary>
        private bool m_IsSearching;
        private readonly IUnassignedJobSearchView m_View;
        /// <summary>
        /// Jobs whose IDs appear here are removed from every page of results. Assigned by
        /// SetupPresenter, so a search before that call has no list to filter against.
        /// </summary>
        private IList<Guid> m_AssociatedJobHeaderIds;
        private readonly IQuerySplitViewControl<IEntitySearchHostPresenter> m_QuerySplitView;

        #region IPresenter Members

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        #endregion

        #region IModalDialogPresenter Members

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        #endregion

        public ICommand SearchCommand { get; private set; }
        public ICommand StopCommand { get; private set; }
        public ICommand AcceptChangesCommand { get; private set; }
        public BindingSource BindingSource { get; }

        private IJobServiceClient JobServiceClient
        {
            // The client is created on first use and then reused for every page of every search.
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        public UnassignedJobSearchPresenter(
            IQuerySplitViewControl<IEntitySearchHostPresenter> querySplitView,
            IEntitySearchHostPresenter entitySearchHostPresenter,
            IServiceClientFactory serviceClientFactory,
            IUnassignedJobSearchView view,
            IDelegateCommandFactory delegateCommandFactory,
            IStatusBarGridPresenter<UnassignedJobViewObject> listPresenter)
        {
            m_QuerySplitView = querySplitView;
            m_View = view;
            m_View.SetSplitViewControl(m_QuerySplitView as Control);
            m_EntitySearchHostPresenter = entitySearchHostPresenter;
            m_ServiceClientFactory = serviceClientFactory;
            m_View = view;
            m_ListPresenter = listPresenter;

            // Commands must exist before SetPresenter binds AcceptChangesCommand to the view,
            // before the search host receives SearchCommand, and before SetupStatusBar binds
            // StopCommand to the Stop button.
            CreateCommands(delegateCommandFactory);

            m_BindingList = new BindingList<UnassignedJobViewObject>();
            BindingSource = new BindingSource {DataSource = m_BindingList};
            m_QuerySplitView.Presenter = entitySearchHostPresenter;
            m_ListPresenter = listPresenter;

            m_View.SetPresenter(this);

            m_EntitySearchHostPresenter.Search = SearchCommand;

            SetupGrid();
            SetupStatusBar();

            m_QuerySplitView.SetView1(m_EntitySearchHostPresenter.HostView, 110);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SearchCommand = delegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            StopCommand = delegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // A running worker is asked to cancel so no more pages are added while the selection
            // is read. Rows already loaded stay in the list.
            if (m_IsSearching)
            {
                StopCommand.Execute(null);
            }
            // Only rows whose IsSelected flag is true contribute their JobHeaderId. The order
            // follows the grid's binding list.
            foreach (var jobHeaderId in m_BindingList.Where(x => x.IsSelected))
            {
                m_JobHeaderIds.Add(jobHeaderId.JobHeaderId);
            }

            // AcceptCommand is assigned from outside this class and is expected to close the
            // dialog, after which the host calls GetDialogOutput.
            AcceptCommand.Execute(null);
        }


        // STOP
        private void StopCommandHandler(object obj)
        {
            // CancelAsync only raises CancellationPending. The worker notices it before requesting
            // the next page, so the page in flight still completes and is shown.
            m_BackgroundWorker?.CancelAsync();
            m_StatusBarProgress.Stopped = true;
        }

        // SEARCH
        private void SearchCommandHandler(object obj)
        {
            // Search is disabled here and re-enabled only in the completed handler, which runs
            // whether the search ends normally, fails or is cancelled.
            m_EntitySearchHostPresenter.ToggleSearchEnabled(false);
            m_StatusBarProgress.Stopped = false;

            var groups = m_EntitySearchHostPresenter.GetSequoiaQuery("FindUnassignedJob").QueryGroups.ToList();

            var queryLines = GetQueryLines();

            if (queryLines.Any())
            {
                // If the user entered no query lines at all, the empty groups are discarded so the
                // job-type group stands alone. Otherwise it is appended to the user's groups.
                if (!groups.SelectMany(x => x.QueryLines).Any())
                {
                    groups = new List<IQueryGroup>();
                }

                // The first group gets QueryOperator.None and later groups get And. For example,
                // if the user has 2 groups, the job-type group joins them as a third group with
                // And. With no user lines, it becomes the only group, with None.
                groups.Add(new QueryGroup(groups.Count > 0 ? QueryOperator.And : QueryOperator.None, queryLines));
            }

            var query = new SequoiaQuery("FindUnassignedJob", groups);

            // The worker and its two handlers are created once and reused, so the handlers are
            // never attached twice.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindUnassignedJobRecords;
                m_BackgroundWorker.RunWorkerCompleted += FindUnassignedJobRecordsCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }

            m_BackgroundWorker.RunWorkerAsync(query);

            // The UI thread spins here, pumping messages, until the worker finishes. This keeps
            // the grid updates and the Stop button responsive while the handler itself does not
            // return.
            while (m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        private void FindUnassignedJobRecordsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after success, failure or cancellation. After a cancel,
            // e.Error is null, so the caption reports however many rows were loaded before the
            // stop.
            m_ListPresenter.MoveFirst();
            m_EntitySearchHostPresenter?.ToggleSearchEnabled(true);
            m_StatusBarProgress.Stopped = true;
            if (e.Error != null)
            {
                m_IsSearching = false;
                m_StatusBarRecords.Caption = string.Format("Search failed: {0}", e.Error.Message);
                return;
            }
            m_StatusBarRecords.Caption = string.Format("Total records returned = {0}", m_BindingList.Count);
        }

        /// <summary>
        /// Runs on the worker thread. It clears the list through Invoke on the grid's control,
        /// because the binding list is bound to that grid. It then requests pages until the service
        /// reports the last page, and marshals each page's rows back to the UI thread.
        /// </summary>
        private void FindUnassignedJobRecords(object sender, DoWorkEventArgs e)
        {
            ((Control)m_ListPresenter.View).Invoke(new MethodInvoker(() => m_BindingList.Clear()));

            var sequoiaQuery = e.Argument as ISequoiaQuery;

            if (sequoiaQuery == null)
            {
                return;
            }

            var query = sequoiaQuery;
            // Page numbering starts at 1 and goes up by one per request.
            var pagingOffset = 1;
            FindJobsNotLinkedToShipmentResult result;

            do
            {
                // The check happens before each request, so a cancel leaves the pages already
                // added in place.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                m_IsSearching = true;
                result = JobServiceClient.FindJobsNotLinkedToShipment(query, pagingOffset);
                pagingOffset++;

                var viewObjects = new List<UnassignedJobViewObject>();

                // Each surviving header is modified in place by SetUnlocationCodes before it is
                // wrapped, so the grid shows the shortened values.
                foreach (var unassignedJobHeader in FilterUnSavedJobsAlreadyAssociatedToShipment(result))
                {
                    SetUnlocationCodes(unassignedJobHeader);
                    var viewObject = new UnassignedJobViewObject(unassignedJobHeader);
                    viewObjects.Add(viewObject);
                }

                ((Control)m_ListPresenter.View).Invoke(
                    new MethodInvoker(() =>
                    {
                        // Change events are suspended while a page is added, then a single
                        // ResetBindings refreshes the grid once per page instead of once per row.
                        m_BindingList.RaiseListChangedEvents = false;
                        foreach (var viewObject in viewObjects)
                        {
                            m_BindingList.Add(viewObject);
                        }
                        m_BindingList.RaiseListChangedEvents = true;
                        BindingSource.ResetBindings(false);
                    }));

            } while (!result.IsLastPage);

            m_IsSearching = false;
        }

        private IList<UnassignedJobHeader> FilterUnSavedJobsAlreadyAssociatedToShipment(
            FindJobsNotLinkedToShipmentResult result)
        {
            // A header is kept only when its JobHeaderId differs from every associated ID. An
            // empty associated list keeps all headers.
            return result.UnassignedJobHeaders.Where(
                resultUnassignedJobHeader => m_AssociatedJobHeaderIds.All(x => x != resultUnassignedJobHeader.JobHeaderId)).ToList();
        }

        private void SetUnlocationCodes(UnassignedJobHeader unassignedJobHeader)
        {
            // Origin and Destination are shortened only for shipments of this one type. Other
            // types pass through unchanged.
            if (m_Shipment.ShipmentTypeID != Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E"))
            {
                return;
            }

            // Keeps the 3 characters starting at index 2, so "ABCDEF" becomes "CDE". A null value
            // stays null, but a non-null value shorter than 5 characters throws, and the error
            // surfaces as "Search failed" in the status bar.
            var destination = unassignedJobHeader.Destination?.Substring(2,3);
            unassignedJobHeader.Destination = destination;
            var origin = unassignedJobHeader.Origin?.Substring(2, 3);
            unassignedJobHeader.Origin = origin;
        }

        // QUERY
        private IList<IQueryLine> GetQueryLines()
        {
            IList<IQueryLine> queryLines = new List<IQueryLine>();

            // Always produces exactly one line, which matches JobTypeID to the ID translated from
            // the shipment's type.
            UpdateQueryLines(queryLines,
                ComparisonOperator.Equals,
                QueryOperator.None,
                "JobTypeID",
                m_Shipment.ShipmentType);

            return queryLines;
        }

        private void UpdateQueryLines(IList<IQueryLine> queriesLinesToAdd,
            ComparisonOperator comparisonOperator,
            QueryOperator queryOperator,
            string columnName, ShipmentType shipmentType)
        {
            var jobTypeId = ShipmentTypeToJobTypeTranslator(shipmentType);
            queriesLinesToAdd.Add(new QueryLine(string.Format("{0}", columnName), comparisonOperator, queryOperator,
                new object[] {jobTypeId}));
        }

        /// <summary>
        /// Maps each of five fixed shipment type IDs to a fixed job type ID. Any other shipment
        /// type yields Guid.Empty, and that empty ID is still used as the JobTypeID filter value.
        /// </summary>
        private Guid ShipmentTypeToJobTypeTranslator(ShipmentType shipmentType)
        {
            // Completed the following a ShipmentTypeID to JobTypeID translation
            Guid jobTypeId = new Guid();

            if (shipmentType.ShipmentTypeID == Guid.Parse("BDB64A8B-18EB-4AC4-B834-F761C123131A"))
            {
                jobTypeId = Guid.Parse("F99CE6B5-70BB-45A3-B909-04B782CA7331");
            }

            else if (shipmentType.ShipmentTypeID == Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E"))
            {
                jobTypeId = Guid.Parse("D2B00043-D838-4D5C-8E39-9E0700BCAE40");
            }

            else if (shipmentType.ShipmentTypeID == Guid.Parse("CBAE8B16-0001-4592-8C43-9E3F00A7587C"))
            {
                jobTypeId = Guid.Parse("EA5E49E6-3270-42AD-8C69-9E0700BD40FD");
            }

            else if (shipmentType.ShipmentTypeID == Guid.Parse("338640F4-226A-42AF-A0FD-9E3F00A76BF3"))
            {
                jobTypeId = Guid.Parse("6D8611C7-AB74-4781-B78B-9E0700BD4E15");
            }

            else if (shipmentType.ShipmentTypeID == Guid.Parse("D6D109A4-4910-4F51-A608-94282E17FB36"))
            {
                jobTypeId = Guid.Parse("6E8E5E62-5646-497A-BE01-A0CC99628EC4");
            }

            return jobTypeId;
        }

        private bool CanExecuteSearch(object arg)
        {
            // Search is allowed before the first worker exists and whenever the existing worker is
            // idle.
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        // SETUP
        public void SetupPresenter(Shipment shipment, IList<Guid> associatedJobHeadersIds)
        {
            // Must be called before the first search. It also points the search host at the stored
            // query for unassigned jobs.
            m_Shipment = shipment;
            m_AssociatedJobHeaderIds = associatedJobHeadersIds;
            SetupQueryPresenter();
        }

        private void SetupQueryPresenter()
        {
            var query = "query:\\\\findUnassignedJobsForShipment";
            m_EntitySearchHostPresenter.SetupPresenter(query);
        }

        public object GetDialogOutput()
        {
            // Returns the live list of selected job IDs. It stays empty unless the accept handler
            // has run.
            return m_JobHeaderIds;
        }

        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
            m_QuerySplitView.HostClosed();
            m_EntitySearchHostPresenter.HostClosed();
        }

        private void SetupStatusBar()
        {
            // RECORD COUNT
            m_StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            m_StatusBarRecords.Width = 500;

            // PROGRESS BAR
            m_StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();

            // The marquee starts idle. The search handler starts it, and the completed and stop
            // handlers stop it.
            m_StatusBarProgress.Stopped = true;
            m_StatusBarProgress.Width = 200;
            m_StatusBarProgress.ControlAlignment = ControlAlignment.Right;

            // STOP BUTTON
            m_StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            m_StatusBarStopButton.Caption = "Stop";
            m_StatusBarStopButton.Image = Resources.Stop;
            m_StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
            m_StatusBarStopButton.ControlAlignment = ControlAlignment.Right;
            // The Stop button runs the same command as the accept handler uses to cancel a running
            // search.
            m_StatusBarStopButton.BindCommand(StopCommand);
        }

        private void SetupGrid()
        {
            // The grid's columns come from a named builder, and its rows come from the
            // BindingSource over the binding list that the worker fills.
            m_ListPresenter.BuildGrid(GridBuilderNames.UnassignedJobsGridBuilderName);
            m_ListPresenter.DataSource = BindingSource;
        }
    }
}
