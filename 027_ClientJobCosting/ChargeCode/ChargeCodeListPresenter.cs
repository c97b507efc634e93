/*
 * Shows the charge codes fetched from the job costing service in a grid and routes new, open and
 * deactivate actions to editors or events. The constructor stores its dependencies, creates the
 * commands, subscribes to the charge code saved and updated events, adds the deactivate toolbar
 * button and hands itself to the view. LoadStaticDataList then builds the grid, binds it to a
 * shared binding list and starts RefreshData. RefreshData reloads that list on a background worker
 * and swaps in an error view with a retry command when the completion step throws. HostClosed
 * releases the event subscriptions.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.ChargeCode
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	using CYRETIX.Common;
	using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
	using CYRETIX.Sequoia.Client.Infrastructure.Views;
	using CYRETIX.Sequoia.Client.Interface.Services;
	using CYRETIX.Sequoia.Client.Interface.Views;
	using CYRETIX.Sequoia.Client.JobCosting.Events;
	using CYRETIX.Sequoia.Client.JobCosting.Properties;
	using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
	using CYRETIX.Sequoia.Common.Domain.Events;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Composite.WinForms.Events;
	using CYRETIX.Sequoia.Controls.WinForms;
	using CYRETIX.Sequoia.Server.Client.JobCostingService;

	using Microsoft.Practices.Composite.Events;
	using Microsoft.Practices.Composite.Regions;
	using Microsoft.Practices.Unity;

	public class ChargeCodeListPresenter : IStaticDataListPresenter<IChargeCode>
	{
		private readonly IJobCostingServiceClient m_JobCostingServiceClient;

		private readonly ISequoiaEntityGridPresenter<IChargeCode> m_ListPresenter;

		private readonly IErrorView m_ErrorView;

		private readonly IMessageBoxService m_MessageBoxService;

		private readonly IEventAggregator m_EventAggregator;

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		private readonly IUnityContainer m_UnityContainer;

		/// <summary>
		/// This one instance stays the grid's data source for the presenter's lifetime, so
		/// refreshes clear and refill it rather than replace it.
		/// </summary>
		private readonly BindingList<IChargeCode> m_ChargeCodes = new BindingList<IChargeCode>();

		/// <summary>
		/// Stays true until the first load completes, so the grid moves to its first row only once.
		/// </summary>
		private bool m_FirstLoading;

		private readonly IRegion m_ChildFormsRegion;

		private SubscriptionToken m_ChargeCodeSavedEventSubscriptionToken;

		private SubscriptionToken m_ChargeCodeUpdatedEventSubscriptionToken;

		/// <summary>
		/// Set when the error view has replaced the grid, so the next successful load knows to put
		/// the grid back.
		/// </summary>
		private bool m_ErrorShown;

		public ChargeCodeListPresenter(
			IStaticDataListView<IChargeCode> listView,
			IJobCostingServiceClient jobCostingServiceClient,
			ISequoiaEntityGridPresenter<IChargeCode> listPresenter,
			IDelegateCommandFactory delegateCommandFactory,
			IErrorView errorView,
			IMessageBoxService messageBoxService,
			IEventAggregator eventAggregator,
			IDomainEntitiesProvider domainEntitiesProvider,
			IRegionManager regionManager,
			IUnityContainer unityContainer)
		{
			m_JobCostingServiceClient = jobCostingServiceClient;
			m_ListPresenter = listPresenter;
			m_ErrorView = errorView;
			m_MessageBoxService = messageBoxService;
			m_EventAggregator = eventAggregator;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_UnityContainer = unityContainer;

			m_ChildFormsRegion = regionManager.Regions["region://childForms"];

			m_FirstLoading = true;

			// Commands must exist before the toolbar button is added, since DeactivateItemCommand
			// is passed to it below.
			CreateCommands(delegateCommandFactory);
			BindEvents();

			View = listView;
			View.AddToolbarButton(Resources.DeactiveButtonCaption, Resources.deactivate, DeactivateItemCommand);

			View.Presenter = this;
		}

		private void BindEvents()
		{
			// The tokens are kept so HostClosed can unsubscribe both handlers.
			m_ChargeCodeUpdatedEventSubscriptionToken = m_EventAggregator.GetEvent<ChargeCodeUpdatedEvent>().Subscribe(
				ChargeCodeUpdatedEventHandler);
			m_ChargeCodeSavedEventSubscriptionToken = m_EventAggregator.GetEvent<ChargeCodeSavedEvent>().Subscribe(ChargeCodeSavedEventHandler);
		}

		/// <summary>
		/// Both saved and updated events reload the whole list, and the identifier they carry is
		/// ignored.
		/// </summary>
		private void ChargeCodeSavedEventHandler(IEntityIdentifier obj)
		{
			RefreshData();
		}

		private void ChargeCodeUpdatedEventHandler(IEntityIdentifier obj)
		{
			RefreshData();
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			// The "new" command must check if the right security is in place.
			NewItemCommand = commandFactory.CreateDelegateCommand<object>(
				NewItemCommandHandler,
				"action://jobCosting/maintainChargeCodes");
			// No action string is passed, unlike the new and deactivate commands.
			OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler);

			// The "deactivate" command must check if the right security is in place.
			DeactivateItemCommand = commandFactory.CreateDelegateCommand<object>(
				DeActivateItemCommandHandler,
				"action://jobCosting/maintainChargeCodes");

			RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
			// The handler ignores the rows it receives and runs OpenItemCommand, which reads the
			// selection itself.
			DoubleClickCommand = commandFactory.CreateDelegateCommand<List<IChargeCode>>(DoubleClickCommandHandler);
		}

		private void DoubleClickCommandHandler(List<IChargeCode> obj)
		{
			OpenItemCommand.Execute(null);
		}

		private void RetryCommandHandler(object obj)
		{
			RefreshData();
		}

		private void DeActivateItemCommandHandler(object obj)
		{
			List<IChargeCode> selectedChargeCodes = m_ListPresenter.SelectedRows;
			// Exactly one row must be selected, so zero or several rows show an alert and stop.
			if (selectedChargeCodes.Count != 1)
			{
				m_MessageBoxService.Alert(
					Resources.DeactiveChargeCodeCaption,
					Resources.DeactivateChargeCodeMessage,
					Resources.DeactivateChargeCodeExplanation);
				return;
			}

			// This presenter does not deactivate the code itself; it publishes the identifier for
			// whoever handles the event.
			m_EventAggregator.GetEvent<DeactivateChargeCodeEvent>().Publish(
				m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedChargeCodes[0]));
		}

		private void OpenItemCommandHandler(object obj)
		{
			List<IChargeCode> selectedChargeCodes = m_ListPresenter.SelectedRows;
			if (selectedChargeCodes.Count != 1)
			{
				m_MessageBoxService.Alert(
					Resources.OpenChargeCodeCaption,
					Resources.OpenChargeCodeMessage,
					Resources.OpenChargeCodeExplanation);
				return;
			}

			string uri = string.Format("view://chargeCode//{0}", selectedChargeCodes[0].Id);
			var existingView = m_ChildFormsRegion.GetView(uri);
			// Opening a code that already has an editor activates that editor instead of adding a
			// second one.
			if (existingView != null)
			{
				m_ChildFormsRegion.Activate(existingView);
				return;
			}

			var editorPresenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://chargeCode");
			m_ChildFormsRegion.Add(editorPresenter.View, uri);
			editorPresenter.OpenEntity(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedChargeCodes[0]));
		}

		private void NewItemCommandHandler(object obj)
		{
			IStaticDataEditorPresenter editorPresenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://chargeCode");
			// The view is added without a key, so GetView cannot find new-entity editors and
			// several can be open at once.
			m_ChildFormsRegion.Add(editorPresenter.View);
			editorPresenter.NewEntity();
		}

		private void RefreshData()
		{
			m_ListPresenter.IsBusy = true;
			// The first delegate fetches the codes on the worker; the second handles the result on
			// completion.
			var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(obj, e) => { e.Result = m_JobCostingServiceClient.GetChargeCodes(); },
				(obj, e) =>
				{
					try
					{
						var chargeCodes = (IList<IChargeCode>)e.Result;
						// Clearing and adding items one by one changes the bound list in place, so
						// the grid follows each change.
						m_ChargeCodes.Clear();

						foreach (IChargeCode chargeCode in chargeCodes)
						{
							m_ChargeCodes.Add(chargeCode);
						}

						if (m_FirstLoading)
						{
							m_ListPresenter.MoveFirst();
							m_FirstLoading = false;
						}

						if (m_ErrorShown)
						{
							// After an error the list area held the error view, so the grid view
							// is restored here.
							View.SetListView((Control)m_ListPresenter.View);
							m_ErrorShown = false;
						}

						m_ListPresenter.IsBusy = false;
					}
					catch (System.Exception ex)
					{
						// Reached when reading, casting or binding the result throws; the error
						// view replaces the grid.
						m_ErrorShown = true;
						m_ErrorView.ActivityName = "fetching data";
						m_ErrorView.ErrorCode = "800000";
						// Retry reruns RefreshData, which restores the grid if the next fetch
						// succeeds.
						m_ErrorView.RetryCommand = RetryCommand;
						m_ErrorView.ErrorMessage = ex.Message;
						View.SetListView((Control)m_ErrorView);
					}
				});
			worker.RunWorkerAsync();
		}

		public IStaticDataListView<IChargeCode> View { get; }

		#region Implementation of IStaticDataListPresenter<IChargeCode>

		public void LoadStaticDataList()
		{
			// The grid is built before its data source and menu items are set, and it is shown
			// before RefreshData so loaded rows appear in the displayed grid.
			View.SetTitle(Resources.ChargeCodesListTitle, Resources.ChargeCodesListDescription);

			m_ListPresenter.BuildGrid("grid://chargeCodeListGridBuilder");

			m_ListPresenter.DataSource = m_ChargeCodes;
			m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
			// The numbers 10, 20 and 30 are passed to AddContextMenuItem along with each caption,
			// in the order New, Open, Deactivate.
			m_ListPresenter.AddContextMenuItem(Resources.NewButtonCaption, null, 10, NewItemCommand);
			m_ListPresenter.AddContextMenuItem(Resources.OpenButtonCaption, null, 20, OpenItemCommand);
			m_ListPresenter.AddContextMenuItem(Resources.DeactiveButtonCaption, null, 30, DeactivateItemCommand);

			View.SetListView((Control)m_ListPresenter.View);
			RefreshData();
		}

		public ICommand NewItemCommand { get; private set; }

		public ICommand OpenItemCommand { get; private set; }

		public ICommand DeactivateItemCommand { get; private set; }

		private ICommand DoubleClickCommand { get; set; }

		private ICommand RetryCommand { get; set; }

		#endregion

		#region Implementation of IExternalApplicationHostClosedNotification

		public void HostClosed()
		{
			// The grid presenter is notified even when there is no event aggregator to unsubscribe
			// from.
			m_ListPresenter?.HostClosed();

			if (m_EventAggregator == null)
			{
				return;
			}

			// Each token is checked because a subscription may not have been made.
			if (m_ChargeCodeSavedEventSubscriptionToken != null)
			{
				m_EventAggregator.GetEvent<ChargeCodeSavedEvent>().Unsubscribe(m_ChargeCodeSavedEventSubscriptionToken);
			}

			if (m_ChargeCodeUpdatedEventSubscriptionToken != null)
			{
				m_EventAggregator.GetEvent<ChargeCodeUpdatedEvent>().Unsubscribe(m_ChargeCodeUpdatedEventSubscriptionToken);
			}
		}

		#endregion
	}
}
