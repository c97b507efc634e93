/*
 * Shows CDS declarations that are not yet linked to a job in a grid, and lets the user pick one.
 * Declarations are loaded from a CDS declaration service client on a background worker. The
 * constructor wires the commands and registers with the view. Initialise does real work only on
 * its first call: it builds the grid layout for the job's direction, stores a retry closure with
 * the same arguments and starts the fetch. When the fetch completes, the handler either shows an
 * error with a Retry option or refills the binding list that the grid is bound to. A double-click
 * records the first selected row and executes AcceptCommand, which the caller must set.
 * GetSelectedRow then prefers that recorded row over the grid's live selection.
 */
namespace CYRETIX.Sequoia.Client.Job.JobDeclarationLink
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Job.Constants;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.BusinessObjectModel;

    public class UnassignedCdsDeclarationListPresenter : IUnassignedDeclarationListPresenter
    {
        private readonly ISequoiaEntityGridPresenter<UnassignedCdsDeclarationSummary> m_GridPresenter;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IUnassignedDeclarationListView m_View;
        /// <summary>
        /// The grid's DataSource is this one list instance. Fetches clear and refill it rather than
        /// replacing it, so the binding made in SetupGrid stays valid across retries.
        /// </summary>
        private readonly BindingList<UnassignedCdsDeclarationSummary> m_GridBindingList = new BindingList<UnassignedCdsDeclarationSummary>();
        /// <summary>
        /// Set as soon as the first fetch has been started, not when it succeeds. After that,
        /// Initialise returns at once, and reloading can only happen through RetryCommand.
        /// </summary>
        private bool m_RecordsFetched;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// The row captured by the last double-click. It stays set after that, so it overrides
        /// later grid selection changes in GetSelectedRow.
        /// </summary>
        private UnassignedCdsDeclarationSummary m_SelectedDeclaration;
        /// <summary>
        /// Repeats the first fetch with the badge codes, direction and exclusion flag computed in
        /// Initialise.
        /// </summary>
        private Action m_RetryCommandAction;
        public UnassignedCdsDeclarationListPresenter(ISequoiaEntityGridPresenter<UnassignedCdsDeclarationSummary> gridPresenter, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory commandFactory, IUnassignedDeclarationListView view)
        {
            m_GridPresenter = gridPresenter;
            m_CommandFactory = commandFactory;
            m_View = view;

            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

            // The commands must exist before SetupGrid runs in Initialise, because SetupGrid hands
            // DoubleClickCommand to the grid presenter.
            CreateCommands();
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

            // Each badge becomes its Role followed by its location's IATA port code, or the Chief
            // code when the IATA code is null or empty. For example, role "AB" with an empty IATA
            // code and Chief code "123" gives "AB123".
            IList<string> badgeList = badges.Select(x => string.Format("{0}{1}", x.Role, string.IsNullOrEmpty(x.UnLocation.IataPortCode) ? x.UnLocation.ChiefCode : x.UnLocation.IataPortCode)).ToList();
            // The direction is chosen by an ordinal substring test. Any job type whose Description
            // contains "Import" maps to Import, and every other description maps to Export.
            CYRETIX.Sequoia.Common.Domain.Enum.CdsDeclarationDirectionEnum jobDirection = jobType.Description.Contains("Import") ? CdsDeclarationDirectionEnum.Import : CdsDeclarationDirectionEnum.Export;

            SetupGrid(jobDirection);

            // The closure captures the already-built badge list, so a retry sends exactly the same
            // codes without re-reading the badges.
            m_RetryCommandAction = () => FetchRecordsAsync(badgeList, jobDirection, excludeDeclarationsLinkedToAgentInventory);
            FetchRecordsAsync(badgeList, jobDirection, excludeDeclarationsLinkedToAgentInventory);
            m_RecordsFetched = true;
        }
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// This is assigned by the caller. The double-click handler executes it unconditionally.
        /// </summary>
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
            // This is null when no row is selected. The null is still stored, and AcceptCommand
            // still runs.
            UnassignedCdsDeclarationSummary declaration = m_GridPresenter.SelectedRows.FirstOrDefault();
            m_SelectedDeclaration = declaration;
            AcceptCommand.Execute(null);
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction.Invoke();
        }
        private void FetchRecordsAsync(IList<string> badges, CdsDeclarationDirectionEnum direction, bool excludeDeclarationsLinkedToAgentInventory)
        {
            // The first delegate runs the service call on the worker thread. The second handles
            // completion and touches the view and the binding list.
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                                    delegate(object obj, DoWorkEventArgs e)
                                        {
                                            e.Result = m_CdsDeclarationServiceClient.GetDeclarationsNotLinkedToJob(badges, direction, excludeDeclarationsLinkedToAgentInventory);
                                        },
                                    (obj, e) =>
                                        {
                                            // On failure, the view shows the error with a "Retry"
                                            // action, and the grid keeps whatever rows it had
                                            // before.
                                            if (e.Error != null)
                                            {
                                                m_View.ShowError(ErrorCodes.UnassignedCdsDeclarationListPresenterError, "Fetching Unassigned CDS Declarations", "An unexpected error occured when fetching Unassigned CDS Declarations. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
                                                return;
                                            }

                                            // The service result is expected to be an IList of
                                            // summaries. Those summary objects are added to the
                                            // grid list directly, with no wrapping.
                                            var unassignedCdsDeclarationSummaries = ((IList<UnassignedCdsDeclarationSummary>)e.Result);

                                            // Change notifications are switched off while
                                            // refilling, and ResetBindings raises a single reset
                                            // afterwards. That way the grid refreshes once rather
                                            // than once per added row.
                                            m_GridBindingList.RaiseListChangedEvents = false;
                                            m_GridBindingList.Clear();
                                            foreach (UnassignedCdsDeclarationSummary unassignedCdsDeclarationSummary in unassignedCdsDeclarationSummaries)
                                            {
                                                m_GridBindingList.Add(unassignedCdsDeclarationSummary);
                                            }
                                            m_GridBindingList.RaiseListChangedEvents = true;
                                            m_GridBindingList.ResetBindings();
                                            m_View.IsBusy = false;
                                        });
            // Busy is raised before the worker starts, so it is already on when the completion
            // handler clears it.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }
        private void SetupGrid(CdsDeclarationDirectionEnum jobDirection)
        {
            // Import jobs get the import grid layout. Every other direction gets the export
            // layout.
            m_GridPresenter.BuildGrid(jobDirection == CdsDeclarationDirectionEnum.Import
                ? GridBuilderNames.CdsDeclarationsListGridBuilderName
                : GridBuilderNames.CdsExportDeclarationsListGridBuilderName);
            m_GridPresenter.DataSource = m_GridBindingList;
            m_GridPresenter.DoubleClickCommand = DoubleClickCommand;
            m_View.SetGridView(m_GridPresenter.View);
        }

        public object GetSelectedRow()
        {
            // A double-clicked row wins. Without one, this returns the grid's first selected row,
            // or null when nothing is selected.
            return m_SelectedDeclaration ?? m_GridPresenter.SelectedRows.FirstOrDefault();
        }
    }
}
