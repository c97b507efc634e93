/*
 * Drives a customs-warehouse stock search page: a query builder and a result grid sit in one split
 * view, with a stock summary panel beside them, all sharing one BindingSource. Running a search
 * replaces the bound list, then a background worker pages records from the warehousing service,
 * turns each into a view object with a sterling value, and appends each page on the grid's thread.
 * Grid context-menu and double-click commands mostly publish event-aggregator events carrying
 * stock numbers, lot numbers or a job identifier, while stock removal runs a modal dialog and
 * adjusts the row in place. The host calls Initialise to bind the grid and summary, and HostClosed
 * to unsubscribe and close the child views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage
{
    internal class FindWarehouseStockRecordPresenter : IFindWarehouseStockRecordPresenter, Composite.WinForms.Views.INotifyWindowClosed
    {
        /// <summary>
        /// Summary panel shown as the page's second pane; Initialise gives it the same
        /// BindingSource as the grid.
        /// </summary>
        private readonly IStockRecordSummaryPresenter m_SummaryPresenter;
        private readonly Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridPresenter<DataModel.FindWarehouseStockViewObject> m_ListPresenter;
        private readonly Microsoft.Practices.Composite.Events.IEventAggregator m_EventAggregator;
        /// <summary>
        /// Inner split view holding the query builder's host view and the result grid; it becomes
        /// the page's first pane.
        /// </summary>
        private readonly Controls.WinForms.IQuerySplitViewControl<Controls.WinForms.QueryBuilder.IQueryHostPresenter> m_QuerySplitView;
        private readonly Controls.WinForms.QueryBuilder.IQueryHostPresenter m_QueryPresenter;

        private readonly Client.Interface.Services.IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly Server.Client.CustomsWarehousingService.ICustomsWarehousingServiceClient m_ServiceClient;
        private readonly Client.Interface.Services.IModalDialogService m_ModalDialogService;
        private readonly Microsoft.Practices.Unity.IUnityContainer m_UnityContainer;
        private readonly Client.Interface.Services.IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Created on the first search and reused afterwards, so its DoWork and RunWorkerCompleted
        /// handlers are attached only once; null until then.
        /// </summary>
        private CYRETIX.Common.IBackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// Replaced with a new empty list on every search and set as the BindingSource data source;
        /// the worker adds to it only through the grid control's Invoke.
        /// </summary>
        private List<DataModel.FindWarehouseStockViewObject> m_BindingList;

        protected Infrastructure.StatusbarControls.IStaticBarItemPresenter StatusBarRecords { get; set; }
        protected Infrastructure.StatusbarControls.IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
        protected Infrastructure.StatusbarControls.IBarButtonPresenter StatusBarStopButton { get; set; }
        private readonly Common.Domain.Factories.IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly Client.Service.Contracts.Lookup.ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// One binding source shared by the grid, the summary panel and the worker's page updates;
        /// ResetBindings on it refreshes both views.
        /// </summary>
        public System.Windows.Forms.BindingSource BindingSource { get; private set; }
        public Controls.WinForms.IQueryHostSplitViewControl<IFindWarehouseStockRecordPresenter> View { get; set; }
        public Composite.WinForms.Events.ICommand StopCommand { get; set; }
        public Composite.WinForms.Events.ICommand SearchCommand { get; private set; }
        public Composite.WinForms.Events.ICommand DoubleClickCommand { get; private set; }
        public Composite.WinForms.Events.ICommand OpenStockHeaderCommand { get; set; }
        public Composite.WinForms.Events.ICommand OpenStockItemCommand { get; set; }
        public Composite.WinForms.Events.ICommand RemoveStockFromItemCommand { get; set; }
        public Composite.WinForms.Events.ICommand OpenJobCommand { get; set; }
        public Composite.WinForms.Events.ICommand DutyVatLiabilityReportCommand { get; set; }
        public Composite.WinForms.Events.ICommand RemoveGoodsByProductCodeCommand { get; set; }

        public FindWarehouseStockRecordPresenter(Controls.WinForms.IQueryHostSplitViewControl<IFindWarehouseStockRecordPresenter> view,
                                                 IStockRecordSummaryPresenter summaryPresenter,
                                                 Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridPresenter<DataModel.FindWarehouseStockViewObject> listPresenter,
                                                 Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator,
                                                 Controls.WinForms.IQuerySplitViewControl<Controls.WinForms.QueryBuilder.IQueryHostPresenter> querySplitView,
                                                 Controls.WinForms.QueryBuilder.IQueryHostPresenter queryPresenter,
                                                 Client.Interface.Services.IDelegateCommandFactory delegateCommandFactory,
                                                 Server.Client.IServiceClientFactory serviceClientFactory,
                                                 Client.Interface.Services.IModalDialogService modalDialogService,
                                                 Microsoft.Practices.Unity.IUnityContainer unityContainer,
                                                 Interface.Services.IMessageBoxService messageBoxService,
                                                 CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider,
                                                 Client.Service.Contracts.Lookup.ISequoiaEntityLookupService lookupService)
        {
            // View is assigned before anything else because the setup steps below set its
            // presenter, text and panes.
            View = view;
            m_SummaryPresenter = summaryPresenter;
            m_ListPresenter = listPresenter;
            m_EventAggregator = eventAggregator;
            m_QuerySplitView = querySplitView;
            m_QueryPresenter = queryPresenter;
            m_DelegateCommandFactory = delegateCommandFactory;
            // The warehousing service client is obtained once here and used both by the command
            // handlers and inside the background worker.
            m_ServiceClient = serviceClientFactory.GetServiceClient<Server.Client.CustomsWarehousingService.ICustomsWarehousingServiceClient>();
            m_ModalDialogService = modalDialogService;
            m_UnityContainer = unityContainer;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;

            // Commands must exist before the grid, query and status bar setup below, because those
            // steps hand the command properties to the controls; setting up first would hand them
            // nulls.
            CreateCommands();

            BindingSource = new System.Windows.Forms.BindingSource();
            View.Presenter = this;
            ((Composite.WinForms.Regions.INavigable)View).ParentModule = "module://customsWarehousing";
            m_QueryPresenter.HostView.Title = Properties.Resources.FindWarehouseStockCaption;
            View.Text = Properties.Resources.FindWarehouseStockCaption;

            SetupGrid();
            SetupQueryPresenterAndView();
            SetupStatusBar();

            // Outer layout: the query-and-grid split as the first pane, the summary panel as the
            // second.
            View.SetView1(m_QuerySplitView);
            View.SetView2(m_SummaryPresenter.View);

            // Main-window resizes force the query builder and inner split view to refresh;
            // HostClosed removes this subscription.
            m_EventAggregator.GetEvent<Infrastructure.Events.SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
        }

        private void SetupStatusBar()
        {
            // This text item shows the record count once a search completes.
            StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            StatusBarRecords.Width = 500;

            StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            // The marquee starts stopped and runs only from the start of a search until it
            // completes or is stopped.
            StatusBarProgress.Stopped = true;
            StatusBarProgress.Width = 200;
            StatusBarProgress.ControlAlignment =
                Infrastructure.StatusbarControls.ControlAlignment.Left;

            StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            StatusBarStopButton.Caption = "Stop";
            StatusBarStopButton.Image = Properties.Resources.stop;
            StatusBarStopButton.PaintStyle =
                Infrastructure.StatusbarControls.ButtonPaintStyle.CaptionAndGlyph;
            StatusBarStopButton.ControlAlignment =
                Infrastructure.StatusbarControls.ControlAlignment.Left;
            // The stop button fires StopCommand, which asks the worker to cancel.
            StatusBarStopButton.BindCommand(StopCommand);
        }

        private void OnSequoiaResized(object obj)
        {
            m_QueryPresenter.ForceRefresh();
            m_QuerySplitView.RefreshView();
        }

        private void SetupQueryPresenterAndView()
        {
            m_QueryPresenter.Search = SearchCommand;
            // The query builder's search action is set to SearchCommand before the builder is
            // configured from its query definition.
            m_QueryPresenter.SetupPresenter(@"query:\\warehouseStockFind");

            m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
            m_QuerySplitView.SetView2(m_ListPresenter.View);
        }

        private void SetupGrid()
        {
            m_ListPresenter.BuildGrid(@"grid://warehouseStockSearchList");
            // Double-clicking the grid runs DoubleClickCommand, which opens the first passed row
            // as a stock item.
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;

            m_ListPresenter.AddContextMenuItem(Properties.Resources.OpenStockHeaderCaption,
                                               null,
                                               10,
                                               OpenStockHeaderCommand);

            m_ListPresenter.AddContextMenuItem(Properties.Resources.OpenStockItemCaption,
                                               null,
                                               20,
                                               OpenStockItemCommand);


            m_ListPresenter.AddContextMenuItem(Properties.Resources.RemoveStockMenuCaption,
                                               null,
                                               30,
                                               RemoveStockFromItemCommand);


            m_ListPresenter.AddContextMenuItem(Properties.Resources.OpenJobCaption,
                                               null,
                                               40,
                                               OpenJobCommand);

            m_ListPresenter.AddContextMenuItem(Properties.Resources.DutyVatReportCaption,
                                               Properties.Resources.printer,
                                               50,
                                               DutyVatLiabilityReportCommand);

            // This item is added last but is passed 35, the value between the remove-stock item
            // (30) and the open-job item (40).
            m_ListPresenter.AddContextMenuItem(Properties.Resources.RemoveGoodsByProductCodeMenuCaption,
                                               null,
                                               35,
                                               RemoveGoodsByProductCodeCommand);
        }

        private void CreateCommands()
        {
            DoubleClickCommand = m_DelegateCommandFactory.CreateDelegateCommand<List<DataModel.FindWarehouseStockViewObject>>(DoubleClickCommandHandler);
            StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            OpenStockHeaderCommand = m_DelegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenStockHeaderCommandHandler);
            OpenStockItemCommand = m_DelegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenStockItemCommandHandler);
            // Both removal commands are created with the RemoveStockRecord action name, unlike the
            // other commands.
            RemoveStockFromItemCommand = m_DelegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(RemoveStockFromItemCommandHandler, Constants.ActionCommandNames.RemoveStockRecord);
            OpenJobCommand = m_DelegateCommandFactory.CreateDelegateCommand<IList<object>>(OpenJobCommandHandler);
            DutyVatLiabilityReportCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DutyVatLiabilityReportCommandHandler);
            RemoveGoodsByProductCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RemoveGoodsByProductCodeCommandHandler, Constants.ActionCommandNames.RemoveStockRecord);
        }

        private void RemoveGoodsByProductCodeCommandHandler(object obj)
        {
            // Publishes with no payload; the selection is not passed on.
            m_EventAggregator.GetEvent<Events.RemoveGoodsByProductCodeEvent>().Publish(null);
        }

        private void DutyVatLiabilityReportCommandHandler(object obj)
        {
            // Reports on every row currently loaded, not just the selection; the list is the one
            // set up by the most recent search.
            var reportItems = m_BindingList.Select(x => x.StockItemId).ToList();
            m_EventAggregator.GetEvent<Events.DutyVatLiabilityReportEvent>().Publish(reportItems);
        }

        private void OpenJobCommandHandler(IList<object> obj)
        {
            // Acts only when exactly one stock view object is selected; zero or several selections
            // do nothing.
            var selectedItems = obj.OfType<DataModel.FindWarehouseStockViewObject>().ToList();
            if (selectedItems.Count != 1) return;

            // Fetches the record again from the server by stock number; if none comes back, no
            // event is published.
            var stockRecord = m_ServiceClient.GetStockRecord(selectedItems[0].StockNumber);

            if (stockRecord == null) return;

            // The server record's Id becomes a domain entity, and that entity's identifier is what
            // the open-job event carries.
            var sequoiaStockRecord = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.CustomsWarehouse.IStockRecord>(stockRecord.Id);

            var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(sequoiaStockRecord);

            m_EventAggregator.GetEvent<Events.OpenJobEvent>().Publish(entityIdentifier);
        }

        private void RemoveStockFromItemCommandHandler(IEnumerable<object> selectedItems)
        {
            // Exactly one selected item is required; the count is taken before filtering to view
            // objects.
            if (selectedItems.Count() != 1) return;

            var viewObject = selectedItems.OfType<DataModel.FindWarehouseStockViewObject>().First();

            // Nothing left to remove: a QuantityRemaining of 0 shows a warning and the dialog is
            // never opened.
            if (viewObject.QuantityRemaining <= 0)
            {
                m_MessageBoxService.Alert(CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.RemoveStockMenuCaption,
                    CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.StockDetailsPresenterUnableToRemoveStock,
                    CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.StockDetailsPresenterQuantityRemainingMustBeGreaterThanZero,
                    Interface.Services.DialogIcon.Warning);

                return;
            }

            // A removal presenter resolved from the container is seeded with the row's stock lot
            // number and then shown modally.
            var presenter = m_UnityContainer.Resolve<StockRemoval.IRemoveFromSingleStockItemPresenter>();

            presenter.CreateEntity(viewObject.StockLotNumber);

            object outVal;
            var result = m_ModalDialogService.ShowDialog(presenter, out outVal);

            // Only Ok with a stock removal entity changes anything; any other dialog result leaves
            // the row as it was.
            switch (result)
            {
                case Interface.Services.MessageDialogResult.Ok:

                    var entity = outVal as Common.Domain.Entities.CustomsWarehouse.IStockRemoval;

                    if (entity == null) return;

                    // Updates the loaded row locally rather than searching again: 10 remaining
                    // minus a removal of 4 leaves 6, and ResetBindings redraws grid and summary.
                    viewObject.QuantityRemaining -= entity.Quantity;
                    BindingSource.ResetBindings(false);
                    break;
            }
        }

        public void OpenStockHeaderCommandHandler(IEnumerable<object> args)
        {
            var selectedItems = args.OfType<DataModel.FindWarehouseStockViewObject>().ToArray();

            // Any number of selected rows is accepted, but only the first row's stock number is
            // published.
            if (!selectedItems.Any()) return;

            m_EventAggregator.GetEvent<Infrastructure.Events.OpenStockHeaderEvent>().Publish(selectedItems.First().StockNumber);
        }

        public void DoubleClickCommandHandler(List<DataModel.FindWarehouseStockViewObject> viewObjects)
        {
            // Double-click and the context-menu item share OpenStockItem, which opens only the
            // first row.
            OpenStockItem(viewObjects.ToArray());
        }

        private void OpenStockItemCommandHandler(IEnumerable<object> args)
        {
            OpenStockItem(args.OfType<DataModel.FindWarehouseStockViewObject>().ToArray());
        }

        private void OpenStockItem(DataModel.FindWarehouseStockViewObject[] viewObjects)
        {
            if (!viewObjects.Any()) return;

            // Publishes the first row's stock lot number; an empty selection publishes nothing.
            m_EventAggregator.GetEvent<Events.OpenStockItemEvent>().Publish(viewObjects[0].StockLotNumber);
        }

        private bool CanExecuteSearch(object obj)
        {
            // A new search is allowed when no worker exists yet or the existing one is not busy.
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }

        private void StopCommandHandler(object obj)
        {
            // Cancellation is only requested; the worker checks it before its next page, so rows
            // already added stay in the list.
            if (m_BackgroundWorker != null)
                m_BackgroundWorker.CancelAsync();

            // The marquee stops at once, while the completion handler later re-enables search and
            // shows the count.
            StatusBarProgress.Stopped = true;
        }

        private void SearchCommandHandler(object obj)
        {
            // Search stays disabled until GetWarehouseStockRunWorkerCompleted turns it back on.
            m_QueryPresenter.ToggleSearchEnabled(false);

            StatusBarProgress.Stopped = false;

            var query = m_QueryPresenter.GetSequoiaQuery("warehouseStockFind");

            // A new list, not a cleared one, is bound, so the grid and summary start empty for
            // this search.
            m_BindingList = new List<DataModel.FindWarehouseStockViewObject>();
            BindingSource.DataSource = m_BindingList;

            // Handlers are attached only when the worker is first created, so repeated searches do
            // not attach them twice.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = CYRETIX.Common.BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += GetWarehouseStockDoWork;
                m_BackgroundWorker.RunWorkerCompleted += GetWarehouseStockRunWorkerCompleted;
            }

            if (m_BackgroundWorker.IsBusy) m_BackgroundWorker.CancelAsync();

            // The query built above is passed as the worker argument and read back in DoWork; the
            // handler then pumps Windows messages until the worker finishes, so the page keeps
            // processing input, including the stop button, before this command returns.
            m_BackgroundWorker.RunWorkerAsync(query);

            while (m_BackgroundWorker.IsBusy) System.Windows.Forms.Application.DoEvents();
        }

        private void GetWarehouseStockRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after the worker ends; the caption counts the rows loaded so far, for example
            // 250 if the search was stopped after 250 rows.
            m_QueryPresenter.ToggleSearchEnabled(true);
            StatusBarProgress.Stopped = true;
            StatusBarRecords.Caption = string.Format(Properties.Resources.FindWarehouseStockRecordsReturnedCaption, m_BindingList.Count);

            // An exception thrown in DoWork, such as a service error, arrives here as e.Error and
            // is shown as a warning; rows from earlier pages remain.
            if (e.Error != null)
                m_MessageBoxService.Alert(Properties.Resources.FindWarehouseStockCaption,
                    Properties.Resources.FindWarehouseStockCaption,
                    e.Error.Message,
                    Interface.Services.DialogIcon.Warning);
        }

        private void GetWarehouseStockDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // A missing or wrongly typed argument ends the work at once with no rows.
            var query = e.Argument as Common.Domain.Entities.Query.ISequoiaQuery;
            if (query == null) return;

            // Paging cursor sent to the service; it starts at 0 and then holds the numeric part of
            // the last lot number received.
            int startingRow = 0;

            while (true)
            {
                // Cancellation is checked once per page, before each service call.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                var returnedRecords = m_ServiceClient.GetStockRecords(query, startingRow);

                // An empty page ends the loop; apart from cancellation this is the only exit.
                if (!returnedRecords.Any()) break;

                // Each page is built on the worker thread and then added on the grid control's
                // thread through Invoke, because the list is bound to controls; Invoke waits for
                // the addition, so pages are added in order.
                var batch = new List<DataModel.FindWarehouseStockViewObject>();
                foreach (var sr in returnedRecords)
                {
                    var viewObject = new DataModel.FindWarehouseStockViewObject();
                    // InjectFrom copies properties with matching names from the service record
                    // onto the view object; the sterling value is then worked out separately.
                    viewObject.InjectFrom(sr);
                    SetValueRemainingInGbp(viewObject);
                    batch.Add(viewObject);
                }

                ((System.Windows.Forms.Control)m_ListPresenter.View).Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    m_BindingList.AddRange(batch);
                    BindingSource.ResetBindings(false);
                }));

                // The next cursor drops the first character of the last lot number and parses the
                // rest: a last lot of "X1045" gives startingRow 1045 for the next call.
                startingRow = Convert.ToInt32(returnedRecords.Last().StockLotNumber.Substring(1));
            }
        }

        private void SetValueRemainingInGbp(DataModel.FindWarehouseStockViewObject viewObject)
        {
            // Rows with no currency leave ValueRemainingInGbp unset.
            if (string.IsNullOrEmpty(viewObject.Currency)) return;

            // Sterling values are copied as they are; the match ignores case, so "gbp" also
            // counts.
            if (viewObject.Currency.ToUpper().Equals("GBP"))
            {
                viewObject.ValueRemainingInGbp = viewObject.ValueRemaining;
                return;
            }

            // Looks up rates for the currency valid today, starting on or before today and ending
            // today or later or never, with single quotes doubled so the code stays inside its
            // quoted literal; the rate with the latest ValidFrom is used.
            var exchangeRate = m_LookupService.Lookup(
                typeof(CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IExchangeRateLookup),
                new Common.Query.SequoiaQuery(string.Format("CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')",
                viewObject.Currency.Replace("'", "''"), DateTime.Now.Date, DateTime.Now.Date)))
                .Cast<Common.Domain.Entities.Lookup.IExchangeRateLookup>()
                .OrderByDescending(x => x.ValidFrom)
                .FirstOrDefault();

            // With no rate found, the sterling value is left unset.
            if (exchangeRate == null) return;

            // The rate is divided into the value: 120 remaining at a rate of 1.2 gives 100.
            viewObject.ValueRemainingInGbp = viewObject.ValueRemaining / exchangeRate.Rate;
        }

        public void Initialise(string caption, string title)
        {
            // Overrides the caption and text set in the constructor, then binds grid and summary
            // to the shared source so search results reach both.
            m_QueryPresenter.HostView.Title = caption;
            View.Text = title;
            m_ListPresenter.DataSource = BindingSource;
            m_SummaryPresenter.DataSource = BindingSource;
        }

        public void HostClosed()
        {
            // Without this, main-window resize events would keep reaching this page after it is
            // closed.
            m_EventAggregator.GetEvent<Infrastructure.Events.SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
            m_ListPresenter.HostClosed();
            m_SummaryPresenter.HostClosed();
            m_QuerySplitView.HostClosed();
        }
    }
}
