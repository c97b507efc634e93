/*
 * Shows Chief declarations not yet linked to a job in a grid and resolves the chosen row into a
 * Declaration business object. A text query is built from the badge IDs, the job's direction and
 * its transport mode. The query is sent through a lazily created job service client on a
 * background worker, and each result is wrapped in a view object added to the grid's binding list.
 * Unlike the CDS presenter, the grid is built once in the constructor with a single layout. Fetch
 * errors are logged, and the view offers a Retry that reruns the same fetch. GetSelectedRow needs
 * PersistenceController to be set by the caller.
 */
namespace CYRETIX.Sequoia.Client.Job.JobDeclarationLink
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Job.Constants;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class UnassignedChiefDeclarationListPresenter : IUnassignedDeclarationListPresenter
    {
        private readonly IGridPresenter<UnassignedChiefDeclarationViewObject> m_GridPresenter;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IUnassignedDeclarationListView m_View;
        private readonly BindingList<UnassignedChiefDeclarationViewObject> m_GridBindingList = new BindingList<UnassignedChiefDeclarationViewObject>();
        /// <summary>
        /// Set once the first fetch has started, so later Initialise calls do nothing, whatever the
        /// outcome of that fetch.
        /// </summary>
        private bool m_RecordsFetched;
        private UnassignedChiefDeclarationViewObject m_SelectedDeclaration;
        private Action m_RetryCommandAction;
        /// <summary>
        /// There is one logger per class, keyed by the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This stays null until the JobServiceClient property is first read; after that the
        /// created client is reused.
        /// </summary>
        private IJobServiceClient m_JobServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        public UnassignedChiefDeclarationListPresenter(IGridPresenter<UnassignedChiefDeclarationViewObject> gridPresenter, IDelegateCommandFactory commandFactory, IUnassignedDeclarationListView view, IServiceClientFactory serviceClientFactory)
        {
            m_GridPresenter = gridPresenter;
            m_CommandFactory = commandFactory;
            m_View = view;
            m_ServiceClientFactory = serviceClientFactory;
            CreateCommands();
            // The grid layout does not depend on the job type here, so it is built at construction
            // time. CreateCommands must run first so that DoubleClickCommand is non-null when
            // SetupGrid hands it to the grid.
            SetupGrid();
            m_View.SetPresenter(this);
        }

        public object View
        {
            get
            {
                return m_View;
            }
        }

        public void Initialise(IEnumerable<Badge> badges, JobType jobType, bool excludeDeclarationsLinkedToAgentInventory)
        {
            if (m_RecordsFetched)
            {
                return;
            }

            // The closure keeps the badges sequence itself, so every retry re-enumerates it and
            // rebuilds the query text.
            m_RetryCommandAction = () => FetchRecordsAsync(badges, jobType);

            FetchRecordsAsync(badges, jobType);
            m_RecordsFetched = true;
        }

        public ICommand RetryCommand { get; private set; }

        public ICommand AcceptCommand { get; set; }

        public IPersistenceController PersistenceController { get; set; }

        private ICommand DoubleClickCommand { get; set; }

        private void CreateCommands()
        {
            DoubleClickCommand = m_CommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void DoubleClickCommandHandler(object obj)
        {
            UnassignedChiefDeclarationViewObject declaration = m_GridPresenter.SelectedRows.FirstOrDefault();
            m_SelectedDeclaration = declaration;
            AcceptCommand.Execute(null);
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction.Invoke();
        }

        private void FetchRecordsAsync(IEnumerable<Badge> badges, JobType jobType)
        {
            // The query text is built on the calling thread before the worker starts. Only the
            // service call runs in the background.
            ISequoiaQuery constructedQuery = ConstructSequoiaQueryToRetrieveUnassignedDeclarations(jobType, badges);

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                                    delegate(object obj, DoWorkEventArgs e)
                                        {
                                            // The first read of JobServiceClient creates the
                                            // client here, on the worker thread.
                                            IList<IUnassignedChiefDeclaration> unassignedCdsDeclarationSummaries = JobServiceClient.GetUnassignedChiefDeclarations(constructedQuery);
                                            e.Result = unassignedCdsDeclarationSummaries;
                                        },
                                    (obj, e) =>
                                        {
                                            if (e.Error != null)
                                            {
                                                // A worker error is logged and then passed to
                                                // FailedFetch, which shows the error with a Retry
                                                // action.
                                                Logger.Error(x => x.Message("An unexpected exception occured when fetching unassigned Chief declarations").Exception(e.Error));
                                                FailedFetch();
                                                return;
                                            }

                                            var unassignedChiefDeclarations = ((IList<IUnassignedChiefDeclaration>)e.Result);
                                            // Exceptions thrown while wrapping results or
                                            // refilling the list are caught and logged here,
                                            // rather than routed to FailedFetch.
                                            try
                                            {
                                                SuccessfulFetch(unassignedChiefDeclarations);
                                                return;
                                            }
                                            catch (Exception ex)
                                            {

                                                Logger.Error(x => x.Message("An unexpected exception occured when fetching unassigned Chief declarations").Exception(ex));
                                            }

                                        });

            m_View.IsBusy = true;

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The query joins three parts with " AND ". For badge IDs A and B on an air import job,
        /// the result is " BadgeID IN ('A','B') AND IsImport = 1 AND IsExport = 0 AND
        /// (TransportModeID = '&lt;air mode ID&gt;' OR TransportModeID IS NULL)".
        /// </summary>
        private ISequoiaQuery ConstructSequoiaQueryToRetrieveUnassignedDeclarations(JobType jobType, IEnumerable<Badge> badges)
        {
            var stringBuilder = new StringBuilder();
            ConstructBadgesPortionOfQuery(badges, stringBuilder);

            stringBuilder.Append(" AND ");

            ConstructJobTypePortionOfQuery(jobType, stringBuilder);

            stringBuilder.Append(" AND ");

            ConstructTransportModePortionOfQuery(jobType, stringBuilder);

            return new SequoiaQuery(stringBuilder.ToString());
        }
        /// <summary>
        /// Each badge ID is written between single quotes and followed by a comma. The Remove call
        /// then drops the comma after the last ID before the closing parenthesis.
        /// </summary>
        private void ConstructBadgesPortionOfQuery(IEnumerable<Badge> badges, StringBuilder sb)
        {
            sb.Append(" BadgeID IN ");
            sb.Append("(");
            foreach (Badge badge in badges)
            {
                sb.Append('\'');
                sb.Append(badge.BadgeID);
                sb.Append('\'');
                sb.Append(',');
            }
            sb.Remove(sb.Length - 1, 1);
            sb.Append(")");
        }

        /// <summary>
        /// The two flags are always written as a complementary pair. Any job type that
        /// IsImportJobType rejects is treated as an export.
        /// </summary>
        private void ConstructJobTypePortionOfQuery(JobType jobType, StringBuilder sb)
        {
            // if import then is import =1 and is Export = 0
            if (IsImportJobType(jobType))
            {
                sb.Append("IsImport = 1");
                sb.Append(" AND ");
                sb.Append("IsExport = 0");
            }
            else // is export job so is Export = 1 and is Import = 0
            {
                sb.Append("IsImport = 0");
                sb.Append(" AND ");
                sb.Append("IsExport = 1");
            }
        }

        /// <summary>
        /// The whole clause is wrapped in parentheses so that its OR terms stay grouped under the
        /// surrounding AND conditions.
        /// </summary>
        private void ConstructTransportModePortionOfQuery(JobType jobType, StringBuilder sb)
        {
            sb.Append("(");
            // Air Import or Air Export = 'e3770a3f-e1d1-4786-8c54-9b1c00e4f15a'
            sb.Append("TransportModeID = ");
            // The comparisons use rows fetched through the job type's own PersistenceManager, so
            // both sides come from the same manager.
            if (jobType == JobTypeDataRow.AirImport(jobType.PersistenceManager) || jobType == JobTypeDataRow.AirExport(jobType.PersistenceManager))
            {
                sb.Append('\'');
                sb.Append("e3770a3f-e1d1-4786-8c54-9b1c00e4f15a");
                sb.Append('\'');
            }
            // Ocean Import or Ocean Export -> 'f309f713-f0fa-40d3-9ce8-9d2c00ee0dd8'
            else if (jobType == JobTypeDataRow.OceanImport(jobType.PersistenceManager) || jobType == JobTypeDataRow.OceanExport(jobType.PersistenceManager))
            {
                sb.Append('\'');
                sb.Append("f309f713-f0fa-40d3-9ce8-9d2c00ee0dd8");
                sb.Append('\'');
            }
            // Road Import or Road Export -> '576b41f5-3cc3-45e3-95f4-9b1c00e94df8' or '359b467d-62a2-4C7a-abcf-a9f200e73ba0'
            else if (jobType == JobTypeDataRow.RoadImport(jobType.PersistenceManager) || jobType == JobTypeDataRow.RoadExport(jobType.PersistenceManager))
            {
                sb.Append('\'');
                sb.Append("576b41f5-3cc3-45e3-95f4-9b1c00e94df8");
                sb.Append('\'');
                // Road jobs accept either of two transport mode IDs, joined by OR inside the same
                // parentheses.
                sb.Append(" OR TransportModeID = ");
                sb.Append('\'');
                sb.Append("359b467d-62a2-4C7a-abcf-a9f200e73ba0");
                sb.Append('\'');
            }

            // This term is appended for every job type, so declarations with no transport mode
            // match whatever the job's mode.
            sb.Append(" OR TransportModeID IS NULL");
            sb.Append(")");
        }
        /// <summary>
        /// Returns true only for the air, ocean and road import rows. Any other job type counts as
        /// export in ConstructJobTypePortionOfQuery.
        /// </summary>
        private bool IsImportJobType(JobType jobType)
        {
            return jobType == JobTypeDataRow.AirImport(jobType.PersistenceManager) ||
                   jobType == JobTypeDataRow.OceanImport(jobType.PersistenceManager) ||
                   jobType == JobTypeDataRow.RoadImport(jobType.PersistenceManager);
        }

        private void SuccessfulFetch(IList<IUnassignedChiefDeclaration> unassignedChiefDeclarations)
        {
            // Notifications are suspended during the refill, and one ResetBindings refreshes the
            // grid once at the end.
            m_GridBindingList.RaiseListChangedEvents = false;
            m_GridBindingList.Clear();
            foreach (IUnassignedChiefDeclaration unassignedChiefDeclaration in unassignedChiefDeclarations)
            {
                // Each result is wrapped rather than copied, so the grid row reads and writes the
                // service entity itself.
                var pmDeclaration = new UnassignedChiefDeclarationViewObject(unassignedChiefDeclaration);
                m_GridBindingList.Add(pmDeclaration);
            }
            m_GridBindingList.RaiseListChangedEvents = true;
            m_GridBindingList.ResetBindings();
            m_View.IsBusy = false;
        }

        private void FailedFetch()
        {
            // The error code constant is the one the CDS presenter also uses. The "Retry" action
            // is expected to reach RetryCommand.
            m_View.ShowError(ErrorCodes.UnassignedCdsDeclarationListPresenterError, "Fetching Unassigned Declarations", "An unexpected error occured when fetching Unassigned Declarations. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }

        private void SetupGrid()
        {
            m_GridPresenter.BuildGrid(GridBuilderNames.DeclarationsListGridBuilderName);
            m_GridPresenter.DataSource = m_GridBindingList;
            m_GridPresenter.DoubleClickCommand = DoubleClickCommand;
            m_View.SetGridView(m_GridPresenter.View);
        }

        public object GetSelectedRow()
        {
            // Every call queries the persistence layer again for the chosen row. A double-clicked
            // row takes precedence over the current selection.
            return GetDeclarationBusinessObjectFromSelectedRow(m_SelectedDeclaration ?? m_GridPresenter.SelectedRows.FirstOrDefault());
        }

        private IServiceClientFactory ServiceClientFactory
        {
            get { return m_ServiceClientFactory; }
        }

        private IJobServiceClient JobServiceClient
        {
            // The client is created on first access through the factory, then cached in
            // m_JobServiceClient.
            get { return m_JobServiceClient ?? (m_JobServiceClient = ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }
        
        private Declaration GetDeclarationBusinessObjectFromSelectedRow(UnassignedChiefDeclarationViewObject selectedRow)
        {
            // With no row selected, this returns null without querying.
            if (selectedRow == null)
            {
                return null;
            }

            var declarationQuery = BusinessObjectModel.RdbLibrary.DeclarationQueries.GetDeclarationById(selectedRow.DeclarationId);
            // The row's DeclarationId is looked up, and the first match is kept. Null is returned
            // when IsBusinessObjectNull reports it as a null business object.
            Declaration declaration = PersistenceController.FetchEntities<Declaration>(declarationQuery).FirstOrDefault();
            if (!declaration.IsBusinessObjectNull())
            {
                return declaration;
            }
            return null;
        }
    }
}
