/*
 * Drives a search-and-browse screen for ICS2 declarations: a query panel in one pane of a split
 * view builds a query, and a grid in the other pane shows the results. A search runs on a
 * background worker that pulls result pages from the declaration service and fills a binding list.
 * After each page it asks the UI thread to refresh the grid, while status-bar items show progress,
 * a stop button and a record count. Grid context-menu commands either publish events to open or
 * create a declaration, or walk from a declaration to the shipment, consolidation, job or CDS
 * record it is linked to and publish an event that opens that record. The constructor wires
 * everything in a fixed order and subscribes to main-window resizes, and HostClosed removes that
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration
{
    public class FindIcsDeclarationPresenter : IFindIcsDeclarationPresenter, INotifyWindowClosed
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly IQueryHostPresenter m_QueryPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        /// <summary>
        /// Created on the first search and reused for later ones, so its DoWork and
        /// RunWorkerCompleted handlers are attached exactly once; it stays null until then, which
        /// CanExecuteSearch treats as idle.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;

        private readonly IStatusBarGridPresenter<IcsDeclarationFindViewObject> m_ListPresenter;

        /// <summary>
        /// Replaced with a fresh list at the start of every search and filled from the worker
        /// thread; the grid sees it only through BindingSource, which is repointed to each new
        /// list.
        /// </summary>
        private BindingList<IcsDeclarationFindViewObject> m_BindingList;

        private readonly IQuerySplitViewControl<IFindIcsDeclarationPresenter> m_QuerySplitView;

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IMessageBoxService m_MessageBoxService;
        private IConsolidationServiceClient m_ConsolidationService;
        private IShipmentServiceClient m_ShipmentService;
        private IJobServiceClient m_JobService;
        private IEntityLinkingServiceClient m_EntityLinkingService;

        /// <summary>
        /// One logger shared by all instances, keyed to this class through reflection on the
        /// declaring type of the static initialiser.
        /// </summary>
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public IDomainEntitiesProvider DomainEntitiesProvider { get; }

        public IQuerySplitViewControl<IFindIcsDeclarationPresenter> View { get; set; }
        protected IStaticBarItemPresenter StatusBarRecords { get; set; }
        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
        protected IBarButtonPresenter StatusBarStopButton { get; set; }

        /// <summary>
        /// Stays the same object for the presenter's lifetime: the grid is bound to it once in
        /// Initialise, and each search only swaps its DataSource.
        /// </summary>
        public BindingSource BindingSource { get; private set; }
        public ICommand OpenIcsDeclaration { get; set; }
        public ICommand NewIcsDeclaration { get; set; }

        public ICommand OpenParentIcsDeclaration { get; set; }

        public ICommand SearchCommand { get; private set; }

        public ICommand StopCommand { get; set; }

        /// <summary>
        /// Each of these client properties creates its service client on first read and caches it
        /// in the matching field, so a client is only made if a code path reaches it. This one is
        /// also read from the background worker thread during a search.
        /// </summary>
        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                m_IcsDeclarationServiceClient = m_IcsDeclarationServiceClient ?? m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                return m_IcsDeclarationServiceClient;
            }
        }

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                m_ConsolidationService = m_ConsolidationService ?? m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                return m_ConsolidationService;
            }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                m_ShipmentService = m_ShipmentService ?? m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                return m_ShipmentService;
            }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                m_JobService = m_JobService ?? m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                return m_JobService;
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                m_EntityLinkingService = m_EntityLinkingService ?? m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                return m_EntityLinkingService;
            }
        }

        public FindIcsDeclarationPresenter(IQuerySplitViewControl<IFindIcsDeclarationPresenter> querySplitView, 
                                           IStatusBarGridPresenter<IcsDeclarationFindViewObject> listPresenter, IQueryHostPresenter queryPresenter, IEventAggregator eventAggregator,
                                           IDelegateCommandFactory delegateCommandFactory, 
                                           IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService, IEventPublicationService eventPublicationService
            )
        {
            DomainEntitiesProvider = domainEntitiesProvider;
            m_QuerySplitView = querySplitView;
            View = m_QuerySplitView;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_QueryPresenter = queryPresenter;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_EventPublicationService = eventPublicationService;
            m_ListPresenter = listPresenter;
            // Gives the view a back-reference so it can reach the presenter's commands and
            // properties.
            View.Presenter = this;
            BindingSource = new BindingSource();

            // Must run before the three setup calls below, because they hand the command
            // properties to the grid, the query panel and the stop button; if it ran later, those
            // would receive null.
            CreateCommands();
            m_QueryPresenter.HostView.Title = Properties.Resources.FindIcsDeclarationMainViewCaption;
            View.Text = Properties.Resources.FindIcsDeclarationMainViewCaption;

            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();

            // Paired with the Unsubscribe in HostClosed, so the aggregator stops calling into a
            // closed screen.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
        }


        #region IPresenter implimentation
        public void Initialise()
        {
            m_QueryPresenter.HostView.Title = Properties.Resources.FindIcsDeclarationMainViewCaption;
            View.Text = Properties.Resources.FindIcsDeclarationMainViewCaption;
            // Binds the grid to the long-lived BindingSource; search results only appear in the
            // grid once this has run.
            m_ListPresenter.DataSource = BindingSource;
        }
        #endregion

        #region Private Methods

        private void SetupGrid()
        {
            m_ListPresenter.BuildGrid(GridBuilderNames.FindIcsDeclarationGridBuilderName);
            m_ListPresenter.AddContextMenuItem("New declaration", Properties.Resources.Add, 10, NewIcsDeclaration);
            m_ListPresenter.AddContextMenuItem("Open declaration", Properties.Resources.Open, 20, OpenIcsDeclaration);
            m_ListPresenter.AddContextMenuItem("Open parent", null, 20, OpenParentIcsDeclaration);
            // Double-clicking a row runs the same command as the Open declaration menu item.
            m_ListPresenter.DoubleClickCommand = OpenIcsDeclaration;
        }

        private void CreateCommands()
        {
            OpenIcsDeclaration = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenIcsDeclarationHandler,
                                                                                          "action://safetyandsecurity/ics2/declaration/create");
            NewIcsDeclaration = m_DelegateCommandFactory.CreateDelegateCommand<object>(NewIcsDeclarationHandler,
                                                                                          "action://safetyandsecurity/ics2/declaration/create");
            OpenParentIcsDeclaration = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenParentIcsDeclarationHandler,
                                                                                          "action://safetyandsecurity/ics2/declaration/create");
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
        }

        private bool CanExecuteSearch(object obj)
        {
            // True when no search has been started yet or the worker has finished, so a new search
            // cannot be started through this command while one is running.
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        private void SearchCommandHandler(object obj)
        {
            // Searching is disabled and the marquee started here; FindIcsDeclarationsCompleted
            // reverses both.
            m_QueryPresenter.ToggleSearchEnabled(false);
            StatusBarProgress.Stopped = false;
            var query = m_QueryPresenter.GetSequoiaQuery("icsDeclarationFind");

            // A new list, rather than clearing the old one, drops a previous search's rows in one
            // step.
            m_BindingList = new BindingList<IcsDeclarationFindViewObject>();
            BindingSource.DataSource = m_BindingList;

            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();

                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindIcsDeclarations;
                m_BackgroundWorker.RunWorkerCompleted += FindIcsDeclarationsCompleted;
            }

            // If a previous run is still busy, cancellation is only requested here; the worker
            // notices it at its next page boundary.
            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }
            m_BackgroundWorker.RunWorkerAsync(query);

            // Keeps this handler from returning until the search ends while still pumping window
            // messages. Because of that pumping, the grid refreshes posted by the worker, the Stop
            // button and other UI input are processed in the meantime.
            while (m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs on the worker thread and pages through results. The first request passes a null
        /// token and each later one passes the token from the previous page. With three pages, the
        /// calls use null, then page one's token, then page two's token, and the loop stops when
        /// page three reports IsLastPage. An empty page also ends the loop. Cancellation is checked
        /// only before each request, so a page that is already being fetched is still added.
        /// </summary>
        private void FindIcsDeclarations(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //Quick and dirty get the data
            var query = e.Argument as ISequoiaQuery;

            // Any argument that is not a query ends the work at once, with no rows and no error.
            if (query == null)
                return;

            Guid? nextPageToken = null;
            while (true)
            {
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                var page = IcsDeclarationServiceClient.GetFindIcsDeclarationPage(query, nextPageToken);
                if (!page.Results.Any())
                    break;

                // List-change notifications are switched off while rows are added from this
                // thread, so no bound control is told about each Add off the UI thread. A single
                // ResetBindings on the UI thread then redraws the grid for the whole page.
                m_BindingList.RaiseListChangedEvents = false;

                foreach (var result in page.Results)
                {
                    m_BindingList.Add(new IcsDeclarationFindViewObject(result));
                }

                m_BindingList.RaiseListChangedEvents = true;

                //Thread safe call to update display.
                ((Control)m_ListPresenter.View).BeginInvoke(new MethodInvoker(
                    () =>
                    {
                        // Runs on the UI thread through BeginInvoke without waiting, so the worker
                        // carries on fetching the next page while the grid refreshes.
                        BindingSource.ResetBindings(false);
                    }));


                if (page.IsLastPage)
                    break;

                nextPageToken = page.NextPageToken;
            }
        }

        /// <summary>
        /// Re-enables searching and stops the marquee whether the search succeeded, failed or was
        /// stopped. A failure is logged, shown in the status bar and raised as an alert. Otherwise
        /// the caption reports how many rows reached the list, so a search stopped after 100 rows
        /// reads Total records returned = 100.
        /// </summary>
        private void FindIcsDeclarationsCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            m_QueryPresenter?.ToggleSearchEnabled(true);
            StatusBarProgress.Stopped = true;
            if (e.Error != null)
            {
                Logger.Debug(x => x.Message("Ics declaration search failed: " + e.Error.Message));
                StatusBarRecords.Caption = "Search failed";
                m_MessageBoxService.Alert("ICS2 ENS Declaration", "Search failed", e.Error.Message);
                return;
            }
            StatusBarRecords.Caption = string.Format("Total records returned = {0}", m_BindingList.Count);
        }

        private void StopCommandHandler(object obj)
        {
            // Only requests cancellation; the worker exits at its next page boundary, and the
            // completion handler then writes the record count.
            m_BackgroundWorker?.CancelAsync();
            // Stops the marquee at once instead of waiting for the worker; the completion handler
            // sets it to stopped again.
            StatusBarProgress.Stopped = true;
        }


        private void OnSequoiaResized(object obj)
        {
            // Both panes are refreshed whenever the main window resizes.
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        private void SetupStatusBar()
        {
            // Each status bar item is created through the grid presenter and kept in a property,
            // so the search and stop handlers can update it.
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;

            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            // Starts stopped; SearchCommandHandler runs it, and the completion and stop handlers
            // halt it.
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.Right;

            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Properties.Resources.Stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndImage;
            StatusBarStopButton.ControlAlignment = ControlAlignment.Right;
            StatusBarStopButton.BindCommand(StopCommand);
        }

        private void SetupQueryPresenterAndView()
        {
            //Setup presenter
            m_QueryPresenter.Search = SearchCommand;
            m_QueryPresenter.SetupPresenter("query:\\\\importControlSystemDeclarationFind");

            //Setup view
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            // The query panel fills the first pane of the split view and the results grid fills
            // the second.
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        /// <summary>
        /// Opens the first selected row by publishing its local reference number. A list typed with
        /// object elements matches the first case, and it counts only if its first item is a find
        /// view object. A list typed with the view object matches the second case, where an empty
        /// list publishes null. Any other argument, including a single row object, publishes
        /// nothing.
        /// </summary>
        private void OpenIcsDeclarationHandler(object obj)
        {
            Logger.Debug(x => x.Message("Received request to open Ics Declaration."));
            switch (obj)
            {
                case IList<object> objectList:
                    if (objectList.FirstOrDefault() is IcsDeclarationFindViewObject declarationFindViewObject)
                    {
                        m_EventAggregator.GetEvent<OpenIcsDeclarationEvent>().Publish(declarationFindViewObject.LocalReferenceNumber);
                        return;
                    }
                    break;
                case IList<IcsDeclarationFindViewObject> viewObjectsList:
                    var masterviewObject = viewObjectsList.FirstOrDefault();
                    m_EventAggregator.GetEvent<OpenIcsDeclarationEvent>().Publish(masterviewObject?.LocalReferenceNumber);
                    break;
            }
        }

        private void NewIcsDeclarationHandler(object arg)
        {
            Logger.Debug(x => x.Message("Received request to create new Ics Declaration."));

            // Publishes a create request with an empty source list, so the declaration is created
            // without starting from any selected object.
            m_EventAggregator.GetEvent<CreateIcsDeclarationEvent>().Publish(new CreateIcsDeclarationEventPayload{ObjectsToCreateFrom = new List<object>()});
        }

        /// <summary>
        /// Walks from the selected row to its parent record in steps: local reference number, then
        /// locally stored declaration, then entity identifier, then linked parent identifier, then
        /// an open event. Each helper returns null to stop the chain. Only the missing-parent step
        /// tells the user; the other steps just log.
        /// </summary>
        private void OpenParentIcsDeclarationHandler(object arg)
        {

            if (!IsValidArgument(arg))
            {
                return;
            }

            var lrn = ExtractLocalReferenceNumber(arg);

            var declaration = GetIcsDeclaration(lrn);

            if (declaration == null)
            {
                return;
            }

            var icsIdentifier = GetIcsIdentifier(declaration);

            if (icsIdentifier == null)
            {
                return;
            }

            var parentIdentifier = GetParentIdentifier(icsIdentifier);

            if (parentIdentifier == null)
            {
                return;
            }

            OpenParentEntity(parentIdentifier);
        }

        private static bool IsValidArgument(object arg)
        {
            // Any non-generic IList passes, including an empty one. In that case
            // ExtractLocalReferenceNumber yields null, and that null is passed on to the lookup.
            if (!(arg is System.Collections.IList))
            {
                Logger.Debug(x => x.Message("Received request to create new Ics Declaration and arg is null or empty"));
                return false;
            }

            Logger.Debug(x => x.Message("Received request to create new Ics Declaration."));
            return true;
        }

        private static string ExtractLocalReferenceNumber(object arg)
        {
            // Uses the same matching rules as OpenIcsDeclarationHandler: the first element of
            // either list shape supplies the number, and anything else gives null.
            switch (arg)
            {
                case IList<object> objectList when objectList.FirstOrDefault() is IcsDeclarationFindViewObject declarationFindViewObject:
                    return declarationFindViewObject.LocalReferenceNumber;

                case IList<IcsDeclarationFindViewObject> viewObjectsList:
                    return viewObjectsList.FirstOrDefault()?.LocalReferenceNumber;
            }

            return null;
        }

        private IIcsDeclaration GetIcsDeclaration(string lrn)
        {
            var declaration = m_IcsDeclarationServiceClient.GetLocallyStoredIcsDeclaration(lrn);

            if (declaration == null)
            {
                Logger.Debug(x => x.Message("IcsDeclarationServiceClient has null IcsDeclaration"));
                return null;
            }

            return declaration;
        }

        private IEntityIdentifier GetIcsIdentifier(IIcsDeclaration declaration)
        {
            var identifier = DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration);

            if (identifier == null)
            {
                Logger.Debug(x => x.Message("DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity has null IEntityIdentifier"));
                return null;
            }

            return identifier;
        }

        private IEntityIdentifier GetParentIdentifier(IEntityIdentifier icsIdentifier)
        {
            // Parent types are tried in a fixed order: shipment, consolidation, job, then CDS
            // declaration. The first non-null link wins and later services are not called, so a
            // declaration linked to both a shipment and a job opens the shipment.
            var parentEntity = ShipmentServiceClient.GetShipmentLinkedToIcsDeclaration(icsIdentifier) ??
                               ConsolidationServiceClient.GetConsolidationLinkedToIcsDeclaration(icsIdentifier) ??
                               JobServiceClient.GetJobLinkedWithIcsDeclaration(icsIdentifier) ??
                               EntityLinkingServiceClient.GetCdsDeclarationLinkedToIcsDeclaration(icsIdentifier);

            if (parentEntity == null)
            {
                Logger.Debug(x => x.Message("Could not locate shipment or consolidation linked with ICS declaration"));
                // This is the only failure in the open-parent chain that is shown to the user.
                m_MessageBoxService.Alert("ICS2 ENS Declaration", "Unable to open parent", "This ICS2 ENS declaration is not linked to any parent record");
                return null;
            }

            return parentEntity;
        }

        private void OpenParentEntity( IEntityIdentifier entityIdentifier)
        {
            var parentEntityType = entityIdentifier.EntityType;

            // Dispatch is on the identifier's entity type name; a type other than these four
            // publishes nothing.
            switch (parentEntityType)
            {
                case "IShipment":
                    Logger.Debug(x => x.Message("IEntityIdentifier is IShipment"));
                    m_EventPublicationService.PublishEvent("event://shipment/openShipmentById", entityIdentifier);
                    break;
                case "IConsolidation":
                    Logger.Debug(x => x.Message("IEntityIdentifier is IConsolidation"));
                    m_EventPublicationService.PublishEvent("event://consolidation/openConsolidationById", entityIdentifier);
                    break;
                case "IJobHeader":
                    Logger.Debug(x => x.Message("IEntityIdentifier is IJobHeader"));
                    m_EventPublicationService.PublishEvent("event://job/openJobById", entityIdentifier);
                    break;
                case "ICdsDeclaration":
                    Logger.Debug(x => x.Message("IEntityIdentifier is ICdsDeclaration"));
                    // CDS declarations are opened with the identifier wrapped in a payload, while
                    // the other three targets receive the identifier itself.
                    m_EventPublicationService.PublishEvent("event://cds/openDeclaration", new OpenCdsDeclarationEventPayload{DeclarationIdentifier = entityIdentifier});
                    break;
            }
        }

        /// <summary>
        /// Undoes the constructor's resize subscription and passes the close on to the grid
        /// presenter.
        /// </summary>
        public void HostClosed()
        {
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
        }

        #endregion
    }
}
