/*
 * Drives a profit-and-loss search screen that shows a query pane and a results grid side by side
 * in a split view. Running a search clears the bound list and starts a background worker. The
 * worker repeatedly asks the job-costing service for records, using the latest CreatedOn of each
 * batch as the cursor for the next call. Each batch is appended on the grid's UI thread. The
 * status bar shows a marquee while the worker runs, then either the row count or the error
 * message. Opening a row, by double-click or the context menu, publishes an event that opens the
 * row's parent job, shipment, consolidation or inventory record by id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using Microsoft.Practices.Composite.Events;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.JobCosting.FindProfitAndLossReportEditor
{
    public class FindProfitAndLossReportPresenter : IFindProfitAndLossReportPresenter, INotifyWindowClosed
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly IQueryHostPresenter m_QueryPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IBackgroundWorker m_BackgroundWorker;
        private readonly IStatusBarGridPresenter<IProfitAndLossSummary> m_ListPresenter;
        protected IStaticBarItemPresenter StatusBarRecords { get; set; }
        protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
        protected IBarButtonPresenter StatusBarStopButton { get; set; }
        private IList<IProfitAndLossSummary> m_BindingList;
        public BindingSource BindingSource { get; private set; }
        private readonly IQuerySplitViewControl<IFindProfitAndLossReportPresenter> m_QuerySplitView;
        public IQuerySplitViewControl<IFindProfitAndLossReportPresenter> View { get; set; }
        public ICommand OpenParentCommand { get; set; }
        public ICommand StopCommand { get; set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }

        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Created lazily by the JobCostingService property on first use. That first use happens
        /// inside DoWork, so the client is created on the worker thread.
        /// </summary>
        private IJobCostingServiceClient m_JobCostingService;

        private IJobCostingServiceClient JobCostingService
        {
            get
            {
                if (m_JobCostingService != null) return m_JobCostingService;

                m_JobCostingService = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>();
                return m_JobCostingService;
            }
        }

        public FindProfitAndLossReportPresenter(IEventAggregator eventAggregator,
                                                IQueryHostPresenter queryPresenter,
                                                IDelegateCommandFactory delegateCommandFactory,
                                                IDomainEntitiesProvider domainEntitiesProvider,
                                                IStatusBarGridPresenter<IProfitAndLossSummary> listPresenter,
                                                IQuerySplitViewControl<IFindProfitAndLossReportPresenter> querySplitView,
                                                IServiceClientFactory serviceClientFactory)
        {
            m_QuerySplitView = querySplitView;
            View = m_QuerySplitView;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_QueryPresenter = queryPresenter;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ListPresenter = listPresenter;
            // Commands must exist before SetupGrid and SetupStatusBar run, because those methods
            // hand the command instances to the grid and the stop button; building them later
            // would bind nulls.
            CreateCommands();
            BindingSource = new BindingSource();

            m_QueryPresenter.HostView.Title = Resources.FindProfitAndLossReportCaption;
            View.Text = Resources.FindProfitAndLossReportCaption;
            View.Presenter = this;
            ((INavigable)View).ParentModule = "module://jobCosting";
            
            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();

            // The subscription holds this presenter and is released only in HostClosed.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
        }

        public void Initialise(string caption, string title)
        {
            m_QueryPresenter.HostView.Title = caption;
            View.Text = title;
            m_QueryPresenter.HostView.Title = title;
            m_ListPresenter.DataSource = BindingSource;
        }

        public void HostClosed()
        {
            // Undoes the constructor's subscription so a closed window no longer reacts to
            // main-window resizes.
            m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
        }

        private void OnSequoiaResized(object obj)
        {
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        private void SetupStatusBar()
        {
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;
            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            // The marquee starts stopped and runs only between a search start and its completion
            // or stop.
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment = ControlAlignment.Default;
            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Resources.stop;
            StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndImage;
            StatusBarStopButton.ControlAlignment = ControlAlignment.Default;
            StatusBarStopButton.BindCommand(StopCommand);
        }

        private void SetupQueryPresenterAndView()
        {
            m_QueryPresenter.Search = SearchCommand;
            // The same query name is passed to GetSequoiaQuery when a search runs.
            m_QueryPresenter.SetupPresenter(@"query:\\jobCostingProfitAndLossFind");
            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        private void SetupGrid()
        {
            m_ListPresenter.BuildGrid(@"grid://profitAndLossSummaryListGridBuilder");
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            // Shares the same handler as DoubleClickCommand, so the menu item and a double-click
            // behave identically.
            m_ListPresenter.AddContextMenuItem(Resources.OpenCaption, null, 10, OpenParentCommand);
        }

        private void CreateCommands()
        {
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            OpenParentCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenParentCommandHandler);
            DoubleClickCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenParentCommandHandler);
        }

        private void OpenParentCommandHandler(object obj)
        {
            // Only the first selected row is used, even when several rows are selected.
            if (!m_ListPresenter.SelectedRows.Any()) return;

            var selectedEntity = m_ListPresenter.SelectedRows[0];

            if (selectedEntity == null) return;
            // Rows without a parent id are ignored silently.
            if (!selectedEntity.ParentId.HasValue) return;

            // ParentType is matched as an exact interface-name string. Any other value, including
            // null, throws ArgumentOutOfRangeException.
            switch (selectedEntity.ParentType)
            {
                case "IJobHeader":
                    var jobEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Job.IJobHeader>(selectedEntity.ParentId.Value);
                    m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(jobEntityId);
                    break;
                case "IShipment":
                    var shipmentEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment>(selectedEntity.ParentId.Value);
                    m_EventAggregator.GetEvent<OpenShipmentByIdEvent>().Publish(shipmentEntityId);
                    break;
                case "IConsolidation":
                    var consolidationEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Consolidation.IConsolidation>(selectedEntity.ParentId.Value);
                    m_EventAggregator.GetEvent<OpenConsolidationByIdEvent>().Publish(consolidationEntityId);
                    break;
                case "IQuanebexInventory":
                    var quanebexInventoryEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.IQuanebexInventory>(selectedEntity.ParentId.Value);
                    m_EventAggregator.GetEvent<OpenQuanebexInventoryByIdEvent>().Publish(quanebexInventoryEntityId);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private bool CanExecuteSearch(object arg)
        {
            // Search is allowed before the first search, when no worker exists yet, and afterwards
            // whenever the worker is idle.
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        private void SearchCommandHandler(object obj)
        {
            StatusBarProgress.Stopped = false;
            var query = (ISequoiaQuery)m_QueryPresenter.GetSequoiaQuery(@"jobCostingProfitAndLossFind");
            // A fresh list replaces the data source, so the grid empties before the new results
            // start arriving.
            m_BindingList = new List<IProfitAndLossSummary>();
            BindingSource.DataSource = m_BindingList;

            // The worker and its handlers are created once and reused by later searches, so the
            // handlers are attached only once.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = CYRETIX.Common.BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += GetProfitAnLossSummaryDoWork;
                m_BackgroundWorker.RunWorkerCompleted += GetProfitAnLossSummaryRunWorkerCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }

            m_BackgroundWorker.RunWorkerAsync(query);

            // The loop pumps Windows messages until the worker finishes, so the UI stays
            // responsive (batches appear and Stop can be clicked) while this handler waits for the
            // search to complete.
            while (m_BackgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs when the worker ends normally, by cancellation or with an exception. A cancelled
        /// run has no error, so it reports the count of rows collected so far.
        /// </summary>
        private void GetProfitAnLossSummaryRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StatusBarProgress.Stopped = true;
            if (e.Error != null)
            {
                StatusBarRecords.Caption = e.Error.Message;
                return;
            }
            StatusBarRecords.Caption = string.Format(Resources.FindProfitAndLossReturnedCaption, m_BindingList.Count);
        }

        private void GetProfitAnLossSummaryDoWork(object sender, DoWorkEventArgs e)
        {
            var query = e.Argument as ISequoiaQuery;
            if (query == null) return;

            // A null cursor makes the first call start from the beginning. Each later call passes
            // the largest CreatedOn of the previous batch, for example the later of two rows
            // created at t1 and t2.
            DateTime? lastCreatedOn = null;

            while (true)
            {
                // Cancellation is checked only between pages, so a service call already in flight
                // completes before the worker stops.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                var profitAndLoss = JobCostingService.GetProfitAndLossRecords(query, lastCreatedOn);
                // An empty batch is the only normal way out of the loop.
                if (!profitAndLoss.Any()) break;

                var batch = new List<IProfitAndLossSummary>();
                foreach (var profitAndLossSummary in profitAndLoss)
                {
                    new ProfitAndLossSummary().InjectFrom(profitAndLossSummary);
                    batch.Add(profitAndLossSummary);
                }
                ((Control)m_ListPresenter.View).Invoke((MethodInvoker) (() =>
                {
                    foreach (var item in batch) m_BindingList.Add(item);
                    // The false argument tells the binding that only the items changed, not the
                    // schema, so the grid refreshes its rows without rebuilding columns.
                    BindingSource.ResetBindings(false);
                }));
                lastCreatedOn = profitAndLoss.Max(x => x.CreatedOn);
            }
        }

        private void StopCommandHandler(object obj)
        {
            if (m_BackgroundWorker != null)
            {
                // This only requests cancellation; DoWork notices it before its next page request.
                m_BackgroundWorker.CancelAsync();
            }
            // The marquee stops at once, before the worker has actually finished.
            StatusBarProgress.Stopped = true;
        }
    }

    /// <summary>
    /// A plain, settable implementation of IProfitAndLossSummary with no behaviour of its own. It
    /// is created in DoWork as the target of InjectFrom, which copies same-named properties from a
    /// service record.
    /// </summary>
    internal class ProfitAndLossSummary : IProfitAndLossSummary
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public Guid? ParentId { get; set; }
        public string ParentType { get; set; }
        public string Type { get; set; }
        public string Mode { get; set; }
        public string Reference { get; set; }
        public string ConsolidationReference { get; set; }
        public string CustomerName { get; set; }
        public string CustomerShortCode { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string Split { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public decimal? Accruals { get; set; }
        public decimal? ActualCosts { get; set; }
        public decimal? OutstandingSales { get; set; }
        public decimal? InvoicedSales { get; set; }
        public decimal? ProfitLoss { get; set; }
        public string State { get; set; }
        /// <summary>
        /// This value serves as the paging cursor for the search loop.
        /// </summary>
        public DateTime CreatedOn { get; set; }
    }
}
