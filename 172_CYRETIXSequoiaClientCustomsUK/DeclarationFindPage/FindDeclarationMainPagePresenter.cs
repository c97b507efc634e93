/*
 * Runs the declaration search screen. It joins a query panel, a result grid and a summary panel
 * into nested split views, then runs the user's query page by page on a background worker. Rows go
 * into a list that one BindingSource shares with the grid and both summary presenters. The
 * constructor must create the commands before it wires the views, because the grid, the query
 * panel and the status bar are each handed a command. A search rebuilds the list, and unless the
 * user set a trader dress rehearsal filter, it adds one that excludes those declarations. On
 * completion, each change of the current row picks the offline or the main summary view. Closing
 * the host sets a flag that both the fetch loop and the completion handler check, and unhooks the
 * event subscriptions.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.CdsDeclarationReport;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.DevForce.Filtering;
using CYRETIX.Sequoia.DevForce.Filtering.QueryTranslators;
using CYRETIX.Sequoia.Server.Client;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using QueryOperator = CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums.QueryOperator;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationFindPage
{
	/// <summary>
	/// Closing the window reaches this class through the explicit INotifyWindowClosed.HostClosed,
	/// which forwards to OnHostClosed.
	/// </summary>
	internal class FindDeclarationMainPagePresenter : IFindDeclarationMainPagePresenter,
													  INotifyWindowClosed
	{
		/// <summary>
		/// Each of these two names serves both as the Control.Name of a hosted summary view and as
		/// the key later passed to ShowControl, so the two uses must stay equal.
		/// </summary>
		private const string MainDeclarationSummaryViewName = "MainSummaryView";
		private const string OfflineDeclarationSummaryViewName = "OfflineSummaryView";
		private readonly IPersistenceController m_PersistenceController;
		private DeclarationCommandHandlers m_Handlers;
		private IBackgroundWorker m_BackgroundWorker;
		/// <summary>
		/// Stays null until the first search. Each search replaces it with a new list that the
		/// worker thread then fills, so the report handlers check it for null and for being empty.
		/// </summary>
		private List<DeclarationSearch> m_BindingList;
		private readonly IQuerySplitViewControl<IQueryHostPresenter> m_QuerySplitView;
		private readonly IAuthorisationService m_AuthorisationService;
		private readonly IEventPublicationService m_EventPublicationService;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// Set only by OnHostClosed. It is read on the worker thread in FetchEntitiesDoWork and in
		/// the completion handler, so that neither touches views after closing.
		/// </summary>
		private bool m_HostClosed;

		public IQueryHostSplitViewControl<IFindDeclarationMainPagePresenter> View { get; private set; }
		public IStatusBarGridPresenter<DeclarationSearch> ListPresenter { get; private set; }
		public IDeclarationFindSummaryPresenter SummaryPresenter { get; private set; }
		protected IOfflineImportSummaryPresenter OfflineDeclarationSummaryPresenter { get; private set; }
		protected IListSummaryHostView SummaryHostView { get; private set; }
		protected IQueryHostPresenter QueryHostPresenter { get; private set; }
		public ICommand DoubleClickCommand { get; private set; }
		public ICommand OpenDeclarationCommand { get; private set; }
		public ICommand DeleteDeclarationCommand { get; private set; }
		public ICommand NewDeclarationCommand { get; private set; }
		public ICommand CopyDeclarationCommand { get; private set; }
		public ICommand CopyToTemplateCommand { get; private set; }
		public ICommand RetryCommand { get; private set; }
		public ICommand ReportsCommand { get; private set; }
		public ICommand ManualClearanceCommand { get; private set; }
		public ICommand DeclarationReportCommand { get; private set; }
		protected ICommand StopCommand { get; set; }
		public ICommand SearchCommand { get; private set; }
		protected IUnityContainer Container { get; set; }
		protected ILoggerFacade Logger { get; private set; }
		protected IEventAggregator EventAggregator { get; private set; }
		protected IMessageBoxService MessageBoxService { get; private set; }
		protected IRegion ChildFormsRegion { get; private set; }
		protected IRegionManager RegionManager { get; private set; }
		protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
		protected IStaticBarItemPresenter StatusBarRecords { get; set; }
		protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
		protected IBarButtonPresenter StatusBarStopButton { get; set; }
		public BindingSource BindingSource { get; private set; }

		public FindDeclarationMainPagePresenter(IQueryHostSplitViewControl<IFindDeclarationMainPagePresenter> view, IDeclarationFindSummaryPresenter summaryPresenter, IOfflineImportSummaryPresenter offlineDeclarationSummaryPresenter,
												IStatusBarGridPresenter<DeclarationSearch> listPresenter,
												IPersistenceControllerService persistenceControllerService,
												IEventAggregator eventAggregator,
												IUnityContainer container,
												ILoggerFacade loggerFacade,
												IMessageBoxService messageBoxService,
												IRegionManager regionManager,
												IDelegateCommandFactory delegateCommandFactory,
												IQuerySplitViewControl<IQueryHostPresenter> querySplitView, IQueryHostPresenter queryPresenter,
												IListSummaryHostView summaryHostView,
												IAuthorisationService authorisationService,
												IEventPublicationService eventPublicationService,
												IServiceClientFactory serviceClientFactory,
												IDomainEntitiesProvider domainEntitiesProvider)
		{
			EventAggregator = eventAggregator;
			MessageBoxService = messageBoxService;
			m_AuthorisationService = authorisationService;
			Container = container;
			Logger = loggerFacade;
			m_EventPublicationService = eventPublicationService;
			m_ServiceClientFactory = serviceClientFactory;
			m_DomainEntitiesProvider = domainEntitiesProvider;

			RegionManager = regionManager;
			DelegateCommandFactory = delegateCommandFactory;
			ChildFormsRegion = RegionManager.Regions["region://childForms"];
			// The persistence controller must exist before CreateCommands, which passes it to the
			// shared command handlers.
			m_PersistenceController = persistenceControllerService.CreatePersistenceController();

			CreateCommands();

			// Created empty here. Initialise attaches it to the grid and both summary presenters,
			// and each search sets its DataSource to the new result list.
			BindingSource = new BindingSource();

			View = view;
			View.Presenter = this;
			((INavigable)View).ParentModule = "module://ukCustoms";

			queryPresenter.HostView.Title = Resources.FindDeclarationCaption;
			View.Text = Resources.FindDeclarationCaption;

			ListPresenter = listPresenter;
			ListPresenter.DoubleClickCommand = DoubleClickCommand;

			SummaryHostView = summaryHostView;
			SummaryPresenter = summaryPresenter;
			OfflineDeclarationSummaryPresenter = offlineDeclarationSummaryPresenter;
			// Depends on SummaryHostView and both summary presenters, which are assigned on the
			// lines just above.
			SetupHostView();

			QueryHostPresenter = queryPresenter;
			queryPresenter.Search = SearchCommand;
			queryPresenter.SetupPresenter("query:\\\\declarationFind");
			
			m_QuerySplitView = querySplitView;
			// The query panel and the result grid share one split view, and that split view sits
			// beside the summary host in the outer view.
			querySplitView.SetView1(queryPresenter.HostView);
			querySplitView.SetView2(ListPresenter.View);
			View.SetView1(querySplitView);
			View.SetView2(SummaryHostView);

			// The grid is built before the context menu items and status bar items are added to
			// it.
			ListPresenter.BuildGrid("grid://ukSearchDeclarationsList");

			AddContextMenuItemsToList();
			SetupStatusBar();

			// OnHostClosed removes this subscription, so a closed page no longer refreshes on
			// resize.
			EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
		}
		private void SetupHostView()
		{
			// A summary view is hosted only if it is a WinForms Control; it is named first so
			// ShowControl can find it by that name.
			if (OfflineDeclarationSummaryPresenter.View is Control offlineSummaryView)
			{
				offlineSummaryView.Name = OfflineDeclarationSummaryViewName;
				SummaryHostView.HostControl(offlineSummaryView);
			}

			if (SummaryPresenter.View is Control summaryView)
			{
				summaryView.Name = MainDeclarationSummaryViewName;
				SummaryHostView.HostControl(summaryView);
			}

			// The main summary is shown by default; DoDisplayCurrentRecordSummary switches views
			// once a search has completed.
			SummaryHostView.ShowControl(MainDeclarationSummaryViewName);
		}

		private void OnSequoiaResized(object obj)
		{
			// A main window resize makes the query panel refresh itself and the query/grid split
			// view redraw.
			QueryHostPresenter.ForceRefresh();
			m_QuerySplitView.RefreshView();
		}

		private void SetupStatusBar()
		{
			StatusBarRecords = ListPresenter.AddStaticTextItemToStatusBar();
			StatusBarRecords.Width = 500;

			StatusBarProgress = ListPresenter.AddMarqueeProgressBarToStatusBar();
			// The marquee starts stopped. SearchCommandHandler starts it, and the completion
			// handler or the Stop command stops it again.
			StatusBarProgress.Stopped = true;
			StatusBarProgress.Width = 200;
			StatusBarProgress.ControlAlignment = ControlAlignment.Left;

			StatusBarStopButton = ListPresenter.AddButtonToStatusBar();
			StatusBarStopButton.Caption = Resources.StopButtonCaption;
			StatusBarStopButton.Image = Resources.stop;
			StatusBarStopButton.PaintStyle = ButtonPaintStyle.Default;
			StatusBarStopButton.ControlAlignment = ControlAlignment.Left;

			// The Stop button runs StopCommand, which asks the background fetch to cancel.
			StatusBarStopButton.BindCommand(StopCommand);
		}

		/// <summary>
		/// Replaces the captions set in the constructor. It also gives the grid and both summary
		/// presenters the same BindingSource, so they all follow one current row.
		/// </summary>
		public void Initialise(string caption, string title)
		{
			QueryHostPresenter.HostView.Title = caption;
			View.Text = title;
			ListPresenter.DataSource = BindingSource;
			SummaryPresenter.DataSource = BindingSource;
			OfflineDeclarationSummaryPresenter.DataSource = BindingSource;
		}

		private void AddContextMenuItemsToList()
		{
			const float newContextMenuButtonCode = 10f, openContextMenuButtonCode = 20f, deleteContextMenuButtonCode = 30f, copyContextMenuButtonCode = 40f, reportsContextMenuButtonCode = 60f, manualClearanceButtonCode = 70f;
			const float declarationReportContextMenuButtonCode = 80f;

			ListPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, newContextMenuButtonCode, NewDeclarationCommand);
			ListPresenter.AddContextMenuItem(Resources.OpenContextMenuCaption, Resources.declarationOpenImage, openContextMenuButtonCode, OpenDeclarationCommand);
			ListPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, deleteContextMenuButtonCode, DeleteDeclarationCommand);
			ListPresenter.AddContextMenuItem(Resources.CopyDeclarationContextMenuCaption, Resources.declarationCopyImage, copyContextMenuButtonCode, CopyDeclarationCommand);
			ListPresenter.AddContextMenuItem(Resources.DeclarationMainPagePresenterReportsButtonCaption, Resources.declarationPrintImage, reportsContextMenuButtonCode, ReportsCommand);
			ListPresenter.AddContextMenuItem(Resources.SetManualClearanceMenuCaption, null,  manualClearanceButtonCode, ManualClearanceCommand);
			ListPresenter.AddContextMenuItem(Resources.DeclarationReportMenuCaption, Resources.GridPrintPreview,
                declarationReportContextMenuButtonCode, DeclarationReportCommand);
		}

		private void CreateCommands()
		{
			// Every declaration command except Retry, Stop, Search and the declaration report goes
			// to this one handler object, which shares this page's persistence controller and
			// services. The field is kept so OnHostClosed can drop it.
			m_Handlers = new DeclarationCommandHandlers(Container, EventAggregator, RegionManager, m_PersistenceController, MessageBoxService,
														DelegateCommandFactory, m_AuthorisationService, m_EventPublicationService, m_ServiceClientFactory);

			DoubleClickCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.DoubleClickCommandHandler);
			NewDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.NewDeclarationCommandHandler);
			OpenDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.OpenDeclarationCommandHandler);
			DeleteDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.DeleteDeclarationCommandHandler);
			CopyDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.CopyDeclarationCommandHandler);
			CopyToTemplateCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.CopyToTemplateCommandHandler);
			ReportsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.ReportsCommandHandler);
			ManualClearanceCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.ManualClearanceCommandHandler);
			RetryCommand = DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);


			StopCommand = DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
			// The Search command can run only while CanExecuteSearch returns true.
			SearchCommand = DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
			DeclarationReportCommand = DelegateCommandFactory.CreateDelegateCommand<object>(DeclarationReportCommandHandler, "action://declaration/uk/createReport");
		}

		private bool CanExecuteSearch(object obj)
		{
			// The ! applies to a nullable bool, and ?? turns null into true. With no worker yet,
			// null gives true; a busy worker gives !true, which is false; an idle worker gives
			// true.
			return !m_BackgroundWorker?.IsBusy ?? true;
		}

		/// <summary>
		/// Works on every fetched row, not on the selected one. With no rows it does nothing. If
		/// CDS and non-CDS rows are mixed, the user picks: 0 gives the CDS report, 1 the CHIEF
		/// report, and any other value (Cancel) does nothing. If every row has a CDS id it goes
		/// straight to CDS; if none does, to CHIEF.
		/// </summary>
		private void DeclarationReportCommandHandler(object obj)
		{
			if ((m_BindingList == null) || !m_BindingList.Any())
			{
				return;
			}

			if (m_BindingList.Any(x => x.CdsDeclarationID.HasValue) && m_BindingList.Any(x => !x.CdsDeclarationID.HasValue))
			{
				switch (ChooseDeclarationReport())
				{
					case 0:
						PreviewCdsDeclarationReport();
						break;
					case 1:
						PreviewChiefReport();
						break;
				}
			}
			else if (m_BindingList.Any(x => x.CdsDeclarationID.HasValue))
			{
				PreviewCdsDeclarationReport();
			}
			else
			{
				PreviewChiefReport();
			}
		}

		private void PreviewCdsDeclarationReport()
		{
			var provideCdsDeclarationReport = Container.Resolve<IProvideCdsDeclarationReport>();
			provideCdsDeclarationReport.ProvideCdsDeclarationReport(GetCdsDeclarationIdentifiersToObtainReportFor());
		}

		/// <summary>
		/// Rows with no CDS id are skipped and repeated ids are merged. For example, ids 5, 5, 7
		/// and null yield identifiers for 5 and 7 only.
		/// </summary>
		private IList<IEntityIdentifier> GetCdsDeclarationIdentifiersToObtainReportFor()
		{
			return m_BindingList
					.Where(x => x.CdsDeclarationID.HasValue)
					.Select(x => x.CdsDeclarationID.Value)
					.Distinct()
					.ToList()
					.Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(x))
					.ToList();
		}

		/// <summary>
		/// Returns the id of the clicked button, so the ids 0, 1 and 2 must match the cases in
		/// DeclarationReportCommandHandler.
		/// </summary>
		private int ChooseDeclarationReport()
		{
			var customDialogConfig = new CustomDialogConfig
										{
											WindowTitle = Resources.ChooseDeclarationReportCaption,
											MainInstruction = Resources.ChooseDeclarationReportMessage,
											MessageText = Resources.ChooseDeclarationReportExplanation,
											MainIcon = DialogIcon.Question,
											Buttons = new[]
													{
														new CustomDialogButton(0, "CDS"),
														new CustomDialogButton(1, "CHIEF"),
														new CustomDialogButton(2, "Cancel"),
													}
										};

			return MessageBoxService.PromptCustom(customDialogConfig);
		}

		private void PreviewChiefReport()
		{
			var previewer = Container.Resolve<IExportableTabularReportPreviewPresenter>();
			// The data source goes in as a delegate, so the previewer calls
			// GetDeclarationReportDataSource itself to load the rows.
			previewer.PreviewReportDialog<IDeclarationReport>(GetDeclarationReportDataSource, new ExportableTabularReportPreviewServiceOptions
			{
				ViewCaption = Resources.DeclarationReportCaption,
				DialogSize = new Size(800, 600),
				ViewName = "declarationreport",
				ViewDescription = Resources.DeclarationReportDescription,
				DefaultFileName = "DeclarationReport_",
				GridBuilderName = "grid://declaration/declarationreport"
			});
		}

		/// <summary>
		/// Returns null when there are no results. Otherwise it asks the declaration service for
		/// the distinct DeclarationIDs and sorts the rows by UCR, then UCR part number, then item
		/// number.
		/// </summary>
		private object GetDeclarationReportDataSource()
		{
			if ((m_BindingList == null) || !m_BindingList.Any())
			{
				return null;
			}

			var declarationIdentifiers = m_BindingList.Select(x => x.DeclarationID).Distinct().ToList();
			var declarationReportData = Container.Resolve<IClientDeclarationServiceProxy>().GetDeclarationReportData(declarationIdentifiers);
			return declarationReportData.OrderBy(x => x.DeclarationUcr).ThenBy(x => x.DeclarationUcrPartNumber).ThenBy(x => x.ItemNumber).ToList();
		}

		private void SearchCommandHandler(object obj)
		{
			// Search stays disabled until FetchEntitiesRunWorkerCompleted enables it again.
			QueryHostPresenter.ToggleSearchEnabled(false);

			StatusBarProgress.Stopped = false;

			ISequoiaQuery sequoiaQuery = null;
			sequoiaQuery = QueryHostPresenter.GetSequoiaQuery("declarationFind");
			// The default IsTraderDressRehearsal = false group is added only if the user has not
			// set a filter on that field.
			if (!DoesQueryContainUserDefinedIsTraderDressRehearsalCriteria(sequoiaQuery))
			{
				sequoiaQuery = UpdateSequoiaQuery(sequoiaQuery);
			}

			var convertQueryObject = Container.Resolve<IConvertQueryObject>("queryTranslatter://devexpressTranslater");
			// The base query depends on the logged-in user; the user's filter clauses are then
			// merged in. The query is passed by ref, so the parser may replace it.
			var query = DeclarationSearchQueries.GetAllDeclarationSearchListBaseQuery(m_PersistenceController.LoggedInUser);
			var filterClauses = convertQueryObject.ConvertQueryObject(sequoiaQuery);

			new QueryParser().AddFilterClausesToQuery(ref query, filterClauses);
			// Results come back highest declaration identifier first.
			query.AddOrderBy(DeclarationSearchDataRow.DeclarationIdentifierEntityColumn, ListSortDirection.Descending);

			// Fetches 1000 rows per page, with no rows repeated between pages.
			var pagedQuery = new PagedRdbQuery(query) {PageSize = 1000, PagesShouldOverlap = false};
			m_BindingList = new List<DeclarationSearch>();
			// The new empty list is bound before the worker starts, so the grid shows rows as the
			// worker appends them to this same list instance.
			BindingSource.DataSource = m_BindingList;

			// The worker is created once and reused, so DoWork and RunWorkerCompleted are attached
			// only one time across all searches.
			if (m_BackgroundWorker == null)
			{
				m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
				m_BackgroundWorker.DoWork += FetchEntitiesDoWork;
				m_BackgroundWorker.RunWorkerCompleted += FetchEntitiesRunWorkerCompleted;
				m_BackgroundWorker.WorkerSupportsCancellation = true;
			}

			if (m_BackgroundWorker.IsBusy)
			{
				// Cancellation is requested for any run still in progress.
				m_BackgroundWorker.CancelAsync();
			}

			m_BackgroundWorker.RunWorkerAsync(pagedQuery);

			// Pumps the WinForms message queue until the fetch ends. The posted ResetBindings
			// calls and Stop button clicks are handled meanwhile, but this handler does not return
			// until the worker is done.
			while (m_BackgroundWorker.IsBusy)
			{
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Removes the first group that has no query lines, if there is one, then appends the dress
		/// rehearsal group. For example, groups [A, empty] become [A, IsTraderDressRehearsal =
		/// false].
		/// </summary>
		private static ISequoiaQuery UpdateSequoiaQuery(ISequoiaQuery updatedSequoiaQuery)
		{
			var queryGroups = updatedSequoiaQuery.QueryGroups.ToList();

			var emptyQueryGroup = updatedSequoiaQuery.QueryGroups.FirstOrDefault(x => !x.QueryLines.Any());
			if (emptyQueryGroup != null)
			{
				queryGroups.Remove(emptyQueryGroup);
			}
			
			updatedSequoiaQuery = GetNewSequoiaQueryWithAddedTraderDressRehearsalQueryGroup(updatedSequoiaQuery, queryGroups, updatedSequoiaQuery);

			return updatedSequoiaQuery;
		}

		private static ISequoiaQuery GetNewSequoiaQueryWithAddedTraderDressRehearsalQueryGroup(ISequoiaQuery sequoiaQuery, List<IQueryGroup> queryGroups, ISequoiaQuery query)
		{
			// If no groups remain, the new group uses And; otherwise it uses Or. For example, one
			// user group means the new group is added with Or.
			QueryOperator queryOperator = queryGroups.Count == 0 ? QueryOperator.And : QueryOperator.Or;

			queryGroups.Add(
				new QueryGroup(queryOperator, new List<IQueryLine>
					{
						new QueryLine("IsTraderDressRehearsal", ComparisonOperator.EqualTo,
							QueryOperator.And, new List<object> { false })
					}));
			// The new query keeps the original name and takes the edited copy of the group list;
			// the input query's own groups are not changed here.
			sequoiaQuery = new SequoiaQuery(sequoiaQuery.Name, queryGroups);
			return sequoiaQuery;
		}

		/// <summary>
		/// Looks through every line of every group for a QueryField equal to the string
		/// IsTraderDressRehearsal.
		/// </summary>
		private bool DoesQueryContainUserDefinedIsTraderDressRehearsalCriteria(ISequoiaQuery query)
		{
			return query.QueryGroups.SelectMany(queryGroup => queryGroup.QueryLines)
				.Any(queryGroupQueryLine => queryGroupQueryLine.QueryField.Equals("IsTraderDressRehearsal"));
		}

		private void FetchEntitiesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// After closing, the views are left untouched.
			if (m_HostClosed)
			{
				return;
			}

			QueryHostPresenter?.ToggleSearchEnabled(true);

			StatusBarProgress.Stopped = true;
			// On an error, the exception is logged and its message replaces the record count in
			// the status bar. Cancellation is not checked, so a stopped search reports the number
			// of rows fetched before the stop.
			if (e.Error != null)
			{
				Logger.Log(e.Error.ToString(), Category.Exception, Priority.High);
				StatusBarRecords.Caption = e.Error.Message;
				return;
			}

			StatusBarRecords.Caption = string.Format(Resources.TotalRecordsReturnCaption, m_BindingList.Count);

			// From here on, moving the current row updates which summary view is shown.
			BindingSource.CurrentChanged += OnCurrentChanged;

			DoDisplayCurrentRecordSummary();
		}

		private void OnCurrentChanged(object sender, EventArgs e)
		{
			DoDisplayCurrentRecordSummary();
		}

		private void DoDisplayCurrentRecordSummary()
		{
			// Position is -1 when the BindingSource has no current item, for example after an
			// empty result.
			if (BindingSource.Position == -1)
			{
				return;
			}

			if (!(BindingSource.Current is DeclarationSearch current))
			{
				return;
			}

			// The offline summary is shown only when IsOffline is true; null or false shows the
			// main summary.
			var viewName = current.IsOffline.HasValue && current.IsOffline.Value
					? OfflineDeclarationSummaryViewName
					: MainDeclarationSummaryViewName;

			((Control)ListPresenter.View).BeginInvoke(new MethodInvoker(() => SummaryHostView.ShowControl(viewName)));
		}

		/// <summary>
		/// Runs on the worker thread. Before each page it checks for cancellation. It then fetches
		/// a page, appends it, stops if the host has closed, and posts a grid refresh to the UI
		/// thread. It ends after the last page; otherwise it moves to the next page.
		/// </summary>
		private void FetchEntitiesDoWork(object sender, DoWorkEventArgs e)
		{
			var pagedQuery = e.Argument as PagedRdbQuery;
			if (pagedQuery == null)
			{
				return;
			}

			while (true)
			{
				// Cancellation is seen only between pages, so a Stop click lets the fetch already
				// in progress finish first.
				if (m_BackgroundWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}

				var tempBindingList = m_PersistenceController.FetchEntities<DeclarationSearch>(pagedQuery);
				// Rows go into the list the BindingSource already shows; the posted ResetBindings
				// makes the grid read it again.
				m_BindingList.AddRange(tempBindingList);

				if (m_HostClosed)
				{
					break;
				}

				((Control)ListPresenter.View).BeginInvoke(new MethodInvoker(() => { BindingSource.ResetBindings(false); }));
				// The loop ends on the last page and goes on with NextPage otherwise.
				if (pagedQuery.IsLastPage)
				{
					break;
				}

				pagedQuery.NextPage();
			}
		}

		/// <summary>
		/// The marquee stops at once, but the worker stops only at its next cancellation check.
		/// </summary>
		private void StopCommandHandler(object obj)
		{
			m_BackgroundWorker?.CancelAsync();
			StatusBarProgress.Stopped = true;
		}

		private void RetryCommandHandler(object args)
		{
			// Asks the persistence controller to reconnect.
			m_PersistenceController.Reconnect();
		}

		protected void OnHostClosed()
		{
			// Set first, so the worker loop and the completion handler stop updating views before
			// the rest of the teardown runs.
			m_HostClosed = true;
			EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
			m_Handlers = null;
			ListPresenter.HostClosed();
			SummaryPresenter.HostClosed();
			if (BindingSource != null)
			{
				// Detaches the row-change handler that FetchEntitiesRunWorkerCompleted attached.
				BindingSource.CurrentChanged -= OnCurrentChanged;
			}

			((INotifyWindowClosed) m_QuerySplitView).HostClosed();
		}

		#region Implementation of INotifyWindowClosed

		void INotifyWindowClosed.HostClosed()
		{
			OnHostClosed();
		}

		#endregion
	}
}
