/*
 * Drives the ocean-import shipment detail screen: it owns the commands that the view and the
 * container grid invoke, and it edits the Shipment that is current in a supplied BindingSource.
 * SetBindingSource is the entry point. It stores the binding source and persistence controller,
 * resolves the named view, builds the container grid, applies the category list and binds the
 * view. The command handlers read MainBindingSource.Current, so they depend on SetBindingSource
 * having run first. Lookup handlers open a dialog over a query and write the selection back to the
 * shipment only when one was chosen. HostClosed tells the view the host closed and clears the
 * persistence controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.TorroVik.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.Client.TorroVik.Properties;

using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;

using CYRETIX.Sequoia.Client.Interface;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentEditor
{
	public class ShipmentDetailOceanImportViewPresenter : IShipmentDetailViewPresenter
	{
		/// <summary>
		/// Null until SetBindingSource assigns it; every handler casts its Current item to
		/// Shipment.
		/// </summary>
		protected BindingSource MainBindingSource { get; private set; }
		public IShipmentDetailView View { get; private set; }
		public ICommand LookupCarrierCommand { get; private set; }
		public ICommand LookupOriginPortCommand { get; private set; }
		public ICommand LookupDestinationPortCommand { get; private set; }
		public ICommand ViewConsigneeCommand { get; private set; }
		public ICommand ViewConsignorCommand { get; private set; }
		public ICommand OpenShipmentCommand { get; set; }
		public ICommand LookupOrShowConsolidationCommand { get; private set; }
		public ICommand AddContainer { get; set; }
		public ICommand DeleteContainer { get; set; }
		/// <summary>
		/// Read only once, at the end of SetBindingSource, so it must be set before that call to
		/// have any effect.
		/// </summary>
		public bool ShowReferenceAsHyperlink { get; set; }
		public Func<bool> SaveChanges { private get; set; }

		/// <summary>
		/// Passed into every lookup dialog and to the view, and set back to null by HostClosed.
		/// </summary>
		protected IPersistenceController PersistenceController { get; private set; }
		protected IUnityContainer UnityContainer { get; private set; }
		protected IListConverterService ListConverterService { get; set; }
		protected ILookupDialogService LookupDialogService { get; set; }
		protected IEventPublicationService EventPublicationService { get; set; }
		protected IMessageBoxService MessageBoxService { get; set; }
		/// <summary>
		/// Injected grid presenter; it is configured only when the view can host a container list.
		/// </summary>
		private readonly IToolbarGridPresenter<ShipmentContainer> m_ListPresenter;

		/* CONSTRUCTORS **********************************************************/

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipmentDetailOceanImportViewPresenter" /> class
		/// </summary> 
		public ShipmentDetailOceanImportViewPresenter(IUnityContainer unityContainer, IListConverterService listConverterService,
			ILookupDialogService lookupDialogService, IEventPublicationService eventPublicationService,
			IMessageBoxService messageBoxService, IToolbarGridPresenter<ShipmentContainer> listPresenter) {
			UnityContainer = unityContainer;
			ListConverterService = listConverterService;
			LookupDialogService = lookupDialogService;
			EventPublicationService = eventPublicationService;
			MessageBoxService = messageBoxService;
			m_ListPresenter = listPresenter;
			// Runs after UnityContainer is assigned, because CreateCommands resolves the command
			// factory from it.
			CreateCommands();
		}

		/* PRIVATE METHODS *******************************************************/

		private void CreateCommands() {
			var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
			// Each lookup handler receives the text the user typed as the EventArgs data, which
			// seeds the dialog's search text.
			LookupCarrierCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupCarrierCommandHandler, "action://imports/oceanShipmentEditor/lookupCarrier");
			LookupOriginPortCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginPortCommandHandler, "action://imports/oceanShipmentEditor/lookupOriginPort");
			LookupDestinationPortCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationPortCommandHandler, "action://imports/oceanShipmentEditor/lookupDestinationPort");
			LookupOrShowConsolidationCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupOrShowConsolidationCommandHandler, "action://imports/oceanShipmentEditor/lookupParentConsolidation");
			// Both account commands share one action address but read different parties of the
			// shipment.
			ViewConsigneeCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://crm/crmModule/openAccount");
			ViewConsignorCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://crm/crmModule/openAccount");
			// These two commands get no action address; BuildShipmentContainerGrid wires them to
			// the grid toolbar and down arrow instead.
			AddContainer = delegateCommandFactory.CreateDelegateCommand<object>(AddContainerCommandHandler);
			DeleteContainer = delegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteShipmentContainerCommandHandler);
		}

		private void DeleteShipmentContainerCommandHandler(List<object> shipmentContainersToDelete) {
			// Acts only when exactly one row is selected; with two selected rows, for example,
			// nothing is deleted.
			if (shipmentContainersToDelete.Count == 0 || shipmentContainersToDelete.Count > 1) {
				return;
			}
			if (!(shipmentContainersToDelete[0] is ShipmentContainer)) {
				return;
			}
			DoDeleteContainer((ShipmentContainer) shipmentContainersToDelete[0]);
			// Validation runs even when the delete failed and an alert was shown.
			m_ListPresenter.View.Validate();
		}

		private void DoDeleteContainer(ShipmentContainer shipmentContainerToDelete) {
			// Only InvalidOperationException is caught, and its message is inserted into the alert
			// text; any other exception propagates to the caller.
			try {
				shipmentContainerToDelete.Delete();
			} catch (InvalidOperationException ex) {
				MessageBoxService.Alert(Resources.ShipmentContainerDeleteFailedWindowsCaption, Resources.ShipmentContainerDeleteFailedWindowsMainInstruction,
					String.Format(Resources.ShipmentContainerDeleteFailedMessageText, ex.Message));
			}
		}

		private void AddContainerCommandHandler(Object obj) {
			try {
				((Shipment) MainBindingSource.Current).AddContainer();
				// After the add, the new row is last, so with three containers focus moves to row
				// index 2.
				m_ListPresenter.SetFocusFirstColumn(((Shipment) MainBindingSource.Current).ShipmentContainers.Count - 1);
			} catch (InvalidOperationException) {
				MessageBoxService.Alert(Resources.ShipmentContainerWindowsCaption, Resources.ShipmentContainerWindowsMainInstruction,
					Resources.ShipmentContainerMessageText);
			}
		}

		private void LookupOrShowConsolidationCommandHandler(Object obj) { }

		private void ViewConsignorCommandHandler(object obj) {
			ViewAccount(((Shipment) MainBindingSource.Current).Consignor);
		}

		private void ViewConsigneeCommandHandler(object obj) {
			ViewAccount(((Shipment) MainBindingSource.Current).Consignee);
		}

		private void ViewAccount(Account account) {
			// Null, null-entity and single-use accounts are skipped silently, so no open-account
			// event is published for them.
			if (account == null || account.IsNullEntity || account.IsSingleUse) {
				return;
			}
			EventPublicationService.PublishEvent("event://crm/openAccount", account);
		}

		private void LookupDestinationPortCommandHandler(EventArgs<String> userInput) {
			// Destination choices come from the UK ocean port query and origin choices from the
			// non-UK query.
			UnLocation selectedUnLocation = LookupUnLocation(userInput, Resources.LookupOceanDestinationCaption, Resources.LookupOceanDestinationDescription, UnLocationQueries.GetUkOceanPorts());
			// A lookup that returns no selection leaves the current destination unchanged.
			if (!selectedUnLocation.IsBusinessObjectNull()) {
				((Shipment) MainBindingSource.Current).Destination = selectedUnLocation;
			}
		}

		private void LookupOriginPortCommandHandler(EventArgs<String> userInput) {
			UnLocation selectedUnLocation = LookupUnLocation(userInput, Resources.LookupOceanOriginCaption, Resources.LookupOceanOriginDescription, UnLocationQueries.GetNonUkOceanPorts());
			if (!selectedUnLocation.IsBusinessObjectNull()) {
				((Shipment) MainBindingSource.Current).Origin = selectedUnLocation;
			}
		}

		private UnLocation LookupUnLocation(EventArgs<String> userInput, String title, String description, RdbQuery query) {
			// Only a null Data value is affected, since an empty string already maps to itself; a
			// null userInput would throw here.
			var lookupText = String.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;
			// The dialog is configured by string keys, and the code and name columns are listed
			// for filtering.
			return LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object> {
				{"LookupText", lookupText},
				{"Title", title},
				{"Description", description},
				{"PersistenceController", PersistenceController},
				{"RdbQuery", query},
				{"GridBuilderName", "grid://UnLocationLookupCodeGrid"},
				{"FilterColumns", new [] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name }}
			});
		}

		private void LookupCarrierCommandHandler(EventArgs<String> userInput) {
			var lookupText = String.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;
			var selectedOceanCarrier = LookupDialogService.Lookup<OceanCarrier>(null, new Dictionary<string, object>{
				{"LookupText", lookupText},
				{"Title", Resources.LookupOceanCarrierCaption},
				{"Description", Resources.LookupOceanCarrierDescription},
				{"PersistenceController", PersistenceController},
				{"RdbQuery", OceanCarrierQueries.GetAllOceanCarriers()},
				{"GridBuilderName", "grid://OceanCarrierLookupGrid"},
				{"FilterColumns", new [] { EntityPropertyDescriptors.OceanCarrier.Code.Name, EntityPropertyDescriptors.OceanCarrier.Name_.Name }}
			});
			// Assigns the carrier only when the dialog returned one, so cancelling keeps the
			// existing carrier.
			if (!selectedOceanCarrier.IsBusinessObjectNull()) {
				((Shipment) MainBindingSource.Current).OceanCarrier = selectedOceanCarrier;
			}
		}

		public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController) {
			MainBindingSource = mainBindingSource;
			PersistenceController = persistenceController;
			// The current shipment is captured once here and is used for the reference hyperlink
			// at the end.
			var mainBusinessObject = (Shipment) MainBindingSource.Current;

			// Resolves the view and sets View, which every later step in this method uses.
			GetShipmentView();

			// The grid is built and hosted before the view is configured and bound.
			BuildShipmentContainerGrid();
			SetViewControls();
			View.ConfigureUserControls(UnityContainer, PersistenceController);
			View.SetBindingSource(MainBindingSource, PersistenceController);
			if (ShowReferenceAsHyperlink) {
				View.ShowReferenceAsHyperLink(mainBusinessObject.ShipmentReference);
			}
		}

		private void BuildShipmentContainerGrid() {
			// Views that do not implement the container-list interface get no grid, and the list
			// presenter stays unconfigured.
			var viewAsContainerHost = View as IDisplayShipmentContainerList;
			if (viewAsContainerHost == null) {
				return;
			}
			// The child binding source follows the container collection of whichever shipment is
			// current in the main source.
			var bindingSource = new BindingSource(MainBindingSource, EntityPropertyDescriptors.Shipment.ShipmentContainers.PropertyPath);
			m_ListPresenter.BuildGrid(GridBuilderNames.ShipmentContainerGridBuilderName);
			m_ListPresenter.AddStaticToolbarItem(Resources.AddNewShipmentContainerCaption);
			m_ListPresenter.AddToolbarItemOnly(null, Resources.ccsukNewImage, 100, AddContainer);
			m_ListPresenter.AddToolbarItemOnly(null, Resources.delete, 110, DeleteContainer);
			// Pressing the down arrow in the grid runs the same command as the toolbar add button.
			m_ListPresenter.DownArrowCommand = AddContainer;

			m_ListPresenter.DataSource = bindingSource;
			// The data source is assigned before the grid view is handed to the host view.
			viewAsContainerHost.HostContainers(m_ListPresenter.View);
		}

		public void SetupKeyInformation() {
			View.SetupKeyInformation();
		}

		public void HostClosed() {
			// View may be null when HostClosed is called before SetBindingSource or when
			// resolution returned nothing.
			if (View != null) {
				View.HostClosed();
			}
			//Always null'ed out at Host closed in case the TypedBindingSources bluntly assigned a complete set of new items returned from the database for reborn problems.
			PersistenceController = null;
		}

		public bool ValidateMasterCheckDigit(string master) {
			return true;
		}

		public void ToggleConsolidationHyperlink() { }

		private void GetShipmentView() {
			// The view is resolved by its registration name, and the null check below covers the
			// case where no view is returned.
			View = UnityContainer.SafeResolve<IShipmentDetailView>("view://shipmentView/OceanImport");
			if (View == null) {
				return;
			}
			// The back-reference lets the view reach this presenter's commands.
			View.Presenter = this;
		}

		private void SetViewControls() {
			// Supplies the view with a ShipmentCategory list built from the ocean-import category
			// converter, using the current persistence controller.
			View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.Shipment.ShipmentCategory, "listConverterService://shipmentCategoriesOceanImport"));
		}
	}
}
