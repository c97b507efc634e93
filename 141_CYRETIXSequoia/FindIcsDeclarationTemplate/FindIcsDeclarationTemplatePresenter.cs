/*
 * Drives a search screen for ICS declaration templates: a query panel and a results grid share a
 * split view, and grid commands turn the selected row into event aggregator publications for new,
 * open and delete. The constructor must run CreateCommands before the setup methods, since they
 * bind the command properties it fills. A search builds a query from the query panel, swaps in a
 * fresh binding list and runs a background worker that pages results from the declaration service
 * into that list, resetting grid bindings on the UI thread after each page. The completion handler
 * re-enables search and reports the record count or the error, and the Stop button cancels the
 * worker between pages. HostClosed drops the resize subscription and forwards closing to the grid
 * presenter.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.Enum;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using Microsoft.Practices.Composite.Events;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.Properties;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclarationTemplate
{
    public class FindIcsDeclarationTemplatePresenter : IFindIcsDeclarationTemplatePresenter
    {
        #region Constructor

        public FindIcsDeclarationTemplatePresenter(IQuerySplitViewControl<IFindIcsDeclarationTemplatePresenter> querySplitView,
            IServiceClientFactory serviceClientFactory, IQueryHostPresenter queryPresenter, IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory, IStatusBarGridPresenter<IcsDeclarationTemplateFindViewObject> listPresenter, IUserInfoService userInfoService,
            IMessageBoxService messageBoxService)
        {
            m_QuerySplitView = querySplitView;
            // View and m_QuerySplitView refer to the same object; the view then gets a back
            // reference to this presenter.
            View = m_QuerySplitView;
            m_QueryPresenter = queryPresenter;
            m_EventAggregator = eventAggregator;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;
            
            m_ServiceClientFactory = serviceClientFactory;
            m_UserInfoService = userInfoService;
            View.Presenter = this;

            // One BindingSource lives for the presenter's lifetime and is handed to the grid
            // below; each search only swaps its DataSource.
            BindingSource = new BindingSource();
            // Order matters: these setup calls bind SearchCommand, OpenTemplateCommand,
            // StopCommand and the others, so CreateCommands must have filled them first or null
            // commands would be bound.
            CreateCommands();
            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();

            // Keeps the split layout in step with the main window; HostClosed removes this
            // subscription.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);

            m_QueryPresenter.HostView.Title = Resources.FindIcsDeclarationTemplatesCaption;
            View.Text = Resources.FindIcsDeclarationTemplatesCaption;
            m_ListPresenter.DataSource = BindingSource;
        }

        public void Initialise()
        {
            //Nothing to do here
        }

        #endregion

        #region Commands

        public ICommand DeleteTemplateCommand { get; private set; }

        public ICommand NewTemplateCommand { get; private set; }

        public ICommand OpenTemplateCommand { get; private set; }

        public ICommand SearchCommand { get; private set; }

        public BindingSource BindingSource { get; private set; }

        protected IStaticBarItemPresenter StatusBarRecords { get; set; }

        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }

        protected IBarButtonPresenter StatusBarStopButton { get; set; }

        public ICommand StopCommand { get; set; }

        /// <summary>
        /// Search can execute only while no search is running. The delete key passed here is the
        /// same privilege key HasUserAccessRightsToDeleteTemplate looks up.
        /// </summary>
        private void CreateCommands()
        {
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            NewTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(NewTemplateCommandHandler, "action://declaration/uk/createTemplate");
            OpenTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenTemplateCommandHandler);
            DeleteTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DeleteTemplateCommandHandler, "action://declaration/uk/deleteTemplate");
        }

        /// <summary>
        /// Deletion is only requested here, by publishing the selected template's Name after a
        /// permission check and a confirmation prompt. It returns silently on an empty selection or
        /// a declined prompt.
        /// </summary>
        private void DeleteTemplateCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            if (selectedRows?.Count == 0)
            {
                return;
            }

            // The rights check precedes the prompt, so a user without rights gets the alert and
            // never sees the delete confirmation.
            if (!HasUserAccessRightsToDeleteTemplate())
            {
                m_MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption,
                    Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
                return;
            }

            // The prompt falls back to a generic phrase when the first selected row has no name,
            // e.g. a null Name gives "this ICS2 ENS declaration template".
            string entityName = string.IsNullOrEmpty(selectedRows.First().Name)
                ? "this ICS2 ENS declaration template"
                : $"ICS2 ENS declaration template name {selectedRows.First().Name}";

            var dialogResult = m_MessageBoxService.PromptDelete(entityName);

            if (dialogResult != PromptDeleteResult.Delete)
            {
                return;
            }

            // The selection is read again after the modal prompt, and only a single row is
            // deleted: with two rows selected, nothing is published.
            var declarationTemplatesToDelete = m_ListPresenter.SelectedRows;

            if (declarationTemplatesToDelete.Count != 1)
            {
                return;
            }
            
            m_EventAggregator.GetEvent<DeleteIcsDeclarationTemplateEvent>().Publish(declarationTemplatesToDelete[0].Name);
        }

        /// <summary>
        /// Opens only when exactly one row is selected, passing its Name; the grid's double click
        /// runs this same command.
        /// </summary>
        private void OpenTemplateCommandHandler(object arg)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            if (selectedRows.Count != 1)
            {
                return;
            }

            m_EventAggregator.GetEvent<OpenIcsDeclarationTemplateEvent>().Publish(selectedRows.First().Name);
        }

        private void NewTemplateCommandHandler(object obj)
        {
            // No row data is needed to create a template, so the payload is null.
            m_EventAggregator.GetEvent<CreateIcsDeclarationTemplateEvent>().Publish(null);
        }

        /// <summary>
        /// Search is allowed before the first search, when no worker exists yet, and afterwards
        /// only while the worker is idle.
        /// </summary>
        private bool CanExecuteSearch(object obj)
        {
            if (m_BackgroundWorker == null)
            {
                return true;
            }

            return !m_BackgroundWorker.IsBusy;
        }

        /// <summary>
        /// Each search disables the query panel's search, starts the marquee and binds a brand new
        /// list, so earlier results are dropped, not appended to.
        /// </summary>
        private void SearchCommandHandler(object obj)
        {
            m_QueryPresenter.ToggleSearchEnabled(false);

            StatusBarProgress.Stopped = false;
            var query = m_QueryPresenter.GetSequoiaQuery("icsDeclarationTemplateFind");
            m_BindingList = new BindingList<IcsDeclarationTemplateFindViewObject>();
            BindingSource.DataSource = m_BindingList;

            // The worker is created lazily and reused; its handlers are attached only here, so
            // each run fires them once.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindIcsDeclarationTemplats;
                m_BackgroundWorker.RunWorkerCompleted += FindIcsDeclarationTemplatsCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }
            m_BackgroundWorker.RunWorkerAsync(query);
            // Pumps the message loop while the worker runs, so queued UI work such as the per-page
            // binding resets is processed while this handler waits.
            while (m_BackgroundWorker.IsBusy)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs when the worker ends, whether it finished, was stopped or failed. On error it shows
        /// the exception message. Otherwise it shows the rows fetched, e.g. three pages of 50 give
        /// "Total records returned = 150", which includes a partial count after Stop.
        /// </summary>
        private void FindIcsDeclarationTemplatsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_QueryPresenter?.ToggleSearchEnabled(true);

            StatusBarProgress.Stopped = true;
            if (e.Error != null)
            {
                StatusBarRecords.Caption = "Search failed";
                m_MessageBoxService.Alert(Resources.FindIcsDeclarationTemplatesCaption,
                    "The search could not be completed.", e.Error.Message);
                return;
            }
            StatusBarRecords.Caption = $"Total records returned = { m_BindingList.Count }";
        }

        /// <summary>
        /// Runs on the worker thread. It requests pages, starting with a null token, until an empty
        /// page, a page flagged last, or a cancellation request, which is checked before each
        /// fetch.
        /// </summary>
        private void FindIcsDeclarationTemplats(object sender, DoWorkEventArgs e)
        {
            var sequoiaQueryToRun = e.Argument as ISequoiaQuery;

            if (sequoiaQueryToRun == null)
            {
                return;
            }

            Guid? nextPageToken = null;

            while (true)
            {
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                
                var page = IcsDeclarationServiceClient.GetIcsTemplateFindPage(sequoiaQueryToRun, nextPageToken);
                if (!page.Results.Any()) break;

                // Change notifications are off while a page is added, so the grid is not told of
                // each row from this background thread.
                m_BindingList.RaiseListChangedEvents = false;
                foreach (var result in page.Results)
                {
                    m_BindingList.Add(new IcsDeclarationTemplateFindViewObject(result));
                    
                }
                // A single full binding reset per page is then queued onto the grid control's UI
                // thread with BeginInvoke.
                m_BindingList.RaiseListChangedEvents = true;
                ((Control)m_ListPresenter.View).BeginInvoke(new MethodInvoker(() => BindingSource.ResetBindings(false)));

                // A last page ends the loop without another call; otherwise its NextPageToken
                // drives the next request.
                if (page.IsLastPage) break;
                nextPageToken = page.NextPageToken;
            }
        }

        /// <summary>
        /// Cancellation is seen only before the next page fetch, so a page already requested still
        /// loads; the marquee stops at once.
        /// </summary>
        private void StopCommandHandler(object obj)
        {
            m_BackgroundWorker?.CancelAsync();
            StatusBarProgress.Stopped = true;
        }

        private void SetupGrid()
        {
           
            // Columns come from the named grid builder. Context menu items use the orders 10, 20
            // and 30, and double click reuses OpenTemplateCommand.
            m_ListPresenter.BuildGrid(GridBuilderNames.FindIcsDeclarationTemplateGridBuilderName);

            m_ListPresenter.AddContextMenuItem("New Template", Resources.Add, 10, NewTemplateCommand);
            m_ListPresenter.AddContextMenuItem("Open Template", Resources.Open, 20, OpenTemplateCommand);
            m_ListPresenter.AddContextMenuItem("Delete Template", Resources.delete, 30, DeleteTemplateCommand);

            m_ListPresenter.DoubleClickCommand = OpenTemplateCommand;
        }

        private void SetupStatusBar()
        {
            //This is so the grid's status bar can notify of progress from this presenter
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;

            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.Left;
            
            // The Stop button binds StopCommand, which CreateCommands must already have created.
            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Resources.Stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndImage;
            StatusBarStopButton.ControlAlignment = ControlAlignment.Left;
            StatusBarStopButton.BindCommand(StopCommand);
        }
       
        #endregion

        #region Methods

        /// <summary>
        /// Hands SearchCommand to the query panel and loads its query definition. The query panel
        /// goes in the first split pane and the grid in the second.
        /// </summary>
        private void SetupQueryPresenterAndView()
        {
            m_QueryPresenter.Search = SearchCommand;
            m_QueryPresenter.SetupPresenter("query:\\\\importControlSystemDeclarationTemplateFind");
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        /// <summary>
        /// Called on main window resize: re-lays out the query panel, then refreshes the split
        /// view.
        /// </summary>
        private void OnSequoiaResized(object obj)
        {
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        /// <summary>
        /// Must be called when the host closes, so this presenter stops receiving resize events and
        /// the grid presenter can release its own resources.
        /// </summary>
        public void HostClosed()
        {
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
        }
        
        #endregion

        #region Privates

        /// <summary>
        /// True only if the user holds the delete template privilege and it lists the "EO" role
        /// type; a missing privilege or a null role list yields false through the null-conditional
        /// chain.
        /// </summary>
        private bool HasUserAccessRightsToDeleteTemplate()
        {
            return m_UserInfoService.UserAccessRights.FirstOrDefault(x => x.PrivilegeKey.Equals("action://declaration/uk/deleteTemplate"))?.AssociatedRoleTypes?.Any(y => y.RoleTypeKey.Equals("EO")) ?? false;
        }
        
        #endregion

        #region Fields

        internal static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IEventAggregator m_EventAggregator;

        private readonly IQueryHostPresenter m_QueryPresenter;

        private readonly IStatusBarGridPresenter<IcsDeclarationTemplateFindViewObject> m_ListPresenter;

        private readonly IDelegateCommandFactory m_DelegateCommandFactory;

        /// <summary>
        /// Created on the first search and reused for all later ones.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;

        /// <summary>
        /// Replaced at the start of every search, filled on the worker thread, and read by the
        /// completion handler for the record count.
        /// </summary>
        private BindingList<IcsDeclarationTemplateFindViewObject> m_BindingList;

        private readonly IQuerySplitViewControl<IFindIcsDeclarationTemplatePresenter> m_QuerySplitView;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IMessageBoxService m_MessageBoxService;

        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;

        private readonly IUserInfoService m_UserInfoService;

        public IQuerySplitViewControl<IFindIcsDeclarationTemplatePresenter> View { get; set; }

        /// <summary>
        /// Fetched from the factory on first use and cached in m_IcsDeclarationServiceClient for
        /// later pages and searches.
        /// </summary>
        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                m_IcsDeclarationServiceClient = m_IcsDeclarationServiceClient ?? m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                return m_IcsDeclarationServiceClient;
            }
        }

        #endregion
    }
}
