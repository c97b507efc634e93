/*
 * Drives the ocean export shipment detail view: it resolves the view, builds the shipment
 * container grid and exposes commands that act on the shipment held as MainBindingSource.Current.
 * The constructor only stores services and creates commands, so SetBindingSource must run before
 * any handler is used, since every handler reads MainBindingSource. Lookup handlers open a lookup
 * dialog and copy a non-null result onto the shipment, while the documentation, label and
 * consolidation handlers publish events through the event aggregator. The documentation and label
 * handlers first call the host-supplied SaveChanges and stop when it returns false.
 * SetBindingSource subscribes to the shipment's PropertyChanged so the consolidation link follows
 * ConsolidationID, and HostClosed removes that subscription.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
	/// <summary>
	/// This presenter controls the user interface behavior for 
	/// ocean export shipment information displayed on the shipment view.
	/// </summary>
	public class ShipmentDetailOceanExportViewPresenter : IShipmentDetailOceanExportViewPresenter, IShipmentDetailViewPresenter
	{
		/// <summary>
		/// Publishes the label, ocean document editor and open consolidation events raised by the
		/// command handlers.
		/// </summary>
		private readonly IEventAggregator m_EventAggregator;
		/// <summary>
		/// Turns a ShipmentID into the entity identifier that the published event payloads carry.
		/// </summary>
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// Grid presenter for the shipment's containers; it is built in BuildShipmentContainerGrid
		/// and later reused to set row focus and to validate after a delete.
		/// </summary>
		private readonly IToolbarGridPresenter<ShipmentContainer> m_ListPresenter;

		#region Constructor

		/// <summary>
		/// MainBindingSource and PersistenceController are still unset here; they arrive through
		/// SetBindingSource.
		/// </summary>
		public ShipmentDetailOceanExportViewPresenter(IUnityContainer unityContainer, IListConverterService listConverterService, ILookupDialogService lookupDialogService, IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService,
		                                              IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider, IToolbarGridPresenter<ShipmentContainer> listPresenter)
		{
			m_EventAggregator = eventAggregator;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ListPresenter = listPresenter;

			UnityContainer = unityContainer;
			ListConverterService = listConverterService;
			LookupDialogService = lookupDialogService;
			EventPublicationService = eventPublicationService;
			MessageBoxService = messageBoxService;

			// Runs after UnityContainer is assigned, because CreateCommands resolves its command
			// factory from it.
			CreateCommands();
		}

		/// <summary>
		/// Builds the grid only when the resolved view implements IDisplayShipmentContainerList;
		/// any other view gets no container grid and no add or delete toolbar.
		/// </summary>
		private void BuildShipmentContainerGrid()
		{
			var view = View as IDisplayShipmentContainerList;
			if (view == null) return;

			// A child binding source over the ShipmentContainers list of the main binding source,
			// so the grid shows the containers of the current shipment.
			var shipmentContainerBindingSource = new BindingSource(MainBindingSource, EntityPropertyDescriptors.Shipment.ShipmentContainers.PropertyPath);

			m_ListPresenter.BuildGrid(GridBuilderNames.ShipmentContainerGridBuilderName);
			m_ListPresenter.AddStaticToolbarItem(Resources.AddNewShipmentContainerCaption, null, 0f);
			m_ListPresenter.AddToolbarItemOnly(null, Resources.exportAddImage, 100, AddContainer);
            m_ListPresenter.AddToolbarItemOnly(null, Resources.exportDeleteImage, 110, DeleteContainer);
            // The grid's down-arrow command reuses AddContainer, the same command as the add
            // toolbar button.
            m_ListPresenter.DownArrowCommand = AddContainer;
			m_ListPresenter.DataSource = shipmentContainerBindingSource;

			view.HostContainers(m_ListPresenter.View);
		}

		private void CreateCommands()
		{
			// When no factory can be resolved, every command property set here stays null.
			var delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
			if (delegateCommandFactory == null)
				return;

			LookupCarrierCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupCarrierCommandHandler, "action://export/consolidationEditor/lookupCarrier");
			// The origin and destination commands look up ocean ports through LookupUnLocation,
			// despite the airport wording in their handler names.
			LookupOriginPortCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginAirportCommandHandler, "action://export/consolidationEditor/lookupOriginPort");
			LookupDestinationPortCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationAirportCommandHandler, "action://export/consolidationEditor/lookupDestinationPort");
			ViewConsigneeCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/consolidationEditor/viewConsignee");
			ViewConsignorCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/consolidationEditor/viewConsignorCommand");

			LookupOrShowConsolidationCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupOrShowConsolidationCommandHandler, "action://export/shipmentEditor/showConsolidation");

			OpenOceanExportDocumentationCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenOceanExportDocumentationCommandHandler, "action://export/createOceanDocument");
			OpenHouseBillOfLadingLabelCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenHouseBillOfLadingLabelCommandHandler, "action://export/createOceanDocument");

			// The container commands are created without an action string.
			AddContainer = delegateCommandFactory.CreateDelegateCommand<object>(AddContainerCommandHandler);
			DeleteContainer = delegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteShipmentContainerCommandHandler);
		}

		/// <summary>
		/// Adds a container to the current shipment and focuses the first column of the new last
		/// row; with three containers after the add, row index 2 gets focus.
		/// </summary>
		private void AddContainerCommandHandler(object obj)
		{
			var currentShipment = (Shipment) MainBindingSource.Current;
			try
			{
				currentShipment.AddContainer();
				m_ListPresenter.SetFocusFirstColumn(currentShipment.ShipmentContainers.Count - 1);
			}
			catch (InvalidOperationException)
			{
				// AddContainer signals a refused add with InvalidOperationException, which becomes
				// an alert instead of propagating.
				MessageBoxService.Alert(Resources.ShipmentContainerWindowsCaption, Resources.ShipmentContainerWindowsMainInstruction, Resources.ShipmentContainerMessageText);
			}
		}

		private void DeleteShipmentContainerCommandHandler(List<object> shipmentContainersToDelete)
		{
			// Only a selection of exactly one item is deleted; an empty or multiple selection
			// returns silently, as does a single item that is not a ShipmentContainer.
			if (shipmentContainersToDelete.Count == 0 || shipmentContainersToDelete.Count > 1) return;
			if (!(shipmentContainersToDelete[0] is ShipmentContainer)) return;

			DoDeleteContainer((ShipmentContainer)shipmentContainersToDelete[0]);

			// Runs after the delete attempt whether or not it succeeded, because DoDeleteContainer
			// handles the failure itself.
			m_ListPresenter.View.Validate();
		}

		private void DoDeleteContainer(ShipmentContainer shipmentContainerToDelete)
		{
			try
			{
				shipmentContainerToDelete.Delete();
			}
			catch (InvalidOperationException exception)
			{
				// The exception message is placed into the formatted alert text so the user sees
				// why the delete was refused.
				MessageBoxService.Alert(Resources.ShipmentContainerDeleteFailedWindowsCaption, Resources.ShipmentContainerDeleteFailedWindowsMainInstruction, string.Format(Resources.ShipmentContainerDeleteFailedMessageText, exception.Message));
			}
		}

		private void OpenHouseBillOfLadingLabelCommandHandler(object obj)
		{
			// The shipment is saved first so the label is produced from stored data; a false
			// result from the host's save cancels the command.
			if (!SaveChanges())
				return;

			var currentShipment = (Shipment) MainBindingSource.Current;
			// The event carries an entity identifier built from ShipmentID rather than the
			// shipment object.
			var shipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(currentShipment.ShipmentID);
			m_EventAggregator
				.GetEvent<OpenHouseBillOfLadingLabelEvent>()
				.Publish(shipmentIdentifier);
		}

		/// <summary>
		/// Links a consolidation when the shipment has none, otherwise asks for the linked
		/// consolidation to be opened.
		/// </summary>
		private void LookupOrShowConsolidationCommandHandler(object obj)
		{
			var currentShipment = (Shipment)MainBindingSource.Current;
			if (currentShipment.Consolidation.IsBusinessObjectNull())
				LookupAndlinkToConsolidation(currentShipment);
			else
				m_EventAggregator
					.GetEvent<OpenConsolidationEvent>()
					.Publish(currentShipment.Consolidation);
		}

		private void LookupAndlinkToConsolidation(Shipment currentShipment)
		{
			// Shipments in the basic airway bill or back-to-back house airway bill category cannot
			// be linked; the user gets an alert and nothing is looked up.
			if (currentShipment.ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(currentShipment.PersistenceManager) ||
				currentShipment.ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(currentShipment.PersistenceManager))
			{
				MessageBoxService.Alert(Resources.LinkShipmentToConsolidationCaption, Resources.LinkShipmentToConsolidationErrorMessage, Resources.LinkShipmentToConsolidationErrorText);
				return;
			}

			var consolidationManager = UnityContainer.Resolve<IConsolidationShipmentLinkManager>();
			// The link manager runs the lookup and linking with this presenter's persistence
			// controller; the shipment is saved only when a consolidation was actually chosen, and
			// the save result is not checked here.
			var selectedConsolidation = consolidationManager.LookupAndLinkShipment(currentShipment, PersistenceController);
			if (!selectedConsolidation.IsBusinessObjectNull())
			{
				SaveChanges();
			}
		}

		private void ViewConsignorCommandHandler(object obj)
		{
			var currentShipment = (Shipment)MainBindingSource.Current;
			ViewAccount(currentShipment.Consignor);
		}

		private void ViewConsigneeCommandHandler(object obj)
		{
			var currentShipment = (Shipment)MainBindingSource.Current;
			ViewAccount(currentShipment.Consignee);
		}

		private void ViewAccount(Account account)
		{
			// Nothing is opened for a null account, a null entity or a single-use account.
			if (account == null || account.IsNullEntity || account.IsSingleUse) return;
			EventPublicationService.PublishEvent("event://crm/openAccount", account);            
		}

		private void LookupDestinationAirportCommandHandler(EventArgs<string> userInput)
		{
			// Destinations are limited to non-UK ocean ports, whereas origins use the UK ocean
			// port query.
			var airportForLookup = LookupUnLocation(userInput, Resources.LookupOceanDestinationCaption,
													Resources.LookupOceanDestinationDescription,
													UnLocationQueries.GetNonUkOceanPorts());
			// A cancelled or empty lookup leaves the existing destination unchanged.
			if (!airportForLookup.IsBusinessObjectNull())
				((Shipment)MainBindingSource.Current).Destination = airportForLookup;
		}

		private void LookupOriginAirportCommandHandler(EventArgs<string> userInput)
		{
			var airportForLookup = LookupUnLocation(userInput, Resources.LookupOceanOriginCaption,
													Resources.LookupOceanOriginDescription,
													UnLocationQueries.GetUkOceanPorts());
			if (!airportForLookup.IsBusinessObjectNull())
				((Shipment)MainBindingSource.Current).Origin = airportForLookup;
		}

		private UnLocation LookupUnLocation(EventArgs<string> userInput, string title, string description, RdbQuery query)
		{
			// A null input becomes an empty string so the dialog always receives a string lookup
			// text.
			var lookupText = (string.IsNullOrEmpty(userInput.Data)) ? string.Empty : userInput.Data;

			// The lookup dialog service reads these named entries; the filter columns let the user
			// match on either the location code or its name.
			var lookupParameters = new Dictionary<string, object>
									   {
										   {"LookupText", lookupText},
										   {"Title", title},
										   {"Description", description},
										   {"PersistenceController", PersistenceController},
										   {"RdbQuery", query},
										   {"GridBuilderName", "grid://UnLocationLookupCodeGrid"},
										   {
											   "FilterColumns", new[]
																	{
																		EntityPropertyDescriptors.UnLocation.Code.Name,
																		EntityPropertyDescriptors.UnLocation.Name_.Name
																	}
										   }
									   };

			return LookupDialogService.Lookup<UnLocation>(null, lookupParameters);
		}

		private void OpenOceanExportDocumentationCommandHandler(object obj)
		{
			if (!SaveChanges())
				return;

			var currentShipment = (Shipment)MainBindingSource.Current;

			// Defaults to a master bill of lading; only the house bill of lading category switches
			// the type, so any other category also opens a master document.
			var documentType = OceanDocumentType.MasterBillOfLading;
			if (currentShipment.ShipmentCategory == ShipmentCategoryDataRow.MasterBillOfLading(currentShipment.PersistenceManager))
				documentType = OceanDocumentType.MasterBillOfLading;
			else if (currentShipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(currentShipment.PersistenceManager))
				documentType = OceanDocumentType.HouseBillOfLading;

			// The shipment is saved before this point, so the editor opened by the event works
			// from the stored shipment.
			var eventPayload = new OpenOceanDocumentEditorEventPayload(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(currentShipment.ShipmentID), documentType);
			m_EventAggregator
				.GetEvent<OpenOceanDocumentEditorEvent>()
				.Publish(eventPayload);
		}

		private void LookupCarrierCommandHandler(EventArgs<string> userInput)
		{
			// Same lookup pattern as LookupUnLocation, but against all ocean carriers and the
			// ocean carrier lookup grid.
			var lookupText = (string.IsNullOrEmpty(userInput.Data)) ? string.Empty : userInput.Data;

			var lookupParameters = new Dictionary<string, object>
									   {
										   {"LookupText", lookupText},
										   {"Title", Resources.LookupOceanCarrierCaption},
										   {"Description", Resources.LookupOceanCarrierDescription},
										   {"PersistenceController", PersistenceController},
										   {"RdbQuery", OceanCarrierQueries.GetAllOceanCarriers()},
										   {"GridBuilderName", "grid://OceanCarrierLookupGrid"},
										   {
											   "FilterColumns", new[]
																	{
																		EntityPropertyDescriptors.OceanCarrier.Code.Name,
																		EntityPropertyDescriptors.OceanCarrier.Name_.Name
																	}
										   }
									   };

			var oceanCarrierForLookup = LookupDialogService.Lookup<OceanCarrier>(null, lookupParameters);
			if (!oceanCarrierForLookup.IsBusinessObjectNull())
				((Shipment)MainBindingSource.Current).OceanCarrier = oceanCarrierForLookup;
		}

		#endregion

		#region IShipmentDetailView

		/// <summary>
		/// Resolved in GetShipmentView during SetBindingSource and null before that.
		/// </summary>
		public IShipmentDetailView View { get; private set; }

		public ICommand LookupCarrierCommand { get; private set; }
		public ICommand LookupOriginPortCommand { get; private set; }
		public ICommand LookupDestinationPortCommand { get; private set; }
		public ICommand ViewConsigneeCommand { get; private set; }
		public ICommand ViewConsignorCommand { get; private set; }
		/// <summary>
		/// Unlike the other commands it has a public setter and is not created in CreateCommands.
		/// </summary>
		public ICommand OpenShipmentCommand { get; set; }
		public ICommand LookupOrShowConsolidationCommand { get; private set; }
		public ICommand OpenOceanExportDocumentationCommand { get; private set; }
		public ICommand OpenHouseBillOfLadingLabelCommand { get; private set; }

		public ICommand AddContainer { get; private set; }
		public ICommand DeleteContainer { get; private set; }

		/// <summary>
		/// The host sets this before SetBindingSource, which reads it once to decide whether to
		/// show the shipment reference as a hyperlink.
		/// </summary>
		public bool ShowReferenceAsHyperlink { get; set; }

		/// <summary>
		/// The host supplies the save routine; it is readable only inside this presenter.
		/// </summary>
		public Func<bool> SaveChanges { private get; set; }

		#endregion

		#region IShipmentDetailViewPresenter

		protected BindingSource MainBindingSource { get; private set; }
		protected IPersistenceController PersistenceController { get; private set; }
		protected IUnityContainer UnityContainer { get; private set; }
		protected IListConverterService ListConverterService { get; set; }
		protected ILookupDialogService LookupDialogService { get; set; }
		protected IEventPublicationService EventPublicationService { get; set; }
		protected IMessageBoxService MessageBoxService { get; set; }



		/// <summary>
		/// The steps depend on each other: the grid and list builder need MainBindingSource,
		/// PersistenceController and the resolved View, and the view is configured before it is
		/// bound. The current item must be a Shipment because it is cast directly.
		/// </summary>
		public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
		{
			MainBindingSource = mainBindingSource;
			PersistenceController = persistenceController;
			var currentShipment = (Shipment)MainBindingSource.Current;

			GetShipmentView();
			BuildShipmentContainerGrid();
			SetViewControls();

			View.ConfigureUserControls(UnityContainer, PersistenceController);
			View.SetBindingSource(MainBindingSource, PersistenceController);

			ToggleConsolidationHyperlink();

			// The handler stays attached to this shipment instance until HostClosed detaches it.
			currentShipment.PropertyChanged += OnShipmentPropertyChanged;

			if (ShowReferenceAsHyperlink)
				View.ShowReferenceAsHyperLink(currentShipment.ShipmentReference);
		}

		/// <summary>
		/// An empty link text is shown when there is no consolidation; otherwise the consolidation
		/// reference is shown.
		/// </summary>
		public void ToggleConsolidationHyperlink()
		{
			if (((Shipment)MainBindingSource.Current).Consolidation.IsBusinessObjectNull())
			{
				View.ShowConsolidationLink(string.Empty);
				return;
			}

			View.ShowConsolidationLink(((Shipment)MainBindingSource.Current).Consolidation.ConsolidationReference);
		}

		/// <summary>
		/// Only a change to ConsolidationID refreshes the link; GetMemberName supplies that
		/// property's name as a string for the comparison.
		/// </summary>
		private void OnShipmentPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName ==
				Utilities.GetMemberName<Shipment>(x => x.ConsolidationID))
				ToggleConsolidationHyperlink();
		}

		public void SetupKeyInformation()
		{
			View.SetupKeyInformation();
		}

		/// <summary>
		/// Allows being called before SetBindingSource by checking View and the binding source for
		/// null before using them.
		/// </summary>
		public void HostClosed()
		{
			if (View != null)
				View.HostClosed();

			// The handler is removed only when the current item is a non-null shipment, matching
			// the subscription made in SetBindingSource.
			if (MainBindingSource != null && MainBindingSource.Current != null && !(MainBindingSource.Current as Shipment).IsBusinessObjectNull())
			{
				((Shipment)MainBindingSource.Current).PropertyChanged -= OnShipmentPropertyChanged;
			}
		}

		public bool ValidateMasterCheckDigit(string master)
		{
			return true; // No check digit validation is in effect when shipment is ocean export.
		}

		/// <summary>
		/// Get a pointer to the view.
		/// </summary>
		private void GetShipmentView()
		{
			// Get the shipment view out of the unity container
			View = UnityContainer.SafeResolve<IShipmentDetailView>("view://shipmentView/OceanExport");
			// When the view is not registered, the presenter is not attached and View stays null.
			if (View == null)
				return;

			View.Presenter = this;
		}

		private void SetViewControls()
		{
			// Limits the shipment category list to the ocean export categories by passing that
			// converter key.
			View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.Shipment.ShipmentCategory, "listConverterService://shipmentCategoriesOceanExport"));
		}

		#endregion
	}
}
