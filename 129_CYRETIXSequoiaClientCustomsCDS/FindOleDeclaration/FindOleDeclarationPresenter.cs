/*
 * Drives a search screen in which a query panel and a result grid sit side by side in a split
 * view, and each grid row is a FindOleDeclarationViewObject wrapping one service page result. A
 * search builds a query from the query presenter, then a background worker fetches pages one at a
 * time and appends them to a fresh binding list, refreshing the grid on the UI thread after each
 * page. The status bar shows a marquee while searching, a Stop button and the final record count.
 * Context-menu commands open the selected declaration or its job by publishing events, or send a
 * status query batch for the selected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FindOleDeclaration
{
    public class FindOleDeclarationPresenter : IFindOleDeclarationPresenter, INotifyWindowClosed
    {
        /// <summary>
        /// Shared by all instances; the logging service is keyed to the declaring type, which is
        /// found by reflection when the type is initialised.
        /// </summary>
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IEventAggregator m_EventAggregator;
        private readonly IQueryHostPresenter m_QueryPresenter;
        /// <summary>
        /// Created on the first search and reused afterwards, so its DoWork and RunWorkerCompleted
        /// handlers are attached exactly once.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;
        private readonly IStatusBarGridPresenter<FindOleDeclarationViewObject> m_ListPresenter;
        /// <summary>
        /// Replaced with a new list on every search; the worker thread appends rows to it while
        /// BindingSource points at it.
        /// </summary>
        private BindingList<FindOleDeclarationViewObject> m_BindingList;
        private readonly IQuerySplitViewControl<IFindOleDeclarationPresenter> m_QuerySplitView;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Backing fields for the lazily created service clients below; they stay null until first
        /// used.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IStaticBarItemPresenter m_StatusBarRecords;
        private IMarqueeProgressBarItemPresenter m_StatusBarProgress;
        private IBarButtonPresenter m_StatusBarStopButton;
        private IExportMessageProcessingServiceClient m_ExportMessageProcessingServiceClient;

        public BindingSource BindingSource { get; }
        public IQuerySplitViewControl<IFindOleDeclarationPresenter> View { get; set; }
        public ICommand OpenOleDeclarationCommand { get; private set; }
        public ICommand OpenJobCommand { get; private set; }
        public ICommand UpdateStatusCommand { get; private set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand StopCommand { get; private set; }

        /// <summary>
        /// Asks the factory for a client on first access and caches it; the first access happens on
        /// the worker thread inside FindOfflineExportDeclarations.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient => m_CdsDeclarationServiceClient ??
                                                                            (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());

        /// <summary>
        /// Created and cached in the same way, and first used when Update Status runs.
        /// </summary>
        private IExportMessageProcessingServiceClient MessageProcessingServiceClient => m_ExportMessageProcessingServiceClient ??
                                                                                        (m_ExportMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>());

        /// <summary>
        /// Wires the screen together. CreateCommands must run before SetupGrid,
        /// SetupQueryPresenterAndView and SetupStatusBar, because those three bind the command
        /// properties, which stay null until CreateCommands assigns them.
        /// </summary>
        public FindOleDeclarationPresenter(IStatusBarGridPresenter<FindOleDeclarationViewObject> listPresenter,
            IQuerySplitViewControl<IFindOleDeclarationPresenter> querySplitView, IServiceClientFactory serviceClientFactory,
            IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory, IQueryHostPresenter queryPresenter,
            IMessageBoxService messageBoxService, IEventPublicationService eventPublicationService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_QuerySplitView = querySplitView;
            View = m_QuerySplitView;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_QueryPresenter = queryPresenter;
            m_MessageBoxService = messageBoxService;
            m_EventPublicationService = eventPublicationService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ListPresenter = listPresenter;

            View.Presenter = this;
            View.Text = Resources.FindCdsOleDeclarationMainViewCaption;
            queryPresenter.HostView.Title = Resources.FindCdsOleDeclarationMainViewCaption;
            BindingSource = new BindingSource();

            CreateCommands(delegateCommandFactory);
            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();

            // Paired with the Unsubscribe in HostClosed, so a closed screen stops reacting to
            // main-window resizes.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
        }

        /// <summary>
        /// Re-lays out both halves of the split view after the main window changes size.
        /// </summary>
        private void OnSequoiaResized(object obj)
        {
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        #region StatusBar

        /// <summary>
        /// Adds three status-bar items: a records caption 500 wide, a marquee 200 wide that starts
        /// stopped and runs only while a search is active, and a Stop button bound to StopCommand.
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
            m_StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
            m_StatusBarStopButton.ControlAlignment = ControlAlignment.Left;
            m_StatusBarStopButton.BindCommand(StopCommand);
        }

        #endregion

        #region SetupPresenters

        private void SetupQueryPresenterAndView()
        {
            m_QueryPresenter.Search = SearchCommand;
            // The key findCdsOleDeclaration here matches the name that SearchCommandHandler passes
            // to GetSequoiaQuery.
            m_QueryPresenter.SetupPresenter("query:\\\\findCdsOleDeclaration");

            // View1 holds the query panel and View2 holds the result grid.
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        private void SetupGrid()
        {
            m_ListPresenter.BuildGrid("grid://findCdsOleDeclarationGridBuilderName");
            m_ListPresenter.AddContextMenuItem("Open", Resources.Open, 10, OpenOleDeclarationCommand);
            m_ListPresenter.AddContextMenuItem("Job", null, 20, OpenJobCommand);
            m_ListPresenter.AddContextMenuItem("Update Status", null, 30, UpdateStatusCommand);

            // Double-clicking a row runs the same command as the Open context-menu item.
            m_ListPresenter.DoubleClickCommand = OpenOleDeclarationCommand;
        }

        /// <summary>
        /// Only SearchCommand is given a can-execute check; the selection-based handlers guard
        /// against an empty selection themselves.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            StopCommand = delegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            SearchCommand = delegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            OpenOleDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenOleDeclarationCommandHandler);
            OpenJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenJobCommandHandler);
            UpdateStatusCommand = delegateCommandFactory.CreateDelegateCommand<object>(UpdateStatusCommandHandler);
        }

        #endregion

        #region SearchCommand

        /// <summary>
        /// Starts a search: it disables the search control, starts the marquee, builds the query,
        /// binds a fresh empty list, and then runs the worker and pumps UI messages until the
        /// worker finishes.
        /// </summary>
        private void SearchCommandHandler(object obj)
        {
            m_QueryPresenter.ToggleSearchEnabled(false);
            m_StatusBarProgress.Stopped = false;

            var query = m_QueryPresenter.GetSequoiaQuery("findCdsOleDeclaration");

            // A new list for each search clears the previous results; it must exist and be bound
            // before the worker starts, because the worker adds rows to m_BindingList.
            m_BindingList = new BindingList<FindOleDeclarationViewObject>();
            BindingSource.DataSource = m_BindingList;

            // Handlers are attached only when the worker is first created; attaching them on every
            // search would run the page fetch and the completion handler several times per search.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindOfflineExportDeclarations;
                m_BackgroundWorker.RunWorkerCompleted += FindSafetyAndSecurityDeclarationCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
                m_BackgroundWorker.CancelAsync();

            m_BackgroundWorker.RunWorkerAsync(query);

            // Blocks this handler until the worker finishes while still processing window
            // messages, so the BeginInvoke grid refreshes, the Stop button and repaints keep
            // working during the search.
            while (m_BackgroundWorker.IsBusy)
                Application.DoEvents();
        }

        /// <summary>
        /// Runs when the worker ends, whether it finished, failed or was cancelled. An exception
        /// thrown by the worker arrives as e.Error and is shown both in the status bar and in an
        /// alert; otherwise the caption reports how many rows were loaded. A cancelled search also
        /// takes the count branch, so if Stop was pressed after two pages of 50 rows the caption
        /// reads Total records returned = 100.
        /// </summary>
        private void FindSafetyAndSecurityDeclarationCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_QueryPresenter?.ToggleSearchEnabled(true);
            m_StatusBarProgress.Stopped = true;
            if (e.Error != null)
            {
                m_StatusBarRecords.Caption = $"Search failed: {e.Error.Message}";
                m_MessageBoxService.Alert(Resources.FindCdsOleDeclarationMainViewCaption, "The search could not be completed.", e.Error.Message);
                return;
            }
            m_StatusBarRecords.Caption = $"Total records returned = {m_BindingList.Count}";
        }

        /// <summary>
        /// Runs on the worker thread. It requests pages with the query and a page token, appends
        /// every result as a view object, and moves on using each page's NextPageToken. For three
        /// pages it sends null, then the first page's token, then the second page's token, and
        /// stops when the third page reports IsLastPage; an empty page also ends the loop.
        /// </summary>
        private void FindOfflineExportDeclarations(object sender, DoWorkEventArgs e)
        {
            // An argument that is not a query ends the work at once, so the completion handler
            // reports zero records.
            if (!(e.Argument is ISequoiaQuery query))
                return;

            Guid? pageToken = null;
            while (true)
            {
                // Cancellation is checked only before each page request, so Stop takes effect
                // after the current request has returned and its rows have been added.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                var optimiseFindOleDeclarationsPage = CdsDeclarationServiceClient.GetFindCdsOleDeclarationPage(query, pageToken);

                if (!optimiseFindOleDeclarationsPage.Results.Any())
                    break;

                // Suppresses a change notification for every added row; the grid is instead
                // refreshed once per page below.
                m_BindingList.RaiseListChangedEvents = false;
                foreach (var findOleDeclarationPageResult in optimiseFindOleDeclarationsPage.Results)
                {
                    var findOleDeclarationViewObject = new FindOleDeclarationViewObject(findOleDeclarationPageResult);
                    m_BindingList.Add(findOleDeclarationViewObject);
                }

                // Notifications are turned back on, then ResetBindings is posted to the list
                // view's control with BeginInvoke so the grid refresh runs on the UI thread; the
                // view must be a Control, or the cast throws InvalidCastException.
                m_BindingList.RaiseListChangedEvents = true;
                ((Control)m_ListPresenter.View).BeginInvoke(new MethodInvoker(() => { BindingSource.ResetBindings(false); }));
                if (optimiseFindOleDeclarationsPage.IsLastPage)
                    break;

                pageToken = optimiseFindOleDeclarationsPage.NextPageToken;
            }
        }

        /// <summary>
        /// A search is allowed before the first search and whenever the worker is idle.
        /// </summary>
        private bool CanExecuteSearch(object arg)
        {
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        #endregion

        #region StopCommand

        /// <summary>
        /// Only requests cancellation, and does nothing before the first search; the worker stops
        /// at its next page boundary and the completion handler then re-enables search, while the
        /// marquee stops at once.
        /// </summary>
        private void StopCommandHandler(object obj)
        {
            m_BackgroundWorker?.CancelAsync();
            m_StatusBarProgress.Stopped = true;
        }

        #endregion

        #region UpdateStatusCommand

        /// <summary>
        /// Sends one batch containing the UniqueConsignmentReference of every selected row, so
        /// unlike Open and Job this command accepts several rows. Failures are logged and rethrown
        /// to the caller unchanged.
        /// </summary>
        private void UpdateStatusCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            if (!selectedRows.Any())
                return;

            IList<string> uniqueConsignmentReferenceNumber = selectedRows.Select(findOleDeclarationViewObject => findOleDeclarationViewObject.UniqueConsignmentReference).ToList();

            try
            {
                MessageProcessingServiceClient.SendOleQueryBatch(uniqueConsignmentReferenceNumber);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while sending a OLE query batch. See error logs").Exception(e));
                throw;
            }
        }

        #endregion

        #region OpenJobCommand

        /// <summary>
        /// Opens the job of a single selected row. Nothing happens when no row is selected, and
        /// more than one row shows an alert; otherwise the row's JobId becomes an IJobHeader
        /// identifier, which is published as an event addressed by a URI string.
        /// </summary>
        private void OpenJobCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            if (!selectedRows.Any())
                return;

            if (selectedRows.Count > 1)
            {
                m_MessageBoxService.Alert(Resources.OpenJobFromCdsOledeclarationAlertMessageWindowCaption,
                    Resources.OpenJobFromCdsOledeclarationAlertMessageWindowMainInstruction, "");
                return;
            }

            var findOleDeclarationViewObject = selectedRows[0];

            var jobHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(findOleDeclarationViewObject.JobId);
            m_EventPublicationService.PublishEvent("event://job/openJobById", jobHeaderIdentifier);
        }

        #endregion

        #region OpenOleDeclarationCommand

        /// <summary>
        /// Follows the same single-row rule as the Job command, but the published payload is the
        /// row's UniqueConsignmentReference string rather than an entity identifier.
        /// </summary>
        private void OpenOleDeclarationCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            if (!selectedRows.Any())
                return;

            if (selectedRows.Count > 1)
            {
                m_MessageBoxService.Alert(Resources.OpenCdsOledeclarationAlertMessageWindowCaption,
                     Resources.OpenCdsOledeclarationAlertMessageMainInstruction, "");
                return;
            }

            var findOleDeclarationViewObject = selectedRows[0];

            m_EventPublicationService.PublishEvent("event://cds/offlineExportDeclaration/openDeclaration", findOleDeclarationViewObject.UniqueConsignmentReference);
        }

        #endregion

        #region INotifyWindowClosed

        /// <summary>
        /// Repeats the captions set in the constructor and binds the grid to BindingSource;
        /// searches only swap BindingSource.DataSource, so the grid need not be rebound after each
        /// search.
        /// </summary>
        public void Initialise()
        {
            m_QueryPresenter.HostView.Title = Resources.FindCdsOleDeclarationMainViewCaption;
            View.Text = Resources.FindCdsOleDeclarationMainViewCaption;
            m_ListPresenter.DataSource = BindingSource;
        }

        /// <summary>
        /// Undoes the resize subscription made in the constructor and lets the list presenter close
        /// as well.
        /// </summary>
        public void HostClosed()
        {
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
        }

        #endregion


    }
}
