/*
 * Shows the air waybill stock list in a grid. It loads rows from the transportation service page
 * by page on a background worker into a list that is bound through a BindingSource, with a status
 * bar marquee, a record count and a Stop button. The New and Delete commands only publish
 * OpenAirWaybillStockEvent and DeleteAirWaybillStockEvent; any received AirWaybillStockAddedEvent
 * or AirWaybillStockDeletedEvent triggers a full reload. The constructor wires commands, event
 * subscriptions, toolbar, status bar and grid in that order. HostClosed releases the grid
 * presenter and drops both subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
	public class AirWaybillStockListPresenter : IAirWaybillStockListPresenter<AirWaybillStockListItemViewObject>
	{
		private readonly ITransportationServiceClient m_TransportationServiceClient;
		private readonly IStatusBarGridPresenter<AirWaybillStockListItemViewObject> m_ListPresenter;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IEventAggregator m_EventAggregator;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private SubscriptionToken m_AirWaybillStockDeletedEventSubscriptionToken;
		private SubscriptionToken m_AirWaybillStockAddedEventSubscriptionToken;
		/// <summary>
		/// Backing list for the grid; it is cleared at each reload and filled by the worker in
		/// batches.
		/// </summary>
		private readonly List<AirWaybillStockListItemViewObject> m_AirWaybillStockList = new List<AirWaybillStockListItemViewObject>();
		/// <summary>
		/// Wraps m_AirWaybillStockList so ResetBindings can tell the grid that the list changed,
		/// because a plain List&lt;T&gt; raises no change notifications.
		/// </summary>
		private BindingSource m_BindingSource = new BindingSource();
		/// <summary>
		/// Created lazily by RefreshData and reused for every later reload; StopCommand cancels it.
		/// </summary>
		private IBackgroundWorker m_BackgroundWorker;

		public AirWaybillStockListPresenter(IAirWaybillStockListView<AirWaybillStockListItemViewObject> listView,
				ITransportationServiceClient transportationServiceClient,
				IStatusBarGridPresenter<AirWaybillStockListItemViewObject> listPresenter,
				IStaticDataPrivilegeProvider privilegeProvider,
				IDelegateCommandFactory delegateCommandFactory,
				IMessageBoxService messageBoxService,
				IEventAggregator eventAggregator, 
				IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_TransportationServiceClient = transportationServiceClient;
			m_ListPresenter = listPresenter;
			m_MessageBoxService = messageBoxService;
			m_EventAggregator = eventAggregator;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			// The commands must exist before the toolbar button, the status bar Stop button and
			// the context menu items below bind to them.
			CreateCommands(privilegeProvider, delegateCommandFactory);

			BindEvents();

			View = listView;
			View.AddToolbarButton(Resources.DeleteCaption, Resources.bullet_cross, DeleteItemCommand);
			SetupStatusBar();
			View.Presenter = this;
			SetupView();
		}

		private void SetupStatusBar()
		{
			StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
			StatusBarRecords.Width = 500;

			StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
			// The marquee starts stopped. RefreshData starts it, and either the completion handler
			// or Stop stops it again.
			StatusBarProgress.Stopped = true;
			StatusBarProgress.Width = 200;
			StatusBarProgress.ControlAlignment = ControlAlignment.Right;

			StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
			StatusBarStopButton.Caption = "Stop";
			StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndGlyph;
			StatusBarStopButton.ControlAlignment = ControlAlignment.Right;
			StatusBarStopButton.BindCommand(StopCommand);
		}

		private void BindEvents()
		{
			m_AirWaybillStockAddedEventSubscriptionToken = m_EventAggregator
				  .GetEvent<AirWaybillStockAddedEvent>()
				  .Subscribe(AirWaybillStockAddedEventHandler);

			m_AirWaybillStockDeletedEventSubscriptionToken = m_EventAggregator
				    .GetEvent<AirWaybillStockDeletedEvent>()
				    .Subscribe(AirWaybillStockDeletedEventHandler);

			
		}

		/// <summary>
		/// Any add or delete, whatever identifiers it carries, reloads the whole list instead of
		/// patching individual rows.
		/// </summary>
		private void AirWaybillStockDeletedEventHandler(IList<IEntityIdentifier> obj)
		{
			RefreshData();
		}

		private void AirWaybillStockAddedEventHandler(IEntityIdentifier obj)
		{
			RefreshData();
		}

		private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider, IDelegateCommandFactory commandFactory)
		{
			NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IAirWaybillStockListItem>(StaticDataCommandActionNames.New));
			DeleteItemCommand = commandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IAirWaybillStockListItem>(StaticDataCommandActionNames.Delete));
			RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
			StopCommand = commandFactory.CreateDelegateCommand<object>(StopCommandHandler);
		}

		private void StopCommandHandler(object obj)
		{
			// Only requests cancellation. GetAirWaybillStocks checks CancellationPending between
			// pages, so a service call already under way still finishes, but the marquee stops at
			// once.
			if (m_BackgroundWorker != null)
				m_BackgroundWorker.CancelAsync();
			StatusBarProgress.Stopped = true;
		}


		private void RetryCommandHandler(object obj)
		{
			RefreshData();
		}

		private void DeleteItemCommandHandler(object obj)
		{
			List<AirWaybillStockListItemViewObject> airWaybillStockList = m_ListPresenter.SelectedRows;
			// With no rows selected the user gets an alert and no event is published.
			if (airWaybillStockList.Count < 1)
			{
				m_MessageBoxService.Alert(Resources.DeleteAirWaybillStockCaption, Resources.UnableToDeleteAirWaybillMessage, Resources.OneOrMoreAirWaybillsShouldBeSelectedExplanation);
				return;
			}

			IList<IEntityIdentifier> identifierList = new List<IEntityIdentifier>();
			foreach (var item in airWaybillStockList)
			{
				identifierList.Add(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(item));
			}

			// The deletion itself happens in subscribers to this event; the list only reloads when
			// an AirWaybillStockDeletedEvent is received.
			m_EventAggregator.GetEvent<DeleteAirWaybillStockEvent>().Publish(identifierList);
		}

		private void NewItemCommandHandler(object obj)
		{
			m_EventAggregator.GetEvent<OpenAirWaybillStockEvent>().Publish(obj);
		}

		public void LoadStaticDataList()
		{
			RefreshData();
		}

		/// <summary>
		/// Blocks the caller until the load ends while pumping messages with Application.DoEvents,
		/// so marshalled batches, the completion handler and clicks such as Stop are still
		/// processed. A run already in progress is cancelled and waited out first, so only one run
		/// fills the list at a time.
		/// </summary>
		private void RefreshData()
		{
			// Handlers are attached only when the worker is created, so repeated refreshes never
			// attach them twice.
			if (m_BackgroundWorker == null)
			{
				m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
				m_BackgroundWorker.WorkerSupportsCancellation = true;
				m_BackgroundWorker.DoWork += GetAirWaybillStocks;
				m_BackgroundWorker.RunWorkerCompleted += GetAirWaybillStocksCompleted;
			}
			if (m_BackgroundWorker.IsBusy)
			{
				m_BackgroundWorker.CancelAsync();
				while (m_BackgroundWorker.IsBusy)
				{
					Application.DoEvents();
				}
			}
			StatusBarProgress.Stopped = false;
			// The list is reset before each run because the worker only ever appends to it.
			m_AirWaybillStockList.Clear();
			m_BackgroundWorker.RunWorkerAsync();
			while (m_BackgroundWorker.IsBusy)
			{
				Application.DoEvents();
			}
		}

		private void GetAirWaybillStocksCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			StatusBarProgress.Stopped = true;
			// The caption reports however many rows reached the list when the worker ended, so
			// after a Stop it shows a partial count.
			StatusBarRecords.Caption = string.Format("Total Records Returned = {0}", m_AirWaybillStockList.Count);
		}

		/// <summary>
		/// Runs on the worker thread and pages through the service. Each call passes
		/// startingRecord, the next call starts from the StockRecordKey of the last item returned,
		/// and an empty page ends the loop. For example, if the first page ends with key 500, the
		/// next request is GetAirWaybillStockList(500). Cancellation is checked only before each
		/// request.
		/// </summary>
		private void GetAirWaybillStocks(object sender, DoWorkEventArgs e)
		{
			long startingRecord = 0;
			while (true)
			{
				if (m_BackgroundWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				IList<IAirWaybillStockListItem> newItems = m_TransportationServiceClient.GetAirWaybillStockList(startingRecord);
				if (!newItems.Any())
					return;
				var batch = new List<AirWaybillStockListItemViewObject>();
				foreach (var item in newItems)
				{
					var airWaybillStockListItemViewObject = new AirWaybillStockListItemViewObject();
					airWaybillStockListItemViewObject.InjectFrom(item);
					batch.Add(airWaybillStockListItemViewObject);
				}
				// When View is a Control, each batch is appended and the bindings reset on the UI
				// thread through BeginInvoke, which does not wait, so the worker moves straight on
				// to the next page. Otherwise the batch is appended directly on this thread.
				if (View is Control ct)
					ct.BeginInvoke((MethodInvoker) (() => { m_AirWaybillStockList.AddRange(batch); m_BindingSource.ResetBindings(false); }));
				else
					m_AirWaybillStockList.AddRange(batch);
				startingRecord = Convert.ToInt64(newItems.Last().StockRecordKey);

			}
		}

		public IAirWaybillStockListView<AirWaybillStockListItemViewObject> View { get; }
		public ICommand NewItemCommand { get; private set; }
		public ICommand DeleteItemCommand { get; private set; }
		private ICommand RetryCommand { get; set; }
		public ICommand StopCommand { get; set; }

		protected IStaticBarItemPresenter StatusBarRecords { get; set; }
		protected IMarqueeProgressBarItemPresenter StatusBarProgress { get; set; }
		protected IBarButtonPresenter StatusBarStopButton { get; set; }

		private void SetupView()
		{
			m_ListPresenter.BuildGrid("grid://airWaybillStockGridBuilder");
			// The grid binds to the BindingSource rather than the list itself, so ResetBindings
			// after each batch refreshes what it shows.
			m_BindingSource.DataSource = m_AirWaybillStockList;
			m_ListPresenter.DataSource = m_BindingSource;

			m_ListPresenter.AddContextMenuItem(Resources.AddBatchButtonCaption, null, 10, NewItemCommand);
			m_ListPresenter.AddContextMenuItem(Resources.DeleteButtonCaption, null, 30, DeleteItemCommand);

			// The cast uses as, so if the grid presenter's view is not a Control, SetListView
			// receives null.
			var listView = m_ListPresenter.View as Control;
			View.SetListView(listView);
		}

	    public void HostClosed()
	    {
	        // Releasing the grid presenter and removing both subscriptions stops later add or
	        // delete events from triggering reloads on this presenter.
	        m_ListPresenter?.HostClosed();

	        if (m_EventAggregator == null)
	            return;

	        if (m_AirWaybillStockDeletedEventSubscriptionToken != null)
	            m_EventAggregator.GetEvent<AirWaybillStockDeletedEvent>().Unsubscribe(m_AirWaybillStockDeletedEventSubscriptionToken);

	        if (m_AirWaybillStockAddedEventSubscriptionToken != null)
	            m_EventAggregator.GetEvent<AirWaybillStockAddedEvent>().Unsubscribe(m_AirWaybillStockAddedEventSubscriptionToken);
        }

    }
}
