/*
 * Drives a search screen for declaration templates. The query builder's host view and a result
 * grid sit side by side in a split view, and both are given the search, stop, new, open and delete
 * commands. A search runs on a background worker that pulls result pages from the CTC service one
 * token at a time. Each page is wrapped in view objects and added to a binding list on the grid
 * control's thread. The view object class wraps one find result and raises PropertyChanged
 * whenever a setter writes through to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ctc.FindDeclarationTemplate
{
    /// <summary>
    ///     Presenter for the Advanced Find Declaration template Form
    /// </summary>
    public class FindDeclarationTemplatePresenter : IFindDeclarationTemplatePresenter
    {
        /// <summary>
        /// One static logger, created for the declaring type of this class.
        /// </summary>
        internal static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IQueryHostPresenter m_QueryPresenter;
        private readonly IQuerySplitViewControl<IFindDeclarationTemplatePresenter> m_QuerySplitView;
        private readonly IStatusBarGridPresenter<CtcDeclarationTemplateFindViewObject> m_ListPresenter;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Replaced with a new list at the start of each search; BindingSource is pointed at it
        /// before the worker starts adding rows.
        /// </summary>
        private BindingList<CtcDeclarationTemplateFindViewObject> m_BindingList;
        /// <summary>
        /// Created on the first search and then reused, so its DoWork and RunWorkerCompleted
        /// handlers are attached only once.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;
        private ICtcServiceClient m_CtcServiceClient;

        /// <summary>
        ///     This Command is raised from the Delete Template Context menu item.  Provides a check before The Template
        ///     is deleted.
        /// </summary>
        public ICommand DeleteTemplateCommand { get; private set; }

        /// <summary>
        ///     This Command is assigned to the Open Template event.
        /// </summary>
        public ICommand NewTemplateCommand { get; private set; }

        /// <summary>
        ///     This Command is raised from the Open Template Context menu item.
        /// </summary>
        public ICommand OpenTemplateCommand { get; private set; }

        /// <summary>
        ///     This Command is raised from the Query Builder Presenter when a search is required.
        /// </summary>
        public ICommand SearchCommand { get; private set; }

        /// <summary>
        ///     This Command is raised from the Status Bar Stop button
        /// </summary>
        public ICommand StopCommand { get; set; }

        /// <summary>
        ///     The View for this Presenter
        /// </summary>
        public IQuerySplitViewControl<IFindDeclarationTemplatePresenter> View { get; set; }

        /// <summary>
        ///     The data source for the DX list
        /// </summary>
        public BindingSource BindingSource { get; private set; }

        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                // The service client is created on first use and kept for all later page requests.
                // That first use can happen on the worker thread inside FindTransitMovements.
                m_CtcServiceClient = m_CtcServiceClient ?? m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
                return m_CtcServiceClient;
            }
        }

        /// <summary>
        ///     Statusbar item which displays the number of rows found in the search or hot - if no sorting / paging is applied to
        ///     the resultset.
        /// </summary>
        protected IStaticBarItemPresenter StatusBarRecords { get; set; }

        /// <summary>
        ///     Statusbar item for the marquee control; controls the progress indicator whilst a search is taking place.
        /// </summary>
        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }

        /// <summary>
        ///     Statusbar button used to stop any background processing which is taking place.
        /// </summary>
        protected IBarButtonPresenter StatusBarStopButton { get; set; }

        /// <summary>
        ///     Constructor for the Find Template Presenter
        /// </summary>
        /// <param name="querySplitView">The QuerySplitView</param>
        /// <param name="serviceClientFactory">Client Service Factory</param>
        /// <param name="queryPresenter">The Query Presenter</param>
        /// <param name="eventAggregator">Sequoia event aggregator</param>
        /// <param name="delegateCommandFactory">DelegateCommandFactory</param>
        /// <param name="listPresenter">The Sequoia List Presenter</param>
        /// <param name="messageBoxService">The message box service</param>
        public FindDeclarationTemplatePresenter(IQuerySplitViewControl<IFindDeclarationTemplatePresenter> querySplitView,
            IServiceClientFactory serviceClientFactory, IQueryHostPresenter queryPresenter, IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory, IStatusBarGridPresenter<CtcDeclarationTemplateFindViewObject> listPresenter,
            IMessageBoxService messageBoxService)
        {
            m_QuerySplitView = querySplitView;
            View = m_QuerySplitView;
            m_QueryPresenter = queryPresenter;
            m_EventAggregator = eventAggregator;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;

            // Commands must be created before the grid and status bar setup, because those steps
            // attach NewTemplateCommand, OpenTemplateCommand, DeleteTemplateCommand and
            // StopCommand. SetupQueryPresenterAndView also assigns SearchCommand, so it needs the
            // commands to exist.
            View.Presenter = this;
            BindingSource = new BindingSource();

            CreateCommands();

            SetupGrid();

            SetupQueryPresenterAndView();

            SetupStatusBar();

            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);

            m_QueryPresenter.HostView.Title = Resources.FindDeclarationTemplatesCaption;
            View.Text = Resources.FindDeclarationTemplatesCaption;

            // The grid is bound to the shared BindingSource, whose DataSource each search swaps
            // for a fresh list.
            m_ListPresenter.DataSource = BindingSource;
        }

        /// <summary>
        ///     Initialises the instance.
        /// </summary>
        public void Initialise()
        {
        }

        private void CreateCommands()
        {
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            // New and delete are created with an action string in addition to the handler. Open
            // and stop get only a handler, and search gets a handler plus CanExecuteSearch.
            NewTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(NewTemplateCommandHandler, "action://ncts/template/manage");
            OpenTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenTemplateCommandHandler);
            DeleteTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DeleteTemplateCommandHandler, "action://ncts/template/delete");
        }

        private void DeleteTemplateCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            // Acts only when exactly one row is selected; zero or several selected rows do
            // nothing. The template is identified to subscribers by its Name.
            if (selectedRows.Count != 1) return;
            m_EventAggregator.GetEvent<DeleteCtcDeclarationTemplateEvent>().Publish(selectedRows[0].Name);
        }

        private void OpenTemplateCommandHandler(object arg)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            if (selectedRows.Count != 1) return;
            // Same single-row rule as delete. Double-clicking a grid row also lands here.
            m_EventAggregator.GetEvent<OpenCtcDeclarationTemplateEvent>().Publish(selectedRows.First().Name);
        }

        private void NewTemplateCommandHandler(object obj)
        {
            // The create event carries a null payload, since no template is chosen yet.
            m_EventAggregator.GetEvent<CreateNewCtcDeclarationTemplateEvent>().Publish(null);
        }

        private bool CanExecuteSearch(object obj)
        {
            // Search is allowed before any worker exists or while the existing one is idle.
            return (m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy);
        }

        private void SearchCommandHandler(object obj)
        {
            // Search is disabled and the marquee started here;
            // FindTransitDeclarationTemplatesCompleted re-enables and stops them.
            m_QueryPresenter.ToggleSearchEnabled(false);
            StatusBarProgress.Stopped = false;
            var query = m_QueryPresenter.GetSequoiaQuery("ctcTransitMovementFind");

            // A new empty list clears the previous results before any new page arrives.
            m_BindingList = new BindingList<CtcDeclarationTemplateFindViewObject>();
            BindingSource.DataSource = m_BindingList;

            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindTransitMovements;
                m_BackgroundWorker.RunWorkerCompleted += FindTransitDeclarationTemplatesCompleted;
            }
            
            // If a previous search is still running, cancellation is requested before the new run
            // is started.
            if (m_BackgroundWorker.IsBusy) m_BackgroundWorker.CancelAsync();
            
            // The query travels as the worker argument and is read back from e.Argument in
            // FindTransitMovements.
            m_BackgroundWorker.RunWorkerAsync(query);
            
            while (m_BackgroundWorker.IsBusy) Application.DoEvents();
        }

        private void FindTransitDeclarationTemplatesCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_QueryPresenter?.ToggleSearchEnabled(true);
            StatusBarProgress.Stopped = true;
            // On error, the status caption and an alert show the message, and the record count is
            // skipped. A cancelled run has no error, so it falls through and reports the rows
            // loaded before the stop.
            if (e.Error != null)
            {
                StatusBarRecords.Caption = $"Search failed: {e.Error.Message}";
                m_MessageBoxService.Alert(Resources.FindDeclarationTemplatesCaption, "Search failed", e.Error.Message);
                return;
            }
            // For example, two pages of 50 and 20 rows give "Total records returned = 70".
            StatusBarRecords.Caption = $"Total records returned = {m_BindingList.Count}";
        }

        private void FindTransitMovements(object sender, DoWorkEventArgs e)
        {
            var query = e.Argument as ISequoiaQuery;
            // An argument that is not an ISequoiaQuery ends the work at once, leaving the list
            // empty.
            if (query == null) return;
            // A null token requests the first page; each later request passes the NextPageToken of
            // the page before it.
            Guid? currentPageToken = null;

            while (true)
            {
                // Cancellation is checked only between pages, so a page request already in
                // progress finishes first.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                var currentPage = CtcServiceClient.GetCtcDeclarationTemplateFindPage(query, currentPageToken);
                // An empty page ends paging even if the service has not flagged it as the last
                // page.
                if (!currentPage.Results.Any()) break;

                // View objects are built on the worker thread. Only the list changes are
                // marshalled to the grid control's thread, and Invoke waits until they are
                // applied.
                var viewObjects = currentPage.Results.Select(result => new CtcDeclarationTemplateFindViewObject(result)).ToList();
                ((Control)m_ListPresenter.View).Invoke(new MethodInvoker(() =>
                {
                    // Per-item change notifications are switched off while the page is added, then
                    // ResetBindings refreshes the grid once per page.
                    m_BindingList.RaiseListChangedEvents = false;
                    foreach (var viewObject in viewObjects)
                    {
                        m_BindingList.Add(viewObject);
                    }
                    m_BindingList.RaiseListChangedEvents = true;
                    BindingSource.ResetBindings(false);
                }));

                // For example, page one returns IsLastPage false with token T1, then page two is
                // requested with T1 and returns IsLastPage true, so two requests are made.
                if (currentPage.IsLastPage) break;

                currentPageToken = currentPage.NextPageToken;
            }
        }

        private void StopCommandHandler(object obj)
        {
            // The worker is null if no search has run yet. The marquee stops at once, but search
            // is re-enabled only when the worker reports completion.
            m_BackgroundWorker?.CancelAsync();
            StatusBarProgress.Stopped = true;
        }

        private void SetupGrid()
        {
            // The grid layout is built before the context menu items and double-click command are
            // attached to it.
            m_ListPresenter.BuildGrid(GridBuilderNames.FindCtcDeclarationTemplateGridBuilderName);
            m_ListPresenter.AddContextMenuItem(@"New Template", Resources.Add, 10, NewTemplateCommand);
            m_ListPresenter.AddContextMenuItem(@"Open Template", Resources.Open, 20, OpenTemplateCommand);
            m_ListPresenter.AddContextMenuItem(@"Delete Template", Resources.Delete, 30, DeleteTemplateCommand);
            // Double-click reuses the open command, so it follows the same single-row rule.
            m_ListPresenter.DoubleClickCommand = OpenTemplateCommand;
        }

        private void SetupStatusBar()
        {
            // The status bar gets three items: a 500-wide record caption, a 200-wide marquee that
            // starts stopped, and a Stop button bound to StopCommand.
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;
            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.Left;

            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Resources.Stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
            StatusBarStopButton.ControlAlignment = ControlAlignment.Left;
            StatusBarStopButton.BindCommand(StopCommand);
        }

        private void SetupQueryPresenterAndView()
        {
            // The query presenter's search action is routed to SearchCommand. The query host fills
            // the first pane and the grid fills the second.
            m_QueryPresenter.Search = SearchCommand;
            m_QueryPresenter.SetupPresenter("query:\\\\nctsTransitDeclarationTemplateFind");
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        private void OnSequoiaResized(object obj)
        {
            // After the main window is resized, the query presenter and split view are refreshed
            // so their layout follows the new size.
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        /// <summary>
        ///     Event raised from the show form handler of the Sequoia main window.
        /// </summary>
        public void HostClosed()
        {
            // Unsubscribing stops the aggregator from calling this presenter after its host
            // closes. The close is then passed on to the list presenter.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
        }
    }

    /// <summary>
    /// Find Declaration Template View Model
    /// </summary>
    public class CtcDeclarationTemplateFindViewObject : INotifyPropertyChanged
    {
        /// <summary>
        ///     The wrapped CtcDeclarationTemplateFindResult domain object; maps the nullable properties
        ///     of the Find Results to .Net Nullable type equivalents.
        /// </summary>
        public CtcDeclarationTemplateFindResult WrappedEntity { get; set; }

        /// <summary>
        /// Template Type
        /// </summary>
        public string Type
        {
            // Each property getter reads straight from WrappedEntity. Each setter writes to
            // WrappedEntity and then raises PropertyChanged with the property's name.
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Template Name
        /// </summary>
        public string Name
        {
            get { return WrappedEntity.Name; }
            set
            {
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Template Description
        /// </summary>
        public string Description
        {
            get { return WrappedEntity.Description; }
            set
            {
                WrappedEntity.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Records when the template was created
        /// </summary>
        public DateTime CreatedOn
        {
            get { return WrappedEntity.CreatedOn; }
            set
            {
                WrappedEntity.CreatedOn = value;
                OnPropertyChanged("CreatedOn");
            }
        }

        /// <summary>
        /// Record who created the template
        /// </summary>
        public string CreatedBy
        {
            get { return WrappedEntity.CreatedBy; }
            set
            {
                WrappedEntity.CreatedBy = value;
                OnPropertyChanged("CreatedBy");
            }
        }

        /// <summary>
        /// instance constructor.
        /// </summary>
        /// <param name="templateResult">The template to wrap</param>
        public CtcDeclarationTemplateFindViewObject(CtcDeclarationTemplateFindResult templateResult)
        {
            // Later property reads and writes go to the result object passed in here.
            WrappedEntity = templateResult;
        }

        /// <summary>
        ///     OnPropertyChanged implementation
        /// </summary>
        /// <param name="propertyName">The propertyname</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The event is raised only when at least one handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        ///     PropertyChanged event implementation
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
