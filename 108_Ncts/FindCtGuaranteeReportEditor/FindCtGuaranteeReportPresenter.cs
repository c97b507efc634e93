/*
 * Drives a window that searches CT guarantee summaries, with a query panel in one half of a split
 * view and a status-bar grid in the other. The constructor wires the views, commands, grid, query
 * presenter and status bar, and subscribes to main-window resize events until HostClosed removes
 * that subscription. A search builds a query and binds a new empty list. It then runs a background
 * worker that pages through the NCTS service, using the greatest movement date seen so far as the
 * starting point for the next request. Each page is appended on the grid's UI thread. Stop
 * requests cancellation, which the worker checks between pages.
 */
namespace CYRETIX.Sequoia.Client.Ncts.FindCtGuaranteeReportEditor {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows.Forms;
  using CYRETIX.Common;
  using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
  using CYRETIX.Sequoia.Common.Domain.Entities.Query;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Composite.WinForms.Regions;
  using CYRETIX.Sequoia.Composite.WinForms.Views;
  using CYRETIX.Sequoia.Controls.WinForms;
  using CYRETIX.Sequoia.Client.Infrastructure.Events;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
  using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Server.Client;
  using CYRETIX.Sequoia.Server.Client.NctsService;
  using Microsoft.Practices.Composite.Events;
  using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;

  /// <see cref="IFindCtGuaranteeReportPresenter"/>
  public class FindCtGuaranteeReportPresenter : IFindCtGuaranteeReportPresenter, INotifyWindowClosed {
    /// <summary>
    /// The event aggregator used for composite events.
    /// </summary>
    private readonly IEventAggregator m_EventAggregator;

    /// <summary>
    /// The query presenter.
    /// </summary>
    private readonly IQueryHostPresenter m_QueryPresenter;

    /// <summary>
    /// Command Factory.
    /// </summary>
    private readonly IDelegateCommandFactory m_DelegateCommandFactory;
    /// <summary>
    /// Created on the first search and reused after that. While it is still null, CanExecuteSearch
    /// allows a search.
    /// </summary>
    private IBackgroundWorker m_BackgroundWorker;

    /// <summary>
    /// The list presenter.
    /// </summary>
    private readonly IStatusBarGridPresenter<ICtGuaranteeSummary> m_ListPresenter;

    /// <summary>
    /// The binding list.
    /// </summary>
    private IList<ICtGuaranteeSummary> m_BindingList;
    /// <summary>
    /// Keeps the instance passed to the constructor even if the public View property is later
    /// replaced.
    /// </summary>
    private readonly IQuerySplitViewControl<IFindCtGuaranteeReportPresenter> m_QuerySplitView;
    private readonly IServiceClientFactory m_ServiceClientFactory;
    private INctsServiceClient m_NctsServiceClient;

    /// <see cref="IFindCtGuaranteeReportPresenter.View"/>
    public IQuerySplitViewControl<IFindCtGuaranteeReportPresenter> View { get; set; }

    /// <see cref="IFindCtGuaranteeReportPresenter.OpenParentCommand"/>
    public ICommand OpenParentCommand { get; set; }

    /// <see cref="IFindCtGuaranteeReportPresenter.StopCommand"/>
    public ICommand StopCommand { get; set; }

    /// <summary>
    /// Gets the binding source for the results.
    /// </summary>
    public BindingSource BindingSource { get; }

    /// <see cref="IFindCtGuaranteeReportPresenter.SearchCommand"/>
    public ICommand SearchCommand { get; private set; }

    /// <summary>
    /// Resolves the client from the factory on first access and caches it. The first access
    /// normally happens on the worker thread inside DoWork.
    /// </summary>
    private INctsServiceClient NctsServiceClient {
      get {
        if (m_NctsServiceClient != null) {
          return m_NctsServiceClient;
        }

        m_NctsServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>();
        return m_NctsServiceClient;
      }
    }

    /// <summary>
    /// Gets or sets the statusbar static text item.
    /// </summary>
    protected IStaticBarItemPresenter StatusBarRecords { get; set; }


    /// <summary>
    /// Gets or sets the statusbar progress bar item.
    /// </summary>
    protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }


