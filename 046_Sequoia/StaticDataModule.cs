using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm;
using CYRETIX.Sequoia.Client.Core.AgentEditor;
using CYRETIX.Sequoia.Client.Core.GridBuilders;
using CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor;
using CYRETIX.Sequoia.Client.Core.OceanCarrierEditor;
using CYRETIX.Sequoia.Client.Core.ShedEditor;
using CYRETIX.Sequoia.Client.Core.UnlocationEditor;
using CYRETIX.Sequoia.Client.Core.WarehousePremisesEditor;
using CYRETIX.Sequoia.Client.Core.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Toolbar;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevForceGrid = CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.Client.Core
// ReSharper restore CheckNamespace
{
	using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder; // inside the namespace: its IGridView<>/GridViewControl<> (lookup grids) come before the DevForce ones, which are named through DevForceGrid
	/// <summary>
	/// The Static Data Module manages the registration of Edit and List module objects,
	/// and Static Data objects Controllers.
	/// It registers Command/Actions in the Cue Framework.
	/// </summary>
	public class StaticDataModule : IModule
	{
		/// <summary>
		/// Assigned only by CreateControllers. RegisterCommands reads a command property from it
		/// for every menu entry, so it is null before the second step of Initialize, and calling
		/// RegisterCommands earlier would throw a NullReferenceException.
		/// </summary>
		private StaticDataModuleController m_StaticDataModuleController;

		/// <summary>
		/// Every registration in this module goes into this container, and the controller is
		/// resolved from it. The setter is private, so a subclass overriding
		/// RegisterViewsAndServices can use it but cannot replace it.
		/// </summary>
		protected IUnityContainer Container { get; private set; }

		/// <summary>
		/// Receives the nine entity-list commands registered in RegisterCommands.
		/// </summary>
		protected ICueCommandService CueCommandService { get; private set; }
		/// <summary>
		/// Used only to add the Data submenu that every registered command names as its parent.
		/// </summary>
		protected IToolbarAndMenuService MenuService { get; private set; }

		/// <summary>
		/// The Static Data Module Constructor, its argument are automatically filled by the Unity Container.
		/// </summary>
		public StaticDataModule(IUnityContainer container, ICueCommandService actionService, IToolbarAndMenuService menuService)
		{
			// The arguments are stored without null checks. A null container or service only fails
			// later, at its first use inside Initialize.
			Container = container;
			CueCommandService = actionService;
			MenuService = menuService;
		}

		/// <summary>
		/// Initializes the module by registering services and creating a controller.
		/// This method is called by the Microsoft.Practcies.Composite framework
		/// when the module is loaded.
		/// </summary>
		public void Initialize()
		{
			// Registrations come first, so every resolve from this point on, including the
			// controller in the next step, sees the mappings made here. A subclass that overrides
			// this method without calling the base version loses all of them, including the
			// privilege provider.
			RegisterViewsAndServices();
			// The controller has to exist before RegisterCommands runs, because each command
			// registration dereferences m_StaticDataModuleController.
			CreateControllers();
			// Runs last, after the controller field has been set.
			RegisterCommands();
		}

		/// <summary>
		/// Register Views
		/// </summary>
		protected virtual void RegisterViewsAndServices()
		{
			// The provider is built once by MakeStaticDataPrivilegeProvider. With
			// ContainerControlledLifetimeManager, that same object is returned to every resolve of
			// IStaticDataPrivilegeProvider for as long as the container lives.
			Container.RegisterInstance(typeof(IStaticDataPrivilegeProvider), MakeStaticDataPrivilegeProvider(), new ContainerControlledLifetimeManager());

			// Register AirCarriers
			#region AirCarriers
			Container.RegisterType<IStaticDataListView<AirCarrier>, StaticDataListView<AirCarrier>>();
			// A named registration whose key is the entity's type name, here "AirCarrier". Because
			// it is named, it does not become the default mapping for the interface. In this
			// method only AirCarrier, Agent and Shed get a toolbar extender; the other entities
			// register the factory alone.
			Container.RegisterType<IStaticDataToolbarExtender<AirCarrier>, AirCarrierStaticDataToolbarExtender<AirCarrier>>(typeof(AirCarrier).Name);
			// The factory is registered for the same closed entity type as the extender above.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<AirCarrier>, StaticDataToolbarExtenderFactory<AirCarrier>>();
			Container.RegisterType<IStaticDataListPresenter<AirCarrier>, StaticDataListPresenter<AirCarrier>>();
			// Grid presenter for the list grid. Unity records only the mapping here and builds a
			// GridPresenter<AirCarrier> on each resolve.
			Container.RegisterType<IGridPresenter<AirCarrier>, GridPresenter<AirCarrier>>();
			// The DevForceGrid alias selects the DevForce grid view. The unqualified IGridView
			// further down refers to the lookup-grid type instead.
			Container.RegisterType<DevForceGrid.IGridView<AirCarrier>, DevForceGrid.GridViewControl<AirCarrier>>();

			Container.RegisterType<IStaticDataEditorPresenter, AirCarrierEditorMvvm.AirCarrierEditorPresenter>("editor://airCarrier");

			// Editor view for the air-carrier editor.
			Container.RegisterType<IAirCarrierEditorView, AirCarrierEditorView>();
			Container.RegisterType<IGridBuilder, AirCarrierGridBuilder>("grid://AirCarrierStaticData");
			// Lookup-grid builder for air carriers, kept apart from the list-screen builder by its
			// name.
			Container.RegisterType<IGridBuilder, AirCarrierLookupGridBuilder>("grid://AirCarrierLookupGrid");
			#endregion

			// Register Unlocations
			#region Unlocations
			Container.RegisterType<IStaticDataListView<UnLocation>, StaticDataListView<UnLocation>>();
			// UnLocation has no toolbar extender registration here, only the factory.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<UnLocation>, StaticDataToolbarExtenderFactory<UnLocation>>();
			// List presenter for the location list screen.
			Container.RegisterType<IStaticDataListPresenter<UnLocation>, StaticDataListPresenter<UnLocation>>();
			// Unnamed generic editor registration, so it is resolved by the closed type
			// IStaticDataEditorPresenter<UnLocation> rather than by a name.
			Container.RegisterType<IStaticDataEditorPresenter<UnLocation>, UnLocationEditorPresenter>();
			// Editor view for the location editor.
			Container.RegisterType<IUnLocationEditorView, UnLocationEditorView>();
			// Grid presenter for location grids.
			Container.RegisterType<IGridPresenter<UnLocation>, GridPresenter<UnLocation>>();
			// DevForce grid view for location grids.
			Container.RegisterType<DevForceGrid.IGridView<UnLocation>, DevForceGrid.GridViewControl<UnLocation>>();

			Container.RegisterType<IGridBuilder, UnLocationGridBuilder>("grid://UnLocationStaticData");
			// Lookup-grid builder for locations.
			Container.RegisterType<IGridBuilder, UnLocationLookupGridBuilder>("grid://UnLocationLookupGrid");
			// Second location lookup builder, under its own "LookupCode" name.
			Container.RegisterType<IGridBuilder, UnLocationLookupCodeGridBuilder>("grid://UnLocationLookupCodeGrid");
			#endregion

			// Register Agents
			#region Agents
			Container.RegisterType<IStaticDataListView<Agent>, StaticDataListView<Agent>>();
			// Named with typeof(Agent).Name, which gives "Agent", following the same pattern as
			// the AirCarrier and Shed extenders.
			Container.RegisterType<IStaticDataToolbarExtender<Agent>, AgentStaticDataToolbarExtender<Agent>>(typeof(Agent).Name);
			// Toolbar extender factory for agents.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<Agent>, StaticDataToolbarExtenderFactory<Agent>>();
			// List presenter for the agent list screen.
			Container.RegisterType<IStaticDataListPresenter<Agent>, StaticDataListPresenter<Agent>>();
			// Grid presenter for agent grids.
			Container.RegisterType<IGridPresenter<Agent>, GridPresenter<Agent>>();
			// DevForce grid view for agent grids.
			Container.RegisterType<DevForceGrid.IGridView<Agent>, DevForceGrid.GridViewControl<Agent>>();
			// List-screen and lookup builders for agents, told apart by name.
			Container.RegisterType<IGridBuilder, AgentGridBuilder>("grid://AgentStaticData");
			// Lookup-grid builder for agents.
			Container.RegisterType<IGridBuilder, AgentLookupGridBuilder>("grid://AgentLookupGrid");

			// The editor presenter and editor view are registered after the grid mappings. Unity
			// only builds objects at resolve time, so the order of registrations within this
			// method does not matter.
			Container.RegisterType<IStaticDataEditorPresenter<Agent>, AgentEditorPresenter>();
			// Editor view for agents.
			Container.RegisterType<IAgentEditorView, AgentEditorView>();
			#endregion

			// Register EuCustomsOffices
			#region EuCustomsOffices
			Container.RegisterType<IStaticDataListView<EuCustomsOffice>, StaticDataListView<EuCustomsOffice>>();
			// EuCustomsOffice gets a list screen but no editor presenter or editor view in this
			// method.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<EuCustomsOffice>, StaticDataToolbarExtenderFactory<EuCustomsOffice>>();
			// List presenter for EU customs offices.
			Container.RegisterType<IStaticDataListPresenter<EuCustomsOffice>, StaticDataListPresenter<EuCustomsOffice>>();
			// Grid presenter for EU customs offices.
			Container.RegisterType<IGridPresenter<EuCustomsOffice>, GridPresenter<EuCustomsOffice>>();
			// DevForce grid view for EU customs offices.
			Container.RegisterType<DevForceGrid.IGridView<EuCustomsOffice>, DevForceGrid.GridViewControl<EuCustomsOffice>>();
			// Its lookup builder is registered further down, in the EuCustomsOffice region, under
			// its own name.
			Container.RegisterType<IGridBuilder, EuCustomsOfficeGridBuilder>("grid://EuCustomsOfficeStaticData");
			#endregion 

			// Register OceanCarriers
			#region OceanCarriers
			Container.RegisterType<IStaticDataListView<OceanCarrier>, StaticDataListView<OceanCarrier>>();
			// OceanCarrier follows the Agent pattern without a toolbar extender: list view,
			// factory, list presenter, grid, two builders and an unnamed generic editor.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<OceanCarrier>, StaticDataToolbarExtenderFactory<OceanCarrier>>();
			// List presenter for ocean carriers.
			Container.RegisterType<IStaticDataListPresenter<OceanCarrier>, StaticDataListPresenter<OceanCarrier>>();
			// Grid presenter for ocean carriers.
			Container.RegisterType<IGridPresenter<OceanCarrier>, GridPresenter<OceanCarrier>>();
			// DevForce grid view for ocean carriers.
			Container.RegisterType<DevForceGrid.IGridView<OceanCarrier>, DevForceGrid.GridViewControl<OceanCarrier>>();
			// List-screen builder for ocean carriers.
			Container.RegisterType<IGridBuilder, OceanCarrierGridBuilder>("grid://OceanCarrierStaticData");
			// Lookup builder for ocean carriers.
			Container.RegisterType<IGridBuilder, OceanCarrierLookupGridBuilder>("grid://OceanCarrierLookupGrid");

			// Unnamed generic editor presenter for ocean carriers.
			Container.RegisterType<IStaticDataEditorPresenter<OceanCarrier>, OceanCarrierEditorPresenter>();
			// Editor view for ocean carriers.
			Container.RegisterType<IOceanCarrierEditorView, OceanCarrierEditorView>();
			#endregion

			// Register Countries
			#region Countries
			Container.RegisterType<IStaticDataListView<Country>, StaticDataListView<Country>>();
			// Country has a list screen but no editor registrations.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<Country>, StaticDataToolbarExtenderFactory<Country>>();
			// List presenter for countries.
			Container.RegisterType<IStaticDataListPresenter<Country>, StaticDataListPresenter<Country>>();
			// These Country presenter and view mappings are the only ones in the method. The
			// CountryLookupGridBuilder registered further down does not add its own.
			Container.RegisterType<IGridPresenter<Country>, GridPresenter<Country>>();
			// DevForce grid view for countries.
			Container.RegisterType<DevForceGrid.IGridView<Country>, DevForceGrid.GridViewControl<Country>>();
			// List-screen builder for countries.
			Container.RegisterType<IGridBuilder, CountryGridBuilder>("grid://CountryStaticData");
			#endregion

			// Register WarehousePremises
			#region WarehousePremises
			Container.RegisterType<IStaticDataListView<WarehousePremises>, StaticDataListView<WarehousePremises>>();
			// Toolbar extender factory for warehouse premises.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<WarehousePremises>, StaticDataToolbarExtenderFactory<WarehousePremises>>();
			// List presenter for warehouse premises.
			Container.RegisterType<IStaticDataListPresenter<WarehousePremises>, StaticDataListPresenter<WarehousePremises>>();
			// Grid presenter for warehouse premises.
			Container.RegisterType<IGridPresenter<WarehousePremises>, GridPresenter<WarehousePremises>>();
			// DevForce grid view for warehouse premises.
			Container.RegisterType<DevForceGrid.IGridView<WarehousePremises>, DevForceGrid.GridViewControl<WarehousePremises>>();
			// List-screen builder for warehouse premises.
			Container.RegisterType<IGridBuilder, WarehousePremisesGridBuilder>("grid://WarehousePremisesStaticData");
			// The editor view comes before its presenter here, the reverse of the other entities.
			// Since the mappings are only used at resolve time, this ordering has no effect.
			Container.RegisterType<IWarehousePremisesEditorView, WarehousePremisesEditorView>();
			// Unnamed generic editor presenter for warehouse premises.
			Container.RegisterType<IStaticDataEditorPresenter<WarehousePremises>, WarehousePremisesEditorPresenter>();
			#endregion

			// Register Sheds
			#region Sheds
			Container.RegisterType<IGridPresenter<Shed>, GridPresenter<Shed>>();
			// The Shed grid view and lookup builder are registered ahead of the Shed list screen.
			// The same mappings serve both the lookup grid and the list grid.
			Container.RegisterType<DevForceGrid.IGridView<Shed>, DevForceGrid.GridViewControl<Shed>>();
			// Lookup builder for sheds.
			Container.RegisterType<IGridBuilder, ShedLookupGridBuilder>("grid://ShedLookupGrid");

			// List view for sheds.
			Container.RegisterType<IStaticDataListView<Shed>, StaticDataListView<Shed>>();
			// Named "Shed" via typeof(Shed).Name. This is the third and last toolbar extender
			// registered here.
			Container.RegisterType<IStaticDataToolbarExtender<Shed>, ShedStaticDataToolbarExtender<Shed>>(typeof(Shed).Name);
			// Toolbar extender factory for sheds.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<Shed>, StaticDataToolbarExtenderFactory<Shed>>();
			// List presenter for sheds.
			Container.RegisterType<IStaticDataListPresenter<Shed>, StaticDataListPresenter<Shed>>();

			// List-screen builder for sheds.
			Container.RegisterType<IGridBuilder, ShedGridBuilder>("grid://ShedStaticData");
			// Unnamed generic editor presenter for sheds.
			Container.RegisterType<IStaticDataEditorPresenter<Shed>, ShedEditorPresenter>();
			// Editor view for sheds.
			Container.RegisterType<IShedEditorView, ShedEditorView>();
			#endregion

			// Register Currencies
			Container.RegisterType<IGridPresenter<Currency>, GridPresenter<Currency>>();
			// Currency gets only a lookup grid: a presenter, a view and one named builder, with no
			// list screen or editor.
			Container.RegisterType<DevForceGrid.IGridView<Currency>, DevForceGrid.GridViewControl<Currency>>();
			// Lookup builder for currencies.
			Container.RegisterType<IGridBuilder, CurrencyLookupGridBuilder>("grid://CurrencyLookupGrid");

			// Register Countries
			Container.RegisterType<IGridBuilder, CountryLookupGridBuilder>("grid://CountryLookupGrid");

			// Register Lookups

			#region TextMessageUser

			Container.RegisterType<IGridPresenter<TextMessageUser>, GridPresenter<TextMessageUser>>();
			// TextMessageUser, like Currency, gets only lookup-grid registrations.
			Container.RegisterType<DevForceGrid.IGridView<TextMessageUser>, DevForceGrid.GridViewControl<TextMessageUser>>();
			// Lookup builder for text message users.
			Container.RegisterType<IGridBuilder, TextMessageUserLookupGridBuilder>("grid://TextMessageUserLookupGrid");

			#endregion

			#region EuCustomsOffice

			// Maps the same unnamed EuCustomsOffice presenter and view as the EuCustomsOffices
			// region. The later registration replaces the earlier one with an identical target, so
			// the resolved types are unchanged.
			Container.RegisterType<IGridPresenter<EuCustomsOffice>, GridPresenter<EuCustomsOffice>>();
			// DevForce grid view for EU customs offices, same mapping as before.
			Container.RegisterType<DevForceGrid.IGridView<EuCustomsOffice>, DevForceGrid.GridViewControl<EuCustomsOffice>>();
			// Lookup builder for EU customs offices.
			Container.RegisterType<IGridBuilder, EuCustomsOfficeLookupGridBuilder>("grid://EuCustomsOfficeLookupGrid");

			#endregion

			#region SdcCode

			// Lookup-grid registrations for SdcCode.
			Container.RegisterType<IGridPresenter<SdcCode>, GridPresenter<SdcCode>>();
			// DevForce grid view for SdcCode.
			Container.RegisterType<DevForceGrid.IGridView<SdcCode>, DevForceGrid.GridViewControl<SdcCode>>();
			// Lookup builder for SdcCode.
			Container.RegisterType<IGridBuilder, SdcCodeLookupGridBuilder>("grid://SdcCodeLookupGrid");
			#endregion

			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IJobCostingChargeCodeLookup>, SequoiaEntityGridPresenter<IJobCostingChargeCodeLookup>>();
			// View for the charge-code lookup grid.
			Container.RegisterType<IGridView<IJobCostingChargeCodeLookup>, GridViewControl<IJobCostingChargeCodeLookup>>();
			// The key begins "IChargeCodeLookup" although the interface is
			// IJobCostingChargeCodeLookup. Keys do not always repeat the interface name, so
			// resolve them exactly as written here.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaChargeCodeLookupGridBuilder>("grid://IChargeCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IJobCostingVatCodeLookup>, SequoiaEntityGridPresenter<IJobCostingVatCodeLookup>>();
			Container.RegisterType<IGridView<IJobCostingVatCodeLookup>, GridViewControl<IJobCostingVatCodeLookup>>();
			// Builder for the VAT-code lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaJobCostingVatCodeLookupGridBuilder>("grid://IJobCostingVatCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IShedLookup>, SequoiaEntityGridPresenter<IShedLookup>>();
			Container.RegisterType<IGridView<IShedLookup>, GridViewControl<IShedLookup>>();
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaShedLookupGridBuilder>("grid://IShedLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<ICountryLookup>, SequoiaEntityGridPresenter<ICountryLookup>>();
			Container.RegisterType<IGridView<ICountryLookup>, GridViewControl<ICountryLookup>>();
			// Builder for the country lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaCountryLookupGridBuilder>("grid://ICountryLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<ITaxPaymentMethodLookup>, SequoiaEntityGridPresenter<ITaxPaymentMethodLookup>>();
			Container.RegisterType<IGridView<ITaxPaymentMethodLookup>, GridViewControl<ITaxPaymentMethodLookup>>();
			// The builder class lacks the "Sequoia" prefix but is still registered as an
			// ISequoiaEntityGridBuilder, like the rest of this section.
			Container.RegisterType<ISequoiaEntityGridBuilder, TaxMethodOfPaymentLookupGridBuilder>("grid://ITaxPaymentMethodLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<ICurrencyLookup>, SequoiaEntityGridPresenter<ICurrencyLookup>>();
			Container.RegisterType<IGridView<ICurrencyLookup>, GridViewControl<ICurrencyLookup>>();
			// Builder for the currency lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaCurrencyLookupGridBuilder>("grid://ICurrencyLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IDocumentStatusLookup>, SequoiaEntityGridPresenter<IDocumentStatusLookup>>();
			Container.RegisterType<IGridView<IDocumentStatusLookup>, GridViewControl<IDocumentStatusLookup>>();
			// Builder for the document-status lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaDocumentStatusLookupGridBuilder>("grid://IDocumentStatusLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IDutyRateLookup>, SequoiaEntityGridPresenter<IDutyRateLookup>>();
			Container.RegisterType<IGridView<IDutyRateLookup>, GridViewControl<IDutyRateLookup>>();
			// Builder for the duty-rate lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaDutyRateLookupGridBuilder>("grid://IDutyRateLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IDutyTypeLookup>, SequoiaEntityGridPresenter<IDutyTypeLookup>>();
			Container.RegisterType<IGridView<IDutyTypeLookup>, GridViewControl<IDutyTypeLookup>>();
			// Builder for the duty-type lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaDutyTypeLookupGridBuilder>("grid://IDutyTypeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<ICpcCodeLookup>, SequoiaEntityGridPresenter<ICpcCodeLookup>>();
			Container.RegisterType<IGridView<ICpcCodeLookup>, GridViewControl<ICpcCodeLookup>>();
			// Builder for the CPC-code lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaCpcLookupGridBuilder>("grid://ICpcCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IDocumentCodeLookup>, SequoiaEntityGridPresenter<IDocumentCodeLookup>>();
			Container.RegisterType<IGridView<IDocumentCodeLookup>, GridViewControl<IDocumentCodeLookup>>();
			// Builder for the document-code lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaDocumentCodeLookupGridBuilder>("grid://IDocumentCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IPackageKindLookup>, SequoiaEntityGridPresenter<IPackageKindLookup>>();
			Container.RegisterType<IGridView<IPackageKindLookup>, GridViewControl<IPackageKindLookup>>();
			// Builder for the package-kind lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaPackageKindLookupGridBuilder>("grid://IPackageKindLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IPreferenceCodeLookup>, SequoiaEntityGridPresenter<IPreferenceCodeLookup>>();
			Container.RegisterType<IGridView<IPreferenceCodeLookup>, GridViewControl<IPreferenceCodeLookup>>();
			// Builder for the preference-code lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaPreferenceCodeLookupGridBuilder>("grid://IPreferenceCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IValuationAdjustmentCodeLookup>, SequoiaEntityGridPresenter<IValuationAdjustmentCodeLookup>>();
			Container.RegisterType<IGridView<IValuationAdjustmentCodeLookup>, GridViewControl<IValuationAdjustmentCodeLookup>>();
			// Builder for the valuation-adjustment-code lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaValuationAdjustmentCodeLookupGridBuilder>("grid://IValuationAdjustmentCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IValuationMethodLookup>, SequoiaEntityGridPresenter<IValuationMethodLookup>>();
			Container.RegisterType<IGridView<IValuationMethodLookup>, GridViewControl<IValuationMethodLookup>>();
			// Builder for the valuation-method lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaValuationMethodLookupGridBuilder>("grid://IValuationMethodLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IVatRateLookup>, SequoiaEntityGridPresenter<IVatRateLookup>>();
			Container.RegisterType<IGridView<IVatRateLookup>, GridViewControl<IVatRateLookup>>();
			// Builder for the VAT-rate lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaVatRateLookupGridBuilder>("grid://IVatRateLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IAiStatementCodeLookup>, SequoiaEntityGridPresenter<IAiStatementCodeLookup>>();
			Container.RegisterType<IGridView<IAiStatementCodeLookup>, GridViewControl<IAiStatementCodeLookup>>();
			// Builder for the AI-statement-code lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaAiStatementCodeLookupGridBuilder>("grid://IAiStatementCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IExternalJobReferenceTypeLookup>, SequoiaEntityGridPresenter<IExternalJobReferenceTypeLookup>>();
			Container.RegisterType<IGridView<IExternalJobReferenceTypeLookup>, GridViewControl<IExternalJobReferenceTypeLookup>>();
			// Builder for the external job reference type lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaEntityExternalJobReferenceTypeLookupGridBuilder>("grid://IExternalJobReferenceTypeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IPreviousDocumentClassLookup>, SequoiaEntityGridPresenter<IPreviousDocumentClassLookup>>();
			Container.RegisterType<IGridView<IPreviousDocumentClassLookup>, GridViewControl<IPreviousDocumentClassLookup>>();
			// Builder for the previous-document-class lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaPreviousDocumentClassLookupGridBuilder>("grid://IPreviousDocumentClassLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IPreviousDocumentTypeLookup>, SequoiaEntityGridPresenter<IPreviousDocumentTypeLookup>>();
			Container.RegisterType<IGridView<IPreviousDocumentTypeLookup>, GridViewControl<IPreviousDocumentTypeLookup>>();
			// Builder for the previous-document-type lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaPreviousDocumentTypeLookupGridBuilder>("grid://IPreviousDocumentTypeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IProductCodeLookup>, SequoiaEntityGridPresenter<IProductCodeLookup>>();
			Container.RegisterType<IGridView<IProductCodeLookup>, GridViewControl<IProductCodeLookup>>();
			// Builder for the product-code lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaProductCodeLookupGridBuilder>("grid://IProductCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			// IUnLocationLookup has one presenter and view shared by two builders.
			Container.RegisterType<ISequoiaEntityGridPresenter<IUnLocationLookup>, SequoiaEntityGridPresenter<IUnLocationLookup>>();
			Container.RegisterType<IGridView<IUnLocationLookup>, GridViewControl<IUnLocationLookup>>();
			// Both keys spell "Unlocation" with a lowercase l, which differs from the interface
			// name. Use the exact spelling when resolving.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaUnLocationIataLookupCodeGridBuilder>("grid://IUnlocationIataLookupSequoiaEntityLookupGrid");
			// Second UnLocation lookup builder, under the "Ocean" key.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaUnLocationOceanLookupCodeGridBuilder>("grid://IUnlocationOceanLookupSequoiaEntityLookupGrid");
			#endregion
			#region 

			Container.RegisterType<ISequoiaEntityGridPresenter<IQuasalixSupervisingOfficeLookup>, SequoiaEntityGridPresenter<IQuasalixSupervisingOfficeLookup>>();
			Container.RegisterType<IGridView<IQuasalixSupervisingOfficeLookup>, GridViewControl<IQuasalixSupervisingOfficeLookup>>();
			// Builder for the supervising-office lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaQuasalixSupervisingOfficeLookupGridBuilder>("grid://IQuasalixSupervisingOfficeLookupSequoiaEntityLookupGrid");

			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IIataSpecialHandlingCodeLookup>, SequoiaEntityGridPresenter<IIataSpecialHandlingCodeLookup>>();
			Container.RegisterType<IGridView<IIataSpecialHandlingCodeLookup>, GridViewControl<IIataSpecialHandlingCodeLookup>>();
			// The key starts "ISpecialHandlingCode", not the interface name
			// IIataSpecialHandlingCodeLookup.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaIataSpecialHandlingCodeLookupGridBuilder>("grid://ISpecialHandlingCodeLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IIataOtherChargeCodeLookup>, SequoiaEntityGridPresenter<IIataOtherChargeCodeLookup>>();
			Container.RegisterType<IGridView<IIataOtherChargeCodeLookup>, GridViewControl<IIataOtherChargeCodeLookup>>();
			// Two builders share the IIataOtherChargeCodeLookup presenter and view.
			Container.RegisterType<ISequoiaEntityGridBuilder, IataOtherChargeCodeLookupGridBuilder>("grid://IOtherChargeCodeLookupSequoiaEntityLookupGrid");
			// This maintenance builder is named in the "StaticData" style of the list grids. Its
			// own lookup type has a separate block further down.
			Container.RegisterType<ISequoiaEntityGridBuilder, IataOtherChargeCodeMaintenanceGridBuilder>("grid://IataOtherChargeCodeMaintenanceStaticData");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IJobCostingExchangeRateLookup>, SequoiaEntityGridPresenter<IJobCostingExchangeRateLookup>>();
			Container.RegisterType<IGridView<IJobCostingExchangeRateLookup>, GridViewControl<IJobCostingExchangeRateLookup>>();
			// Builder for the exchange-rate lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaJobCostingExchangeRateLookupGridBuilder>("grid://IJobCostingExchangeRateLookupSequoiaEntityLookupGrid");
			#endregion

			#region QuasalixSupervisingOffice

			Container.RegisterType<IStaticDataEditorPresenter, QuasalixSupervisingOfficeEditorPresenter>("editor://quasalixSupervisingOffice");

			// List view for supervising offices.
			Container.RegisterType<IStaticDataListView<QuasalixSupervisingOffice>, StaticDataListView<QuasalixSupervisingOffice>>();
			// Toolbar extender factory for supervising offices.
			Container.RegisterType<IStaticDataToolbarExtenderFactory<QuasalixSupervisingOffice>, StaticDataToolbarExtenderFactory<QuasalixSupervisingOffice>>();
			// List presenter for supervising offices.
			Container.RegisterType<IStaticDataListPresenter<QuasalixSupervisingOffice>, StaticDataListPresenter<QuasalixSupervisingOffice>>();
			// Grid presenter for supervising offices.
			Container.RegisterType<IGridPresenter<QuasalixSupervisingOffice>, GridPresenter<QuasalixSupervisingOffice>>();
			// DevForce grid view for supervising offices.
			Container.RegisterType<DevForceGrid.IGridView<QuasalixSupervisingOffice>, DevForceGrid.GridViewControl<QuasalixSupervisingOffice>>();
			// List-screen builder for supervising offices.
			Container.RegisterType<IGridBuilder, QuasalixSupervisingOfficeGridBuilder>("grid://QuasalixSupervisingOfficeStaticData");

			// Editor view for supervising offices.
			Container.RegisterType<IQuasalixSupervisingOfficeEditorView, QuasalixSupervisingOfficeView>();
			#endregion
			#region IIataOtherChargeCodeMaintenanceLookup

			Container.RegisterType<ISequoiaEntityGridPresenter<IIataOtherChargeCodeMaintenanceLookup>, SequoiaEntityGridPresenter<IIataOtherChargeCodeMaintenanceLookup>>();
			Container.RegisterType<IGridView<IIataOtherChargeCodeMaintenanceLookup>, GridViewControl<IIataOtherChargeCodeMaintenanceLookup>>();
			// Builder for the maintenance lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaIataOtherChargeCodeMaintenanceLookupGridBuilder>("grid://IIataOtherChargeCodeMaintenanceLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<IAirWaybillTextLookup>, SequoiaEntityGridPresenter<IAirWaybillTextLookup>>();
			Container.RegisterType<IGridView<IAirWaybillTextLookup>, GridViewControl<IAirWaybillTextLookup>>();
			// Builder for the air waybill text lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaAirWaybillTextLookupGridBuilder>("grid://IAirWaybillTextLookupSequoiaEntityLookupGrid");
			#endregion
			#region

			Container.RegisterType<ISequoiaEntityGridPresenter<ITaxOverrideCodeLookup>, SequoiaEntityGridPresenter<ITaxOverrideCodeLookup>>();
			Container.RegisterType<IGridView<ITaxOverrideCodeLookup>, GridViewControl<ITaxOverrideCodeLookup>>();
			// Builder for the tax-override-code lookup grid.
			Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaTaxOverrideCodeLookupGridBuilder>("grid://ITaxOverrideCodeLookupSequoiaEntityLookupGrid");
		#endregion

		}

		/// <summary>
		/// Creates a fresh provider and gives each of the nine list-screen entities five command
		/// keys, always in the order new, save, open, delete, show list. It is called once from
		/// RegisterViewsAndServices, and the container then holds the result as a singleton.
		/// </summary>
		private IStaticDataPrivilegeProvider MakeStaticDataPrivilegeProvider()
		{
			// A new provider is created on every call.
			var staticDataPrivilegeProvider = new StaticDataPrivilegeProvider();
			// Registers the five action keys for air carriers.
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<AirCarrier>("command://newAirCarrier", "command://saveAirCarrier", "command://openAirCarrier", "command://deleteAirCarrier", "command://showAirCarrierList");
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<UnLocation>("command://newUnLocation", "command://saveUnLocation", "command://openUnLocation", "command://deleteUnLocation", "command://showUnLocationList");
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<EuCustomsOffice>("command://newEuCustomsOffice", "command://saveEuCustomsOffice", "command://openEuCustomsOffice", "command://deleteEuCustomsOffice", "command://showEuCustomsOfficeList");
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<OceanCarrier>("command://newOceanCarrier", "command://saveOceanCarrier", "command://openOceanCarrier", "command://deleteOceanCarrier", "command://showOceanCarrierList");
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<Country>("command://newCountry", "command://saveCountry", "command://openCountry", "command://deleteCountry", "command://showCountryList");
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<WarehousePremises>("command://newWarehousePremises", "command://saveWarehousePremises", "command://openWarehousePremises", "command://deleteWarehousePremises", "command://showWarehousePremisesList");
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<Shed>("command://newErtsShed", "command://saveErtsShed", "command://openErtsShed", "command://deleteErtsShed", "command://showErtsShedList");
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<Agent>("command://newAgent", "command://saveAgent", "command://openAgent", "command://deleteAgent", "command://showAgentList");
			// Registers the five action keys for supervising offices.
			staticDataPrivilegeProvider.RegisterPrivilegeActionKeys<QuasalixSupervisingOffice>("command://newQuasalixSupervisingOffice", "command://saveQuasalixSupervisingOffice", "command://openQuasalixSupervisingOffice", "command://deleteQuasalixSupervisingOffice", "command://showQuasalixSupervisingOfficeList");
			// Returns the filled provider to RegisterViewsAndServices.
			return staticDataPrivilegeProvider;
		}

		/// <summary>
		/// Creates the module controllers.
		/// </summary>
		private void CreateControllers()
		{
			// StaticDataModuleController is resolved as a concrete class. Unity can build such a
			// type without a registration by choosing a constructor and resolving its parameters
			// from this container. The field keeps the instance for RegisterCommands.
			m_StaticDataModuleController = Container.Resolve<StaticDataModuleController>();
		}

		/// <summary>
		/// Registers the module commands.
		/// </summary>
		private void RegisterCommands()
		{
			MenuService.AddSubMenu("subMenu://dataMenu", Properties.Resources.DataMenuCaption, 30f, "Data Menu", "bar://mainMenu");
			// Each call passes a key, a resource caption, null, the "Data Menu" group, a number, a
			// descriptive text, a command object from the controller and the parent submenu. The
			// numbers run from 100 (agents) to 900 (supervising offices) and do not follow the
			// order of these calls.
			CueCommandService.RegisterCommand("command://showAirCarrierList", Properties.Resources.AirCarrierEntityName, null, "Data Menu", 200f, "Data - Air Carriers", m_StaticDataModuleController.ShowAirCarrierListCommand, "subMenu://dataMenu");
			// Registers the location list command, numbered 500.
			CueCommandService.RegisterCommand("command://showUnLocodeList", Properties.Resources.UnLocationEntityName, null, "Data Menu", 500f, "Data - Locations", m_StaticDataModuleController.ShowUnLocationListCommand, "subMenu://dataMenu");
			// Registers the EU customs office list command, numbered 400.
			CueCommandService.RegisterCommand("command://showEuCustomsOfficeList", Properties.Resources.EuCustomsOfficeEntityName, null, "Data Menu", 400f, "Data - EU Customs Offices", m_StaticDataModuleController.ShowEuCustomsOfficeListCommand, "subMenu://dataMenu");
			// Registers the ocean carrier list command, numbered 600.
			CueCommandService.RegisterCommand("command://showOceanCarrierList", Properties.Resources.OceanCarrierEntityName, null, "Data Menu", 600f, "Data - Ocean Carriers", m_StaticDataModuleController.ShowOceanCarrierListCommand, "subMenu://dataMenu");
			// Registers the country list command, numbered 300.
			CueCommandService.RegisterCommand("command://showCountryList", Properties.Resources.CountryEntityName, null, "Data Menu", 300f, "Data - Countries", m_StaticDataModuleController.ShowCountryListCommand, "subMenu://dataMenu");
			// Registers the warehouse premises list command, numbered 800.
			CueCommandService.RegisterCommand("command://showWarehousePremisesList", Properties.Resources.WarehousePremisesEntityName, null, "Data Menu", 800f, "Data - Warehouse Premises", m_StaticDataModuleController.ShowWarehousePremisesListCommand, "subMenu://dataMenu");
			// The command is keyed with "ErtsShed" and uses the controller's
			// ShowErtsShedsListCommand, with the caption taken from ShedEntityName.
			CueCommandService.RegisterCommand("command://showErtsShedList", Properties.Resources.ShedEntityName, null, "Data Menu", 700f, "Data - QUANEBEX Sheds", m_StaticDataModuleController.ShowErtsShedsListCommand, "subMenu://dataMenu");
			// Registers the agent list command, numbered 100.
			CueCommandService.RegisterCommand("command://showAgentList", Properties.Resources.AgentEntityName, null, "Data Menu", 100f, "Data - Agents", m_StaticDataModuleController.ShowAgentListCommand, "subMenu://dataMenu");
			// The last of the nine list commands, one for each entity given privilege keys in
			// MakeStaticDataPrivilegeProvider.
			CueCommandService.RegisterCommand("command://showQuasalixSupervisingOfficeList", Properties.Resources.QuasalixSupervisingOfficeEntityName, null, "Data Menu", 900f, "Data - QUASALIX Supervising Offices", m_StaticDataModuleController.ShowQuasalixSupervisingOfficeListCommand, "subMenu://dataMenu");
		}
	}
}
