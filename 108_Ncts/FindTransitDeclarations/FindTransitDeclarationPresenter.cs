/*
 * Combines a query panel, a results grid with its status bar and a summary pane in one split view,
 * for finding transit declarations. A search builds a query from the query panel and runs it on a
 * background worker, which pulls matching records from the NCTS service in batches. Each batch is
 * passed to the grid's UI thread and added to a list behind one BindingSource; once Initialise has
 * run, both the grid and the summary read that BindingSource. The context-menu and double-click
 * commands load the selected row's declaration, arrival or movement through the persistence
 * controller and publish an event to open it. HostClosed unsubscribes from window resize events
 * and closes the child presenters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations
{
    public class FindTransitDeclarationPresenter : IFindTransitDeclarationPresenter, INotifyWindowClosed
    {
        private readonly IStatusBarGridPresenter<FindTransitDeclarationViewObject> m_ListPresenter;

        private readonly IQuerySplitViewControl<IQueryHostPresenter> m_QuerySplitView;

        private readonly IQueryHostPresenter m_QueryPresenter;

        private readonly IEventAggregator m_EventAggregator;

        private readonly IDelegateCommandFactory m_DelegateCommandFactory;

        private List<FindTransitDeclarationViewObject> m_BindingList;

        private IBackgroundWorker m_BackgroundWorker;

        private readonly IFindTransitDeclarationSummaryPresenter m_SummaryPresenter;

        private INctsServiceClient m_NctsServiceClient;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IMessageBoxService m_MessageBoxService;

        public IQueryHostSplitViewControl<IFindTransitDeclarationPresenter> View { get; set; }

        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }

        protected IStaticBarItemPresenter StatusBarRecords { get; set; }

        protected IBarButtonPresenter StatusBarStopButton { get; set; }

        public BindingSource BindingSource { get; private set; }

        public ICommand SearchCommand { get; private set; }

        public ICommand StopCommand { get; private set; }

        private INctsServiceClient NctsServiceClient
        {
            get
            {
                // The client is created on first use and then cached; the background search is its
                // only caller here, so the first search creates it on the worker thread.
                m_NctsServiceClient = m_NctsServiceClient ?? m_ServiceClientFactory.GetServiceClient<INctsServiceClient>();

                return m_NctsServiceClient;
            }
        }

        public ICommand OpenDeclaration { get; private set; }

        public ICommand OpenArrival { get; private set; }

        public ICommand OpenMovement { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }

        public FindTransitDeclarationPresenter(
            IQueryHostSplitViewControl<IFindTransitDeclarationPresenter> view,
            IStatusBarGridPresenter<FindTransitDeclarationViewObject> listPresenter,
            IQuerySplitViewControl<IQueryHostPresenter> querySplitView, IQueryHostPresenter queryPresenter,
            IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory,
            IServiceClientFactory serviceClientFactory, IFindTransitDeclarationSummaryPresenter summaryPresenter,
            IMessageBoxService messageBoxService, IPersistenceControllerService persistenceControllerService)
        {
            m_SummaryPresenter = summaryPresenter;
            m_MessageBoxService = messageBoxService;
            View = view;
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            m_ListPresenter = listPresenter;
            m_QuerySplitView = querySplitView;
            m_QueryPresenter = queryPresenter;
            m_EventAggregator = eventAggregator;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ServiceClientFactory = serviceClientFactory;

            // The commands must exist before SetupGrid, SetupQueryPresenterAndView and
            // SetupStatusBar run, because those steps bind them to menu items, the search button
            // and the Stop button.
            CreateCommands();

            // Starts with an empty typed list so the grid and summary have a source to bind to
            // before any search has run.
            BindingSource = new BindingSource { DataSource = new List<FindTransitDeclarationViewObject>() };
            View.Presenter = this;
            View.ParentModule = "module://ncts";

            m_QueryPresenter.HostView.Title = "Find Transit Declarations";

            View.Text = "Find Transit Declarations";

            SetupGrid();

            SetupQueryPresenterAndView();

            SetupStatusBar();

            // The first pane holds the query panel above the grid and the second holds the
            // summary, so the summary sits beside both.
            View.SetView1(m_QuerySplitView);
            View.SetView2(m_SummaryPresenter.View);

            //subscribing to events
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
        }

        public void Initialise()
        {
            m_QueryPresenter.HostView.Title = "Find Transit Declarations";

            View.Text = "Find Transit Declarations";

            // The grid and summary share one BindingSource, so one ResetBindings after each batch
            // refreshes both.
            m_ListPresenter.DataSource = BindingSource;
            m_SummaryPresenter.DataSource = BindingSource;
        }

        public void HostClosed()
        {
            // Unsubscribing stops the aggregator from calling OnSequoiaResized on a presenter
            // whose views are closed.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);

            m_ListPresenter.HostClosed();
            m_QuerySplitView.HostClosed();
            m_SummaryPresenter.HostClosed();
        }

        private void CreateCommands()
        {
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            OpenDeclaration = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenDeclarationCommandHandler);
            OpenMovement = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenMovementCommandHandler);
            OpenArrival = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenArrivalCommandHandler);
        }

        private void OpenArrivalCommandHandler(object obj)
        {
            // Guards the empty selection because GetArrivalEntity calls First(), which throws on
            // an empty sequence.
            if (m_ListPresenter.SelectedRows.Count == 0)
            {
                m_MessageBoxService.Alert("Select Ncts Declaration", "Please select an arrival to open.", null);
                return;
            }

            // Null when the row has no arrival identifier, when its id is Guid.Empty, or when the
            // fetch finds no match; each case gets the same alert.
            var entity = GetArrivalEntity();
            if (entity == null)
            {
                m_MessageBoxService.Alert(Resources.OpenArrivalWindowCaption, Resources.OpenArrivalMainInstruction, Resources.OpenArrivalMessageText);
                return;
            }

            m_EventAggregator.GetEvent<OpenNctsArrivalEvent>().Publish(entity);
        }

        private NctsArrival GetArrivalEntity()
        {
            NctsArrival entity = null;

            // When several rows are selected, only the first one is used.
            var view = m_ListPresenter.SelectedRows.First();
            if (view.ArrivalIdentifier != null && view.ArrivalIdentifier.Id != Guid.Empty)
            {
                var result =
                    PersistenceController.FetchEntities<NctsArrival>(new PrimaryKeyList
                    {
                        new PrimaryKey(typeof (NctsArrival),
                                       m_ListPresenter.SelectedRows.First().ArrivalIdentifier.Id)
                    });

                // The key list holds a single key, so at most one entity is expected, and
                // FirstOrDefault gives null when none is found.
                entity = result.FirstOrDefault();
            }

            return entity;
        }

        private void OpenMovementCommandHandler(object obj)
        {
            // Guards the empty selection because GetMovementEntity calls First(), which throws on
            // an empty sequence.
            if (m_ListPresenter.SelectedRows.Count == 0)
            {
                m_MessageBoxService.Alert("Select Ncts Declaration", "Please select a movement to open.", null);
                return;
            }

            var entity = GetMovementEntity();

            m_EventAggregator.GetEvent<OpenTransitMovementEvent>().Publish(entity);
        }

        private void OpenDeclarationCommandHandler(object obj)
        {
            if (m_ListPresenter.SelectedRows.Count == 0)
            {
                m_MessageBoxService.Alert("Select Ncts Declaration", "Please select a declaration to open.", null);
                return;
            }

            // Null when the row has no declaration identifier, when its id is Guid.Empty, or when
            // the fetch finds no match.
            var entity = GetDeclarationEntity();
            if (entity == null)
            {
                m_MessageBoxService.Alert(Resources.OpenDeclarationWindowCaption, Resources.OpenDeclarationMainInstruction, Resources.OpenDeclarationMessageText);
                return;
            }

            m_EventAggregator.GetEvent<OpenNctsDeclarationEvent>().Publish(entity);
        }

        private NctsDeclaration GetDeclarationEntity()
        {
            NctsDeclaration entity = null;

            var view = m_ListPresenter.SelectedRows.First();
            if (view.DeclarationIdentifier != null && view.DeclarationIdentifier.Id != Guid.Empty)
            {
                var result =
                    PersistenceController.FetchEntities<NctsDeclaration>(new PrimaryKeyList
                    {
                        new PrimaryKey(typeof (NctsDeclaration),
                                       m_ListPresenter.SelectedRows.First().DeclarationIdentifier.Id)
                    });

                entity = result.FirstOrDefault();
            }

            return entity;
        }

        private NctsMovement GetMovementEntity()
        {
            // Fetches the movement by the first selected row's movement id and returns the first
            // match.
            var view = m_ListPresenter.SelectedRows.First();

            var result =
                PersistenceController.FetchEntities<NctsMovement>(new PrimaryKeyList
                {
                    new PrimaryKey(typeof (NctsMovement),
                                   view.MovementIdentifier.Id)
                });

            var entity = result.FirstOrDefault();
            return entity;
        }

        private void StopCommandHandler(object obj)
        {
            // Cancellation is cooperative: the worker checks CancellationPending only before each
            // batch, so a service call already running finishes first.
            if (m_BackgroundWorker != null)
                m_BackgroundWorker.CancelAsync();

            // Stops the marquee at once, before the completion handler runs.
            StatusBarProgress.Stopped = true;
        }

        /// <summary>
        /// Handles the canExecute call from ICommand.
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool CanExecuteSearch(object arg)
        {
            // Search is allowed when no worker has been created yet or when the existing worker is
            // idle.
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }


        /// <summary>
        /// Handles the Execute call from ICommand
        /// </summary>
        /// <param name="obj"></param>
        private void SearchCommandHandler(object obj)
        {
            // Disable the Search button while we are doing the search.
            m_QueryPresenter.ToggleSearchEnabled(false);
            StatusBarProgress.Stopped = false;

            // Uses the same query name that SetupQueryPresenterAndView loaded, so the criteria
            // come from the panel on screen.
            var query = m_QueryPresenter.GetSequoiaQuery("nctsDeclarationFind");

            // Create a new binding list and bind it to the grid
            m_BindingList = new List<FindTransitDeclarationViewObject>();
            // Swapping in a fresh list clears the previous results from the grid; each batch the
            // worker adds goes into this list.
            BindingSource.DataSource = m_BindingList;

            // The worker is created once and reused; its handlers are attached only at creation,
            // so they are never attached twice.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindNctsTransitDeclarations;
                m_BackgroundWorker.RunWorkerCompleted += FindNctsTransitDeclarationsCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }

            // The query travels to the worker as e.Argument.
            m_BackgroundWorker.RunWorkerAsync(query);

            // This is basically a spinlock while we wait for the background worker to finish.
            // this works at the moment but it is potentially an issue.  The background worker should allow updating
            // of the grids.
            while (m_BackgroundWorker.IsBusy)
            {
                // Pumps the message queue while waiting, so batches posted with BeginInvoke, Stop
                // clicks and the completion callback are processed and the window stays
                // responsive.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs on the UI thread when the worker ends because no rows are left, it was cancelled,
        /// or it threw.
        /// </summary>
        private void FindNctsTransitDeclarationsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_QueryPresenter != null)
                m_QueryPresenter.ToggleSearchEnabled(true);

            StatusBarProgress.Stopped = true;
            // The count covers only the rows added so far; three batches of 100 rows give "Total
            // records returned = 300", even after Stop.
            StatusBarRecords.Caption = string.Format("Total records returned = {0}", m_BindingList.Count);

            // Error is set only when the work threw, for example a failed service call; a
            // cancelled search shows no alert.
            if (e.Error != null)
                m_MessageBoxService.Alert("Find Transit Declarations", "The search could not be completed.", e.Error.Message);
        }


        private void FindNctsTransitDeclarations(object sender, DoWorkEventArgs e)
        {
            // Any argument that is not a query ends the work with no rows.
            var query = e.Argument as ISequoiaQuery;
            if (query == null)
                return;

            // Guid.Empty is the cursor for the first request; each later request passes the
            // movement id of the previous batch's last row.
            var movementId = Guid.Empty;

            while (true)
            {
                // Checked once per batch, before the next request to the service.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                // go to the server and get the next batch of declarations
                var results = NctsServiceClient.FindMatchingRecords(query, movementId);

                // if there are no more rows then break out of the loop
                if (results.Any() == false)
                    break;

                // For each NctsTransitDeclaration returned, create a viewModel class and add it to the BindingList
                var bindingList = m_BindingList;
                // The view objects are built on the worker thread; only adding them to the list
                // runs on the UI thread.
                var batch = new List<FindTransitDeclarationViewObject>();
                foreach (var nctsFind in results)
                {
                    var transitViewObject = new FindTransitDeclarationViewObject(nctsFind);
                    batch.Add(transitViewObject);
                }

                // reload the grid
                ((Control)m_ListPresenter.View).BeginInvoke((MethodInvoker)delegate
                                                               {
                                                                   // The list is bound to the grid, so it is changed
                                                                   // only on the UI thread.
                                                                   bindingList.AddRange(batch);
                                                                   // List<T> raises no change notifications, so
                                                                   // ResetBindings(false) tells the grid and summary
                                                                   // that the rows changed while the columns stayed the
                                                                   // same.
                                                                   BindingSource.ResetBindings(false);
                                                               });

                // work out the new MovementId to compare on and get the next batch
                if (results.Any())
                    movementId = results.Last().MovementIdentifier.Id;
            }
        }

        /// <summary>
        /// Inserts this form's controls into the splitter panels
        /// </summary>
        private void SetupQueryPresenterAndView()
        {
            // The panel's search button runs SearchCommand, so CanExecuteSearch decides whether it
            // is enabled.
            m_QueryPresenter.Search = SearchCommand;

            // Loads the query definition whose name matches the one GetSequoiaQuery uses in
            // SearchCommandHandler.
            m_QueryPresenter.SetupPresenter("query:\\\\nctsDeclarationFind");

            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        private void OnSequoiaResized(object obj)
        {
            // Relays the main window resize so the query panel and split view redraw at the new
            // size.
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        private void SetupStatusBar()
        {
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;

            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            // The marquee stays stopped until a search starts it.
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.Right;

            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Resources.stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
            StatusBarStopButton.ControlAlignment = ControlAlignment.Right;
            // The Stop button runs StopCommand, which cancels the worker between batches.
            StatusBarStopButton.BindCommand(StopCommand);
        }

        private void SetupGrid()
        {
            // The grid's columns come from the named grid builder.
            m_ListPresenter.BuildGrid(GridBuilderNames.NctsFindTransitDeclarationGridBuilderName);

            m_ListPresenter.AddContextMenuItem("Open Declaration", null, 10, OpenDeclaration);
            m_ListPresenter.AddContextMenuItem("Open Arrival", null, 20, OpenArrival);
            m_ListPresenter.AddContextMenuItem("NCTS Movement", null, 30, OpenMovement);

            // A double-click does the same as the "Open Declaration" menu item.
            m_ListPresenter.DoubleClickCommand = OpenDeclaration;
        }
    }

}