    /// <summary>
    /// Gets or sets the statusbar stop button.
    /// </summary>
    protected IBarButtonPresenter StatusBarStopButton { get; set; }
    /// <summary>
    /// Initialises a new instance of the <see cref="FindCtGuaranteeReportPresenter"/> class.
    /// </summary>
    /// <param name="eventAggregator">
    /// The event aggregator for sending and subscribing to the events.
    /// </param>
    /// <param name="queryPresenter">
    /// Query Control.
    /// </param>
    /// <param name="delegateCommandFactory">
    /// Command Factory.
    /// </param>
    /// <param name="listPresenter">
    /// The grid presenter with a status bar.
    /// </param>
    /// <param name="serviceClientFactory">
    /// Service Client Factory.
    /// </param>
    /// <param name="querySplitView">
    /// Window with a split to display the query and the results.
    /// </param>
    public FindCtGuaranteeReportPresenter(IEventAggregator eventAggregator, IQueryHostPresenter queryPresenter,
      IDelegateCommandFactory delegateCommandFactory, IStatusBarGridPresenter<ICtGuaranteeSummary> listPresenter, IServiceClientFactory serviceClientFactory,
      IQuerySplitViewControl<IFindCtGuaranteeReportPresenter> querySplitView)
      {
      m_QuerySplitView = querySplitView;
      View = m_QuerySplitView;
      m_ServiceClientFactory = serviceClientFactory;

      m_EventAggregator = eventAggregator;
      m_QueryPresenter = queryPresenter;
      m_DelegateCommandFactory = delegateCommandFactory;
      m_ListPresenter = listPresenter;

      // Attaches this presenter to the view before any of the setup steps below run.
      View.Presenter = this;

      ((INavigable)View).ParentModule = "module://ncts";

      BindingSource = new BindingSource();

      // Must run before SetupQueryPresenterAndView and SetupStatusBar, which pass SearchCommand
      // and StopCommand on and would otherwise receive unset commands.
      CreateCommands();

      m_QueryPresenter.HostView.Title = Properties.Resources.NctsCtGuaranteeReportCaption;

      View.Text = Properties.Resources.NctsCtGuaranteeReportCaption;

      SetupGrid();
      SetupQueryPresenterAndView();
      SetupStatusBar();

      // HostClosed removes this subscription using the same handler.
      m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
    }

    /// <see cref="IFindCtGuaranteeReportPresenter.Initialise"/>
    public void Initialise() {
      m_QueryPresenter.HostView.Title = Properties.Resources.NctsCtGuaranteeReportCaption;

      View.Text = Properties.Resources.NctsCtGuaranteeReportCaption;

      // The grid stays bound to this one BindingSource. Each search only swaps the source's
      // DataSource, so the grid never needs to be rebound.
      m_ListPresenter.DataSource = BindingSource;
    }

    /// <see cref="INotifyWindowClosed.HostClosed"/>
    public void HostClosed() {
      m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
      m_ListPresenter.HostClosed();
    }

    /// <summary>
    /// Refreshes the query panel and the split view whenever the main window is resized.
    /// </summary>
    private void OnSequoiaResized(object obj) {
      m_QueryPresenter.ForceRefresh();
      m_QuerySplitView.RefreshView();
    }

    private void SetupStatusBar() {
      StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
      StatusBarRecords.Width = 500;

      StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
      // The marquee stays idle until a search starts it. Completion and Stop halt it again.
      StatusBarProgress.Stopped = true;
      StatusBarProgress.Width = 200;
      StatusBarProgress.ControlAlignment = ControlAlignment.Left;

      StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
      StatusBarStopButton.Caption = "Stop";
      StatusBarStopButton.Image = Properties.Resources.stop;
      StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndImage;
      StatusBarStopButton.ControlAlignment = ControlAlignment.Left;
      StatusBarStopButton.BindCommand(StopCommand);
    }

    private void SetupQueryPresenterAndView() {
      m_QueryPresenter.Search = SearchCommand;

      // Uses the same query name that SearchCommandHandler later passes to GetSequoiaQuery.
      m_QueryPresenter.SetupPresenter("query:\\\\nctsCtGuaranteeFind");

      m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
      m_QuerySplitView.SetView2(m_ListPresenter.View);
    }

