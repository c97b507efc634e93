/*
 * Drives a transit-movement search screen whose split view holds a query builder on one side and a
 * results grid on the other. The search command builds a query and clears the results. It then
 * runs a paged fetch on a background worker, which wraps each page as row objects and appends them
 * to the grid's binding list on the UI thread. Its completion handler re-enables searching and
 * shows the record count or the error. Opening a row publishes an event carrying its trader
 * reference, and creating a movement checks permissions before showing a dialog. The constructor
 * creates the commands before the grid, query view and status bar are set up, because those steps
 * hand the commands out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Common;
using CYRETIX.Common.ExtensionMethods;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Ctc.FindTransitMovement
{
	public class FindTransitMovementPresenter : IFindTransitMovementPresenter, INotifyWindowClosed
	{
		/// <summary>
		/// One logger is shared by all instances, keyed to this presenter's type.
		/// </summary>
		internal static readonly ILoggingService Logger = new LoggerFactory()
			.GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		private readonly IEventAggregator m_EventAggregator;
		private readonly IQueryHostPresenter m_QueryPresenter;
		private readonly IDelegateCommandFactory m_DelegateCommandFactory;
		/// <summary>
		/// Created on the first search and reused after that. Its busy state is what
		/// `CanExecuteSearch` checks.
		/// </summary>
		private IBackgroundWorker m_BackgroundWorker;
		private readonly IStatusBarGridPresenter<CtcMovementFindViewObject> m_ListPresenter;
		/// <summary>
		/// Replaced with a fresh list on every search. The worker appends to whichever list this
		/// field holds when each page arrives.
		/// </summary>
		private BindingList<CtcMovementFindViewObject> m_BindingList;

		protected IStaticBarItemPresenter StatusBarRecords { get; set; }
		protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
		protected IBarButtonPresenter StatusBarStopButton { get; set; }

		public BindingSource BindingSource { get; private set; }

		private readonly IQuerySplitViewControl<IFindTransitMovementPresenter> m_QuerySplitView;
		public IQuerySplitViewControl<IFindTransitMovementPresenter> View { get; set; }
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private ICtcServiceClient m_CtcServiceClient;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IUnityContainer m_UnityContainer;
		private readonly IAuthorisationService m_AuthorisationService;

		public ICommand OpenTransitMovement { get; set; }
		public ICommand NewTransitMovement { get; set; }
		public ICommand SearchCommand { get; private set; }
		public ICommand StopCommand { get; set; }

		private ICtcServiceClient CtcServiceClient
		{
			// Resolves the service client on first use and caches it, so every page request after
			// that goes through the same client.
			get { return m_CtcServiceClient = m_CtcServiceClient ?? m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>(); }
		}

		public FindTransitMovementPresenter(IQuerySplitViewControl<IFindTransitMovementPresenter> querySplitView, IStatusBarGridPresenter<CtcMovementFindViewObject> listPresenter,
			IQueryHostPresenter queryPresenter, IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory,
			IServiceClientFactory serviceClientFactory, IMessageBoxService messageBoxService, IUnityContainer unityContainer,
			IAuthorisationService authorisationService)
		{
			m_QuerySplitView = querySplitView;
			View = m_QuerySplitView;
			m_MessageBoxService = messageBoxService;
			m_ServiceClientFactory = serviceClientFactory;
			m_EventAggregator = eventAggregator;
			m_QueryPresenter = queryPresenter;
			m_DelegateCommandFactory = delegateCommandFactory;
			m_UnityContainer = unityContainer;
			m_AuthorisationService = authorisationService;
			m_ListPresenter = listPresenter;

			//Set the View presenter to this class
			View.Presenter = this;
			BindingSource = new BindingSource();
			// Must run before the setup calls below. `SetupGrid`, `SetupQueryPresenterAndView` and
			// `SetupStatusBar` pass these command properties on, and they would still be null
			// otherwise.
			CreateCommands();

			m_QueryPresenter.HostView.Title = Resources.FindTransitMovementsMainViewCaption;
			View.Text = Resources.FindTransitMovementsMainViewCaption;
			SetupGrid();
			SetupQueryPresenterAndView();
			SetupStatusBar();

			// Paired with the `Unsubscribe` in `HostClosed`, so a closed screen stops reacting to
			// main-window resizes.
			m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Subscribe(OnSequoiaResized);
		}

		public void Initialise()
		{
			m_QueryPresenter.HostView.Title = Resources.FindTransitMovementsMainViewCaption;
			View.Text = Resources.FindTransitMovementsMainViewCaption;
			// The grid only shows results once it is attached here to the binding source that each
			// search repoints.
			m_ListPresenter.DataSource = BindingSource;
		}

		public void HostClosed()
		{
			m_EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Unsubscribe(OnSequoiaResized);
			m_ListPresenter.HostClosed();
		}

		private void OnSequoiaResized(object obj)
		{
			// On a main-window resize, both the query panel and the split view are redrawn.
			m_QueryPresenter.ForceRefresh();
			m_QuerySplitView.RefreshView();
		}

		private void SetupStatusBar()
		{
			//Set up the record count status bar message
			StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
			StatusBarRecords.Width = 500;

			StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
			// The marquee starts stopped. A search starts it, and both the completion handler and
			// the stop command stop it again.
			StatusBarProgress.Stopped = true;
			StatusBarProgress.Width = 200;
			StatusBarProgress.ControlAlignment = ControlAlignment.Left;

			StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
			StatusBarStopButton.Caption = "Stop";
			StatusBarStopButton.Image = Resources.Stop;
			StatusBarStopButton.PaintStyle = ButtonPaintStyle.Glyph;
			StatusBarStopButton.ControlAlignment = ControlAlignment.Left;
			StatusBarStopButton.BindCommand(StopCommand);
		}

		private void SetupQueryPresenterAndView()
		{
			m_QueryPresenter.Search = SearchCommand;

			//On to actual view
			m_QueryPresenter.SetupPresenter("query:\\\\nctsTransitMovementFind");

			m_QuerySplitView.SetView1(m_QueryPresenter.HostView);
			m_QuerySplitView.SetView2(m_ListPresenter.View);

			m_QueryPresenter.LoadDefaultSavedSearchCrteria(Resources.FindTransitMovementSavedDefaultSearchCriteriaUnfinalisedMovements);
		}

		private void SetupGrid()
		{
			m_ListPresenter.BuildGrid(Constants.GridBuilderNames.FindCtcDeclarationGridBuilderName);
			m_ListPresenter.AddContextMenuItem("New Transit Movement", Resources.Add, 10, NewTransitMovement);
			m_ListPresenter.AddContextMenuItem("Open Transit Movement", Resources.Open, 20, OpenTransitMovement);
			m_ListPresenter.DoubleClickCommand = OpenTransitMovement;
		}

		private void CreateCommands()
		{
			StopCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
			SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
			OpenTransitMovement = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenTransitMovementHandler);
			NewTransitMovement = m_DelegateCommandFactory.CreateDelegateCommand<object>(NewTransitMovementHandler);
		}

		private bool CanExecuteSearch(object obj)
		{
			// Searching is allowed when no worker exists yet or the existing one is idle.
			return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
		}

		private void SearchCommandHandler(object obj)
		{
			// Search stays disabled until `FindTransitMovementsCompleted` turns it back on.
			m_QueryPresenter.ToggleSearchEnabled(false);
			StatusBarProgress.Stopped = false;

			var query = m_QueryPresenter.GetSequoiaQuery("ctcTransitMovementFind");
			// A new list per search drops the previous results before any page arrives.
			m_BindingList = new BindingList<CtcMovementFindViewObject>();
			BindingSource.DataSource = m_BindingList;

			// Event handlers are attached only when the worker is created, so repeated searches do
			// not stack duplicate `DoWork` and completion handlers.
			if (m_BackgroundWorker == null)
			{
				m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
				m_BackgroundWorker.WorkerSupportsCancellation = true;
				m_BackgroundWorker.DoWork += FindTransitMovements;
				m_BackgroundWorker.RunWorkerCompleted += FindTransitMovementsCompleted;
			}

			if (m_BackgroundWorker.IsBusy)
			{
				m_BackgroundWorker.CancelAsync();
			}

			m_BackgroundWorker.RunWorkerAsync(query);

			// Pumps window messages until the worker finishes. The worker's `Invoke` calls need
			// the UI thread to process them, and without this loop they would wait forever while
			// this handler blocked. The loop also keeps the screen and the Stop button responsive.
			while (m_BackgroundWorker.IsBusy)
			{
				Application.DoEvents();
			}
		}

		private void FindTransitMovementsCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			m_QueryPresenter?.ToggleSearchEnabled(true);
			StatusBarProgress.Stopped = true;
			// On error the count is not shown. A cancelled run has no error, so it reports how
			// many rows had loaded before it stopped.
			if (e.Error != null)
			{
				StatusBarRecords.Caption = "Search failed";
				m_MessageBoxService.Alert(Resources.FindTransitMovementsMainViewCaption, "Search failed", e.Error.Message);
				return;
			}
			// The count covers every row appended across all pages of this search.
			StatusBarRecords.Caption = string.Format("Total records returned = {0}", m_BindingList.Count);
		}

		private void FindTransitMovements(object sender, DoWorkEventArgs e)
		{
			// An argument that is not a query ends the work at once, leaving the list empty.
			if (!(e.Argument is ISequoiaQuery query))
			{
				return;
			}

			// A null token asks the service for the first page.
			Guid? nextPageToken = null;

			while (true)
			{
				// Cancellation is only checked between pages, so a page request already in flight
				// finishes first.
				if (m_BackgroundWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				var page = CtcServiceClient.GetCtcMovementFindPage(query, nextPageToken);
				// An empty page ends the loop even if the page is not marked as the last one.
				if (!page.Results.Any())
				{
					break;
				}

				// Rows are wrapped on the worker thread, so the UI thread only has to append them.
				var viewObjects = page.Results.Select(ctcMovementFind => new CtcMovementFindViewObject(ctcMovementFind)).ToList();

				((Control)m_ListPresenter.View).Invoke(new MethodInvoker(() =>
				{
					// List-change events are muted during the batch, and one `ResetBindings`
					// refreshes the grid afterwards. A page of 50 rows therefore causes one grid
					// refresh instead of 50.
					m_BindingList.RaiseListChangedEvents = false;
					foreach (var viewObject in viewObjects)
					{
						m_BindingList.Add(viewObject);
					}
					m_BindingList.RaiseListChangedEvents = true;
					BindingSource.ResetBindings(false);
				}));

				if (page.IsLastPage)
				{
					break;
				}

				// The service's token carries the loop on to the next page.
				nextPageToken = page.NextPageToken;
			}
		}

		private void StopCommandHandler(object obj)
		{
			// This only requests cancellation. The worker notices it at its next page boundary,
			// and the completion handler then re-enables search.
			m_BackgroundWorker?.CancelAsync();
			StatusBarProgress.Stopped = true;
		}

		private void NewTransitMovementHandler(object obj)
		{
			Logger.Debug(x => x.Message("Received request to create new CTC Movement."));

			// Either the create permission or the amend permission is enough to start a new
			// movement.
			var createMovementCommandAllowed = m_AuthorisationService.IsAuthorised("action://ncts/createTransitMovement", null) ||
											 m_AuthorisationService.IsAuthorised("action://ncts/amendTransitMovement", null);

			if (!createMovementCommandAllowed)
			{
				m_MessageBoxService.Alert(Resources.CtcModuleControllerCreateCtcMovementEventHandlerPermissionErrorCaption,
										  Resources.PermissionDeniedMainInstruction,
										  Resources.PermissionDeniedMessage);
				return;
			}

			var transitMovementCreationPresenter = m_UnityContainer.SafeResolve<ITransitMovementCreationPresenter>();
			// The null-conditional skips the dialog when the container yields no presenter.
			transitMovementCreationPresenter?.ShowDialog();
		}

		private void OpenTransitMovementHandler(object arg)
		{
			// The selection can arrive as a list of plain objects or as a typed list. Only the
			// first item is opened. An empty typed list publishes a null reference, and any other
			// argument is ignored.
			switch (arg)
			{
				case IList<object> listObject when listObject.FirstOrDefault() is CtcMovementFindViewObject item:
					m_EventAggregator.GetEvent<OpenCtcMovementEvent>().Publish(item.TraderReference);
					break;

				case IList<CtcMovementFindViewObject> list:
					m_EventAggregator.GetEvent<OpenCtcMovementEvent>().Publish(list.FirstOrDefault()?.TraderReference);
					break;
			}
		}
	}
}
