/*
 * Drives the road export consolidation editor: it binds one consolidation to an editor view, a
 * shipment grid and a set of task nodes, then turns view commands into changes on that
 * consolidation or into published events. SetBindingSource is the entry point, and everything else
 * depends on it having run. It reads the consolidation and persistence controller, creates the
 * commands, resolves the view, fills the grid and loads the nodes, in that order. Handlers share
 * the consolidation and a row list that sits behind the grid's binding source, and they refresh
 * the grid after linking or unlinking shipments. A property-change subscription keeps the
 * gross-weight percentage current until the host-closed command removes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.ConsolidationEditor
{
	public class RoadExportConsolidationEditorPresenter : IConsolidationEditorPresenter
	{
		public IConsolidationEditorView View
		{
			get { return ConsolidationEditorView; }
		}

		/// <summary>
		/// These lookup and view commands stay null until CreateCommandForRoadExportConsolidation
		/// assigns them during SetBindingSource.
		/// </summary>
		public ICommand LookupCarrierCommand { get; private set; }
		public ICommand LookupOriginPortCommand { get; private set; }
		public ICommand LookupDestinationPortCommand { get; private set; }
		public ICommand ViewConsigneeCommand { get; private set; }
		public ICommand ViewConsignorCommand { get; private set; }
		public ICommand ConsignorChanged { get; private set; }
		public ICommand ConsigneeChanged { get; private set; }

		protected IMessageBoxService MessageBoxService { get; private set; }
		protected IValidationDialogService ValidationDialogService { get; private set; }
		protected IAuthorisationService AuthorisationService { get; private set; }
		protected IEventPublicationService EventPublicationService { get; private set; }
		protected ILookupDialogService LookupDialogService { get; private set; }
		protected IListConverterService ListConverterService { get; private set; }
		protected IUnityContainer UnityContainer { get; private set; }
		protected IEventAggregator EventAggregator { get; private set; }
		protected IPersistenceController PersistenceController { get; private set; }

		public ICommand NewShipmentCommand { get; private set; }
		public ICommand OpenShipmentCommand { get; private set; }
		public ICommand DoubleClickCommand { get; private set; }
		public ICommand AddShipmentCommand { get; private set; }
		public ICommand RemoveShipmentCommand { get; private set; }
		public ICommand OpenWaybillCommand { get; private set; }
		public ICommand OpenBarcodeLabelCommand { get; private set; }
		public ICommand OpenConsignmentSecurityDeclarationCommand { get; private set; }
		public ICommand OpenJobCostingEditorCommand { get; private set; }
		public ICommand ValidatePrefixCommand { get; private set; }
		public ICommand ValidateMasterAWBCommand { get; private set; }

		public ICommand PostSaveCommand { get; set; }
		public ICommand HostClosedCommand { get; private set; }
		public ICommand PostDeleteCommand { get; set; }

		protected IToolbarGridPresenter<ConsolidationShipmentDataRow> ListPresenter { get; private set; }

		protected IConsolidationEditorView ConsolidationEditorView { get; set; }
		protected BindingSource MainBindingSource { get; private set; }

		/// <summary>
		/// Set from MainBindingSource.Current in SetBindingSource; every handler reads or writes
		/// this instance.
		/// </summary>
		private Consolidation m_Consolidation;
		/// <summary>
		/// Rows shown in the shipment grid, rebuilt in place so m_ListBindingSource keeps pointing
		/// at the same list.
		/// </summary>
		private List<ConsolidationShipmentDataRow> m_AssociatedShipments;
		/// <summary>
		/// Wraps m_AssociatedShipments; ResetBindings on it tells the grid to re-read the list
		/// after rows are added or cleared.
		/// </summary>
		private BindingSource m_ListBindingSource;
		/// <summary>
		/// Holds a deferred Select over the selected rows, so its shipments are read only when
		/// RemoveShipments enumerates it.
		/// </summary>
		private IEnumerable<Shipment> m_ShipmentsToRemove;

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ILicenceServiceClient m_LicenceService;
		/// <summary>
		/// All resolved nodes, including those LoadNodes skips; RefreshNodes walks this full list.
		/// </summary>
		private IEnumerable<IConsolidationEditorNode> m_ConsolidationNodes;

		public RoadExportConsolidationEditorPresenter(IUnityContainer unityContainer, IListConverterService listConverterService, ILookupDialogService lookupDialogService,
													  IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService,
													  IAuthorisationService authorisationService, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator,
													  IServiceClientFactory serviceClientFactory, ILicenceServiceClient licenceService)
		{
			// Only stores services here; the consolidation, persistence controller, commands and
			// view come later from SetBindingSource, so no handler can run before that call.
			UnityContainer = unityContainer;
			ListConverterService = listConverterService;
			LookupDialogService = lookupDialogService;
			EventPublicationService = eventPublicationService;
			MessageBoxService = messageBoxService;
			ValidationDialogService = validationDialogService;
			AuthorisationService = authorisationService;
			EventAggregator = eventAggregator;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			serviceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient>();
			m_LicenceService = licenceService;
		}

		private void CreateCommands()
		{
			// If no command factory is registered, every command stays null and the context menu
			// items built later get null commands.
			var delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
			if(delegateCommandFactory == null)
			{
				return;
			}

			// Consignor and consignee commands take the chosen Account and ignore null business
			// objects.
			ConsigneeChanged = delegateCommandFactory.CreateDelegateCommand<Account>(ConsigneeChangedHandler);
			ConsignorChanged = delegateCommandFactory.CreateDelegateCommand<Account>(ConsignorChangedHandler);
			HostClosedCommand = delegateCommandFactory.CreateDelegateCommand<object>(HostClosedCommandHandler);

			CreateCommandForRoadExportConsolidation(delegateCommandFactory);
		}

		private void CreateCommandForRoadExportConsolidation(IDelegateCommandFactory factory)
		{
			// Each command is tied to an action URI that the factory receives with its handler.
			NewShipmentCommand = factory.CreateDelegateCommand<object>(NewShipmentCommandHandler, "action://export/exportModule/createExportOceanShipment");
			OpenShipmentCommand = factory.CreateDelegateCommand<List<object>>(OpenShipmentCommandHandler, "action://export/consolidationEditor/openExportOceanShipment");
			AddShipmentCommand = factory.CreateDelegateCommand<object>(AddShipmentCommandHandler, "action://export/consolidationEditor/addExportOceanShipment");
			RemoveShipmentCommand = factory.CreateDelegateCommand<List<object>>(RemoveShipmentCommandHandler, "action://export/consolidationEditor/removeExportOceanShipment");
			LookupCarrierCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupCarrierCommandHandler, "action://export/consolidationEditor/lookupCarrier");
			LookupOriginPortCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupOriginPortCommandHandler, "action://export/consolidationEditor/lookupOriginPort");
			LookupDestinationPortCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationPortCommandHandler, "action://export/consolidationEditor/lookupDestinationPort");
			ViewConsigneeCommand = factory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/consolidationEditor/viewConsignee");
			ViewConsignorCommand = factory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/consolidationEditor/viewConsignorCommand");
			DoubleClickCommand = factory.CreateDelegateCommand<List<ConsolidationShipmentDataRow>>(DoubleClickCommandHandler, "action://export/consolidationEditor/openExportOceanShipment");
			// Created without an action URI, unlike the other commands in this method.
			OpenJobCostingEditorCommand = factory.CreateDelegateCommand<object>(OpenJobCostingEditorCommandHandler);
		}

		private void OpenJobCostingEditorCommandHandler( object obj )
		{
			// Publishes an identifier built from the consolidation's ID rather than the entity
			// itself.
			EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier< IConsolidation >(m_Consolidation.ConsolidationID) );
		}

		private void ConsignorChangedHandler(Account accountToSet)
		{
			if(!accountToSet.IsBusinessObjectNull())
			{
				m_Consolidation.Consignor = accountToSet;
			}
		}

		private void ConsigneeChangedHandler(Account accountToSet)
		{
			if(!accountToSet.IsBusinessObjectNull())
			{
				m_Consolidation.Consignee = accountToSet;
			}
		}

		private void ViewConsignorCommandHandler(object obj)
		{
			ViewAccount(m_Consolidation.Consignor);
		}

		private void ViewConsigneeCommandHandler(object obj)
		{
			ViewAccount(m_Consolidation.Consignee);
		}

		private void ViewAccount(Account account)
		{
			// Null accounts and single-use accounts open nothing; any other account is published
			// to the account-opening event.
			if(account.IsBusinessObjectNull() || account.IsSingleUse)
			{
				return;
			}

			EventPublicationService.PublishEvent("event://crm/openAccount", account);
		}

		private void RemoveShipmentCommandHandler(List<object> obj)
		{
			// Validate runs first so pending edits in the view reach the bound consolidation
			// before shipments are unlinked.
			ConsolidationEditorView.Validate();
			// An empty selection leaves the consolidation and grid untouched.
			var selectedRows = ListPresenter.SelectedRows;
			if(selectedRows.Count == 0)
			{
				return;
			}

			m_ShipmentsToRemove = selectedRows.Select( dataRow => dataRow.ShipmentBusinessObject);
			UnlinkShipmentFromConsolidationManager.RemoveShipments(m_Consolidation, m_ShipmentsToRemove, MessageBoxService);

			// The grid is rebuilt from the consolidation so it shows what RemoveShipments actually
			// left linked.
			RebuildShipmentList();
		}

		public void RebuildShipmentList()
		{
			// Begin/EndDataUpdate bracket the clear and refill so the grid redraws once instead of
			// per row.
			ListPresenter.BeginDataUpdate();
			m_AssociatedShipments.Clear();
			ConsolidationShipmentDataRow.GetShipmentsFromConsolidation(m_Consolidation, m_AssociatedShipments);
			// false means only the data changed, not the row schema.
			m_ListBindingSource.ResetBindings(false);
			ListPresenter.EndDataUpdate();
		}

		private void AddShipmentCommandHandler(object obj)
		{
			// If no link manager is registered the command does nothing.
			var consolidationShipmentLinkManager = UnityContainer.SafeResolve<IConsolidationShipmentLinkManager>();
			if(consolidationShipmentLinkManager == null)
			{
				return;
			}

			// Only newly linked shipments come back, so they are appended instead of rebuilding
			// the whole list.
			var shipments = consolidationShipmentLinkManager.LookupAndLink(m_Consolidation, PersistenceController);
			foreach(Shipment shipment in shipments)
			{
				m_AssociatedShipments.Add(new ConsolidationShipmentDataRow(shipment));
			}

			m_ListBindingSource.ResetBindings(false);

			// Linking shipments changes the total gross weight, so the percentage shown is
			// recomputed.
			UpdateViewMaxGrossWeight();
		}

		public void UpdateViewMaxGrossWeight()
		{
			ConsolidationEditorView.SetPercentageOfMaxWeightUsed(GetPercentageOfGrossWeightUsed());
		}

		public void RefreshNodes()
		{
			// Each node refreshes against the current consolidation.
			foreach( var node in m_ConsolidationNodes )
			{
				node.OnRefresh(m_Consolidation);
			}
		}

		private double GetPercentageOfGrossWeightUsed()
		{
			// A missing, zero or negative maximum yields 0, which also avoids dividing by zero.
			if( m_Consolidation.MaximumGrossWeight == null || m_Consolidation.MaximumGrossWeight <= 0.0M )
			{
				return 0;
			}

			// Shipments that are null, pending disassociation or without a gross weight are not
			// counted.
			var totalGrossWeight = m_Consolidation.Shipments.Where( shipment => 
						 !shipment.IsBusinessObjectNull() && 
						 !shipment.IsPendingDisassociation && 
						 shipment.GrossWeight != null
					).Sum( shipment => shipment.GrossWeight.Value );
			// Example: a maximum of 2000 with counted weights 500 and 300 gives (100 / 2000) * 800
			// = 40 percent.
			return (100.0 / Convert.ToDouble(m_Consolidation.MaximumGrossWeight.Value)) * totalGrossWeight;
		}

		private void DoubleClickCommandHandler(List<ConsolidationShipmentDataRow> dataRows)
		{
			// Only a selection of exactly one row opens a shipment; zero or several rows are
			// ignored.
			if (dataRows == null || dataRows.Count != 1)
			{
				return;
			}

			if (dataRows[0].ShipmentBusinessObject.IsBusinessObjectNull())
			{
				return;
			}

			EventAggregator.GetEvent<OpenShipmentEvent>().Publish(dataRows[0].ShipmentBusinessObject);
		}

		private void OpenShipmentCommandHandler(List<object> dataRows)
		{
			// Same rule as the double-click handler, but rows arrive as objects, so each is cast
			// and a failed cast is treated as no row.
			if (dataRows == null || dataRows.Count != 1)
			{
				return;
			}

			var dataRow = dataRows[0] as ConsolidationShipmentDataRow;
			if (dataRow == null || dataRow.ShipmentBusinessObject.IsBusinessObjectNull())
			{
				return;
			}

			EventAggregator.GetEvent<OpenShipmentEvent>().Publish(dataRow.ShipmentBusinessObject);
		}

		private void NewShipmentCommandHandler(object obj)
		{
			// Refusals from CanAddShipment are shown by CheckAndNotify, and a refusal stops the
			// command.
			var errorMessages = m_Consolidation.CanAddShipment();
			if(!ValidationDialogService.CheckAndNotify(errorMessages))
			{
				return;
			}

			// Pushes view edits into the entity so HasChanges reflects them before the save check.
			View.Validate();

			// Unsaved changes are saved first; if the save fails, no shipment creation event is
			// published.
			if (PersistenceController.HasChanges && !PersistenceController.SaveChanges())
			{
				return;
			}

			// The consolidation travels as AssociatedEntity so whatever handles the event can link
			// the new shipment to it.
			var eventArgs = new CreateShipmentFromShipmentTypeEventArgs
			{
				AssociatedEntity = m_Consolidation,
				ShipmentType = "RoadExportShipment"
			};
			EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Publish(eventArgs);
		}

		private void LookupCarrierCommandHandler(EventArgs<string> eventArgs)
		{
			LookupOceanCarrier(eventArgs);
		}

		private void LookupOceanCarrier(EventArgs<string> eventArgs)
		{
			// Opens with the text the user typed as the starting filter, matching on carrier code
			// and name; a null result leaves the carrier unchanged.
			OceanCarrier oceanCarrier = LookupDialogService.Lookup<OceanCarrier>(null, new Dictionary<string, object>
			{
				{"Title", Resources.LookupOceanCarrierCaption}, {"Description", Resources.LookupOceanCarrierDescription},
				{"PersistenceController", PersistenceController}, {"RdbQuery", OceanCarrierQueries.GetAllOceanCarriers()}, {"LookupText", eventArgs.Data},
				{"FilterColumns", new[] {EntityPropertyDescriptors.OceanCarrier.Code.Name, EntityPropertyDescriptors.OceanCarrier.Name_.Name}}
			});

			if (!oceanCarrier.IsBusinessObjectNull())
			{
				m_Consolidation.OceanCarrier = oceanCarrier;
			}
		}

		private void LookupOriginPortCommandHandler(EventArgs<string> eventArgs)
		{
			// The origin lookup is limited to UK ocean ports, while the destination lookup below
			// uses non-UK ports.
			RdbQuery query = UnLocationQueries.GetUkOceanPorts();
			string gridBuilderName = "grid://UnLocationLookupCodeGrid";
			var destinationPort = GetSelectedPort(query, eventArgs, gridBuilderName);

			// The consolidation changes only when the user picked a port.
			if (!destinationPort.IsBusinessObjectNull())
			{
				m_Consolidation.OriginUnLocation = destinationPort;
			}
		}

		private void LookupDestinationPortCommandHandler(EventArgs<string> eventArgs)
		{
			RdbQuery query = UnLocationQueries.GetNonUkOceanPorts();
			string gridBuilderName = "grid://UnLocationLookupCodeGrid";
			var destinationPort = GetSelectedPort(query, eventArgs, gridBuilderName);

			if (!destinationPort.IsBusinessObjectNull())
			{
				m_Consolidation.DestinationUnLocation = destinationPort;
			}
		}

		private UnLocation GetSelectedPort(RdbQuery query, EventArgs<string> eventArgs, string gridBuilderName)
		{
			// Both port lookups share this dialog, and only the query and grid builder name change
			// between them.
			return LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>
			{
				{"Title", Resources.ConsolidationEditorDestinationLookupTitle},
				{"Description", Resources.ConsolidationEditorDestinationLookupDescription},
				{"PersistenceController", PersistenceController},
				{"RdbQuery", query},
				{"GridBuilderName", gridBuilderName},
				{"LookupText", eventArgs.Data},
				{"FilterColumns", new[] {EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name}}
			});
		}

		public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
		{
			// Must run before any command or view method, because it sets the consolidation and
			// persistence controller they use.
			MainBindingSource = mainBindingSource;
			PersistenceController = persistenceController;
			// The binding source's current item must be a Consolidation, or this cast throws.
			m_Consolidation = (Consolidation) MainBindingSource.Current;
			// Commands are created before SetupView because SetViewList attaches them to the
			// grid's context menu and double-click.
			CreateCommands();
			SetupView();

			//Subscribe to property changed events so the max gross weight value in the view is updated
			//when the max gross weight of the consolidation changes
			( (Entity)m_Consolidation ).PropertyChanged += OnConsolidationPropertyChanged;
		}

		/// <summary>
		/// Only changes to MaximumGrossWeight refresh the percentage; other property changes are
		/// ignored.
		/// </summary>
		private void OnConsolidationPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			if(e.PropertyName == Utilities.GetMemberName<Consolidation>(x => x.MaximumGrossWeight))
			{
				UpdateViewMaxGrossWeight();
			}
		}

		private void SetupView()
		{
			string gridBuilderName = GridBuilderNames.ConsolidationEditorRoadExportListGridBuilderName;

			// If the view cannot be resolved, setup stops here and the grid, list presenter and
			// nodes are never created.
			ConsolidationEditorView = UnityContainer.SafeResolve<IConsolidationEditorView>("view://consolidationEditorView/roadExport");
			if (ConsolidationEditorView == null)
			{
				return;
			}

			// The view gets this presenter before binding so it can reach the commands.
			ConsolidationEditorView.Presenter = this;

			// Runs before the view is bound, so the view first shows the defaulted category.
			DefaultConsolidationCategoryForRoad();

			ConsolidationEditorView.SetBindingSource(MainBindingSource, PersistenceController, UnityContainer);
			SetViewList(gridBuilderName);

			ConsolidationEditorView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController,
				EntityPropertyDescriptors.Consolidation.ConsolidationCategory,
				"listConverterService://consolidationCategories/roadExport"));

			// Nodes load last, after the shipment task, so their tabs follow it in the view.
			LoadNodes();
		}

		private void DefaultConsolidationCategoryForRoad()
		{
			var viewType = ConsolidationEditorView.GetType();

			// The check is on the exact runtime type; a subclass of this view skips the default.
			if(viewType == typeof(RoadExportConsolidationEditorView))
			{
				IList<ConsolidationCategory> consolidationCategories =
	PersistenceController.FetchEntities<ConsolidationCategory>(new RdbQuery(typeof(ConsolidationCategory),
	EntityPropertyDescriptors.ConsolidationCategory.ConsolidationCategoryID.Name, EntityQueryOp.EQ,
	new Guid("8C19F218-DB44-463B-ACEA-838844F24EBF")));

				// Sets the category every time setup runs, and sets it to null if no category has
				// the fixed ID.
				m_Consolidation.ConsolidationCategory = consolidationCategories.FirstOrDefault();
			}
		}

		private void SetViewList(string gridBuilderName)
		{
			m_AssociatedShipments = new List<ConsolidationShipmentDataRow>();
			// Fills the list before it is wrapped, so the grid starts with the consolidation's
			// current shipments.
			ConsolidationShipmentDataRow.GetShipmentsFromConsolidation(m_Consolidation, m_AssociatedShipments);
			m_ListBindingSource = new BindingSource { DataSource = m_AssociatedShipments };

			ListPresenter = UnityContainer.SafeResolve<IToolbarGridPresenter<ConsolidationShipmentDataRow>>();
			ListPresenter.BuildGrid(gridBuilderName);
			ListPresenter.DataSource = m_ListBindingSource;
			// Focus is set only when there is at least one row.
			if (m_ListBindingSource.Count > 0)
			{
				ListPresenter.SetFocusFirstColumn(0);
			}
			ListPresenter.ShowToolBarText = true;
			// The toolbar caption sits at position 0; the four context menu items are ordered 100
			// to 400.
			ListPresenter.AddStaticToolbarItem(Resources.ConsolidationEditorPresenterGridCaption, null, 0);
			ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuNewOption, Resources.exportAddImage, 100, NewShipmentCommand);
			ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuAddOption, Resources.exportAddJobToShipmentImage, 200, AddShipmentCommand);
			ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuOpenOption, Resources.exportEditJobImage, 300, OpenShipmentCommand);
			ListPresenter.AddContextMenuItem(Resources.ConsolidationEditorPresenterGridContextMenuRemoveOption, Resources.exportRemoveJobFromShipmentImage, 400, RemoveShipmentCommand);

			// The shipment grid is added as the first task in the editor.
			ConsolidationEditorView.AddTask(ListPresenter.View, "Shipments", Resources.Road_Export);

			ListPresenter.DoubleClickCommand = DoubleClickCommand;
		}

		private void LoadNodes()
		{
			// ToList fixes the resolved set so RefreshNodes later reaches the same instances that
			// were loaded.
			m_ConsolidationNodes = UnityContainer.ResolveAll<IConsolidationEditorNode>().ToList();

			var licence = m_LicenceService.GetLicence();

			//Exclude status updates task as its not required in road exports
			foreach (var node in m_ConsolidationNodes.Where(x => !x.DisplayName.Equals("Freight Status Updates", StringComparison.InvariantCultureIgnoreCase)).OrderBy( x => x.DisplayOrder ))
			{
				//hide safety / security if ics2 is not licenced 
				if(node.DisplayName == "Safety & Security" && !licence.ModuleNames.Any(x => x.Equals("ICS2", StringComparison.InvariantCultureIgnoreCase)))
				{
					continue;
				}

				node.Load(m_Consolidation);
				// Lets a node ask the editor to switch to its own task.
				node.SetFocusEvent += NodeSetFocusHandler;
				ConsolidationEditorView.AddTask(node.View, node.DisplayName, node.Icon);
			}
		}

		private void NodeSetFocusHandler(object sender, EventArgs e)
		{
			var node = sender as IConsolidationEditorNode;
			if (node == null) { return; }

			// Tasks are matched by display name, the same name given to AddTask in LoadNodes.
			ConsolidationEditorView.ActivateTask(node.DisplayName);
		}

		public bool ValidateMasterCheckDigit(string master)
		{
			return true;
		}

		private void HostClosedCommandHandler(object obj)
		{
			((Entity) m_Consolidation).PropertyChanged -= OnConsolidationPropertyChanged;
			View.TearDown();
		}
	}
}