    private void SetupGrid() {
      m_ListPresenter.BuildGrid("grid://ctGuaranteeReportListGridBuilder");
    }

    /// <summary>
    /// Creates the commands for the presenter.
    /// </summary>
    private void CreateCommands() {
      StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
      SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(
       SearchCommandHandler, CanExecuteSearch);
    }

    /// <summary>
    /// True before the first search and whenever the worker is idle.
    /// </summary>
    private bool CanExecuteSearch(object arg) {
      return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
    }

    private void SearchCommandHandler(object obj) {

      StatusBarProgress.Stopped = false;

      // Reads the query on the UI thread, before the worker starts, and hands it to the worker as
      // its argument.
      var sequoiaQuery = m_QueryPresenter.GetSequoiaQuery("nctsCtGuaranteeFind");

      // Each search gets a new list. The worker's UI callbacks add to whatever list this field
      // holds when they run.
      m_BindingList = new List<ICtGuaranteeSummary>();
      BindingSource.DataSource = m_BindingList;
      // The worker is created once, so its DoWork and RunWorkerCompleted handlers are attached
      // only once across repeated searches.
      if (m_BackgroundWorker == null) {
        m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
        m_BackgroundWorker.WorkerSupportsCancellation = true;
        m_BackgroundWorker.DoWork += GetGuaranteeSummaryResultsDoWork;
        m_BackgroundWorker.RunWorkerCompleted += GetGuaranteeSummaryResultsRunWorkerCompleted;
      }

      if (m_BackgroundWorker.IsBusy)
      {
        m_BackgroundWorker.CancelAsync();
      }
      m_BackgroundWorker.RunWorkerAsync(sequoiaQuery);
      // Pumps the message loop until the worker finishes, so the Stop button and the queued
      // row-append callbacks can run. The handler therefore returns only after the search
      // completes or is cancelled.
      while (m_BackgroundWorker.IsBusy) {
        // This is required so that the cancel button can still be pressed
        Application.DoEvents();
      }
    }

    void GetGuaranteeSummaryResultsRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      StatusBarProgress.Stopped = true;
      // On error, shows the exception message. Otherwise, including after a cancel, shows the rows
      // received so far; for example, pages of 50, 50 and 20 rows give "Total records returned
      // 120".
      StatusBarRecords.Caption = e.Error != null
        ? e.Error.Message
        : string.Format("Total records returned {0}", m_BindingList.Count);
    }

    void GetGuaranteeSummaryResultsDoWork(object sender, DoWorkEventArgs e) {
      // Any argument that is not a query ends the work at once with no rows.
      var query = e.Argument as ISequoiaQuery;
      if (query == null) return;
      // Null for the first request. Afterwards it holds the greatest MovementDate of the previous
      // page, so if a page tops out at date D, the next request passes D.
      DateTime? lastMovementDate = null;
      while (true) {
        // Cancellation is checked once per page, so a request already sent to the service
        // completes before the worker stops.
        if (m_BackgroundWorker.CancellationPending) {
          e.Cancel = true;
          return;
        }
        var result = NctsServiceClient.GetCtGuaranteeRecords(query, lastMovementDate);
          // An empty page ends the paging loop and lets the worker complete normally.
          if (!result.Any()) {
            break;
          }
        // Copies the page into a fixed list so the UI callback works on exactly these rows.
        var rows = result.ToList();
        // The list and BindingSource are bound to the grid, so rows are added on the grid's
        // thread. BeginInvoke queues the work without making the worker wait for it.
        m_ListPresenter.View.BeginInvoke(new MethodInvoker(() => {
          foreach (var row in rows) {
            m_BindingList.Add(row);
          }
          // A plain List raises no change notifications, so the grid is told to reread the
          // contents; false means the list's schema is unchanged.
          BindingSource.ResetBindings(false);
        }));
        // Advances the paging cursor to the latest movement date in this page.
        lastMovementDate = result.Max(x => x.MovementDate);
       }
      }

    

    /// <summary>
    /// Requests cancellation if a worker exists and stops the progress marquee at once. The worker
    /// itself stops only after its current request returns.
    /// </summary>
    private void StopCommandHandler(object obj) {
      m_BackgroundWorker?.CancelAsync();
      StatusBarProgress.Stopped = true;
    }
    }
  }
