/*
 * Runs the vehicle registration list screen. LoadStaticDataList sets up the shared grid presenter,
 * binds it to an in-memory BindingList and calls RefreshData. RefreshData fetches every
 * registration from the transportation service on a background worker and refills that list. New
 * and Open resolve an editor presenter from the container and place its view in the child forms
 * region, while Delete only publishes a delete request event. Added and deleted events from the
 * event aggregator trigger a full reload, and HostClosed drops those subscriptions and closes the
 * grid presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Transportation.VehicleRegistration
{
	public class VehicleRegistrationListPresenter : IStaticDataListPresenter<IVehicleRegistration>
	{
		#region Private Fields

		private readonly IEventAggregator m_EventAggregator;

		private readonly ISequoiaEntityGridPresenter<IVehicleRegistration> m_ListPresenter;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IErrorView m_ErrorView;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IUnityContainer m_UnityContainer;
		private readonly IRegion m_ChildFormsRegion;
		/// <summary>
		/// Kept so that HostClosed can unsubscribe exactly these handlers.
		/// </summary>
		private SubscriptionToken m_VehicleRegistrationDeletedEventSubscriptionToken;
		private SubscriptionToken m_VehicleRegistrationAddedEventSubscriptionToken;
		/// <summary>
		/// True until the first successful load has moved the grid to its first row.
		/// </summary>
		private bool m_FirstLoading;
		private readonly ITransportationServiceClient m_TransportationServiceClient;

		#endregion Private Fields

		#region Public Properties

		public IStaticDataListView<IVehicleRegistration> View { get; private set; }

		public ICommand NewItemCommand { get; private set; }

		public ICommand OpenItemCommand { get; private set; }

		public ICommand DeleteItemCommand { get; private set; }

		private ICommand DoubleClickCommand { get; set; }

		private ICommand RetryCommand { get; set; }

		#endregion

		/// <summary>
		/// The single list instance the grid is bound to; reloads change its contents and never
		/// replace it.
		/// </summary>
		private readonly BindingList<IVehicleRegistration> m_VehicleRegistrations = new BindingList<IVehicleRegistration>();

		public VehicleRegistrationListPresenter(IStaticDataListView<IVehicleRegistration> listView, IEventAggregator eventAggregator,
												ISequoiaEntityGridPresenter<IVehicleRegistration> listPresenter,
												IRegionManager regionManager,
												IMessageBoxService messageBoxService,
												IDelegateCommandFactory commandFactory,
												IErrorView errorView,
												IDomainEntitiesProvider domainEntitiesProvider,
												IUnityContainer unityContainer,
												IServiceClientFactory serviceClientFactory,
												IStaticDataPrivilegeProvider privilegeProvider)
		{
			// Editors opened from this list are added to this shared region.
			m_ChildFormsRegion = regionManager.Regions["region://childForms"];
			m_EventAggregator = eventAggregator;
			m_ListPresenter = listPresenter;
			m_MessageBoxService = messageBoxService;
			m_ErrorView = errorView;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_UnityContainer = unityContainer;
			m_FirstLoading = true;
			m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
			View = listView;
			// Commands must exist before the toolbar button below receives DeleteItemCommand.
			CreateCommands(commandFactory, privilegeProvider);
			BindEvents();
			View.AddToolbarButton(Resources.DeleteCaption, Resources.bullet_cross, DeleteItemCommand);

			View.Presenter = this;
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory,
									IStaticDataPrivilegeProvider privilegeProvider)
		{
			// Each command is gated by a privilege key built from the entity type and the action
			// name.
			NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IVehicleRegistration>(StaticDataCommandActionNames.New));
			OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IVehicleRegistration>(StaticDataCommandActionNames.Open));
			DeleteItemCommand = commandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IVehicleRegistration>(StaticDataCommandActionNames.Delete));

			// Uses the same Open privilege key as OpenItemCommand, because a double-click only
			// forwards to that command.
			DoubleClickCommand = commandFactory.CreateDelegateCommand<List<IVehicleRegistration>>(DoubleClickCommandHandler, privilegeProvider.GetPrivilegeActionKey<IVehicleRegistration>(StaticDataCommandActionNames.Open));

			// Retry has no privilege key; it is only handed to the error view.
			RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
		}

		private void DoubleClickCommandHandler(List<IVehicleRegistration> obj)
		{
			// The rows passed in are ignored; OpenItemCommand reads the grid's current selection
			// itself.
			OpenItemCommand.Execute(null);
		}

		private void RetryCommandHandler(object obj)
		{
			RefreshData();
		}

		private void DeleteItemCommandHandler(object obj)
		{
			List<IVehicleRegistration> selectedRecords = m_ListPresenter.SelectedRows;

			// Exactly one row must be selected; zero or several selected rows only show an alert.
			if (selectedRecords.Count != 1)
			{
				m_MessageBoxService.Alert("Delete Vehicle Registration", "Please select a vehicle registration to delete", "Select a vehicle registration from the list.");
				return;
			}

			// Nothing is removed here: the identifier is published as a request, and the list
			// reloads only when a VehicleRegistrationDeletedEvent arrives.
			m_EventAggregator.GetEvent<DeleteVehicleRegistrationEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedRecords[0]));
		}

		private void NewItemCommandHandler(object obj)
		{
			// A fresh editor is resolved and added without a view name, so several new-record
			// editors can be open at once.
			IStaticDataEditorPresenter editorPresenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://vehicleRegistrationEditor");
			m_ChildFormsRegion.Add(editorPresenter.View);
			editorPresenter.NewEntity();
		}


		private void OpenItemCommandHandler(object obj)
		{
			List<IVehicleRegistration> selectedRecords = m_ListPresenter.SelectedRows;

			if (selectedRecords.Count != 1)
			{
				m_MessageBoxService.Alert("Open Vehicle Registration", "Please select a vehicle registration to display", "Select a vehicle registration from the list");
				return;
			}
			string entityName = string.Format("view://vehicleRegistrationEditor//{0}", selectedRecords[0].Id);

			object cachedView = m_ChildFormsRegion.GetView(entityName);
			// If that record already has an editor open, it is brought forward instead of opening
			// a second one.
			if (cachedView != null)
			{
				m_ChildFormsRegion.Activate(cachedView);
				return;
			}

			IStaticDataEditorPresenter presenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://vehicleRegistrationEditor");
			m_ChildFormsRegion.Add(presenter.View, entityName);
			presenter.OpenEntity(selectedRecords[0]);
		}

		private void BindEvents()
		{
			m_VehicleRegistrationDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<VehicleRegistrationDeletedEvent>().Subscribe(VehicleRegistrationDeletedEventHandler);

			m_VehicleRegistrationAddedEventSubscriptionToken = m_EventAggregator.GetEvent<VehicleRegistrationAddedEvent>().Subscribe(VehicleRegistrationAddedEventHandler);
		}

		private void VehicleRegistrationAddedEventHandler(object vehicleRegistrationToAdd)
		{
			// The payload is ignored; the whole list is fetched again.
			RefreshData();
		}

		private void VehicleRegistrationDeletedEventHandler(IEntityIdentifier obj)
		{
			// The identifier is ignored; the whole list is fetched again.
			RefreshData();
		}

		public void LoadStaticDataList()
		{
			View.SetTitle("Vehicle Registrations", "Create, edit and delete Vehicle Registration records");

			m_ListPresenter.BuildGrid("grid://vehicleRegistrationGridBuilderName");
			// Binding to the BindingList lets later Clear and Add calls update the grid without
			// rebinding.
			m_ListPresenter.DataSource = m_VehicleRegistrations;
			m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
			m_ListPresenter.AddContextMenuItem("New", null, 10.0f, NewItemCommand);
			m_ListPresenter.AddContextMenuItem("Open", null, 20.0f, OpenItemCommand);
			m_ListPresenter.AddContextMenuItem("Delete", null, 30.0f, DeleteItemCommand);
			// The grid is shown before any data arrives; RefreshData fills it asynchronously.
			View.SetListView((System.Windows.Forms.Control)m_ListPresenter.View);

			RefreshData();
		}

		private void RefreshData()
		{
			// Marks the grid busy; the completion handler clears this once the list has been
			// filled.
			m_ListPresenter.IsBusy = true;

			new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(obj, e) =>
				{
					// Runs on the worker thread; the result is passed to the completion handler
					// below.
					e.Result = m_TransportationServiceClient.GetVehicleRegistrations();
				},
				(obj, e) =>
				{
					// Any exception from reading the result, including a null result hitting the
					// foreach, replaces the grid with the error view.
					try
					{
						var result = (IList<IVehicleRegistration>)e.Result;
						// Clears and refills in place rather than assigning a new list, so the
						// grid's binding to m_VehicleRegistrations stays valid.
						m_VehicleRegistrations.Clear();
						foreach (var vehicleRegistration in result)
						{
							m_VehicleRegistrations.Add(vehicleRegistration);
						}

						if (m_FirstLoading)
						{
							m_ListPresenter.MoveFirst();
							m_FirstLoading = false;
						}

						m_ListPresenter.IsBusy = false;
						// Puts the grid back in case an earlier failed load had swapped in the
						// error view.
						View.SetListView((System.Windows.Forms.Control)m_ListPresenter.View);
					}
					catch (Exception ex)
					{
						m_ErrorView.ActivityName = "fetching data";
						m_ErrorView.ErrorCode = "790014";
						// Retry calls RefreshData again, which restores the grid once a load
						// succeeds.
						m_ErrorView.RetryCommand = RetryCommand;
						m_ErrorView.ErrorMessage = ex.Message;

						View.SetListView((System.Windows.Forms.Control)m_ErrorView);
					}
				}).RunWorkerAsync();
		}

		public void HostClosed()
		{
			// Each subscription is released only if a token was recorded.
			if (m_VehicleRegistrationDeletedEventSubscriptionToken != null)
				m_EventAggregator.GetEvent<VehicleRegistrationDeletedEvent>().Unsubscribe(m_VehicleRegistrationDeletedEventSubscriptionToken);

			if (m_VehicleRegistrationAddedEventSubscriptionToken != null)
				m_EventAggregator.GetEvent<VehicleRegistrationAddedEvent>().Unsubscribe(m_VehicleRegistrationAddedEventSubscriptionToken);

			// The grid presenter is closed along with this presenter, after the event handlers are
			// unsubscribed.
			if (m_ListPresenter != null)
				m_ListPresenter.HostClosed();
		}
	}
}
