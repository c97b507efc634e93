/*
 * Wires the transportation features into a composite WinForms client through a Unity container
 * when the module starts. Initialize runs four steps in a fixed order. It registers authorisation
 * providers and privilege keys, resolves the module controller, maps view, presenter, grid and
 * service interfaces to concrete types, and finally adds data-menu commands whose handlers come
 * from that controller. The container, command service, privilege provider and authorisation
 * service are injected once through the constructor and shared by these steps. Most mappings come
 * in per-entity groups of list view, list presenter, grid presenter, named grid builder and grid
 * view, so each feature's screens are assembled from container lookups rather than constructed
 * directly.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Client.Transportation.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Transportation.Csd;
using CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask;
using CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask;
using CYRETIX.Sequoia.Client.Transportation.GridBuilders;
using CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Client.Transportation.AddressesLookup;
using CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate;
using CYRETIX.Sequoia.Client.Transportation.FsuAdapters;


using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
using CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabelReport;
using CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabel;
using CYRETIX.Sequoia.Client.Transportation.DriverEditor;
using CYRETIX.Sequoia.Client.Transportation.OceanDocumentation;


using CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance;
using CYRETIX.Sequoia.Client.Transportation.AirWaybillStock;
using CYRETIX.Sequoia.Client.Transportation.AirWaybillText;
using CYRETIX.Sequoia.Client.Transportation.VehicleRegistration;
using CYRETIX.Sequoia.Client.Transportation.BarCodeLabel;
using CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport;

namespace CYRETIX.Sequoia.Client.Transportation
{
    /// <summary>
    /// Implements IModule so the module loader can construct it through the container and then call
    /// Initialize. It has no other public entry point, and all of its work is side effects on the
    /// injected container and services.
    /// </summary>
    public class TransportationModule : IModule
    {
        #region Readonly members

        /// <summary>
        /// Receives every type mapping made in RegisterViewsAndServices and is also used to resolve
        /// the controller and the credential service, so mappings made here are visible to
        /// everything else that resolves from this container.
        /// </summary>
        private readonly IUnityContainer m_Container;
        /// <summary>
        /// Not readonly because it is assigned in CreateController, after construction; it stays
        /// null until Initialize runs, and RegisterCommands dereferences it.
        /// </summary>
        private TransportationModuleController m_Controller;
        /// <summary>
        /// Receives, per entity interface, the command keys that privilege checks are attached to.
        /// </summary>
        private readonly IStaticDataPrivilegeProvider m_PrivilegeProvider;
        /// <summary>
        /// Receives the two custom authorisation provider instances created in
        /// RegisterAuthorisationProviders.
        /// </summary>
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// Receives the data-menu entries added in RegisterCommands.
        /// </summary>
        private readonly ICueCommandService m_CommandService;

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores its arguments; no registration happens until Initialize, so an instance
        /// whose Initialize is never called adds nothing to the container or menus.
        /// </summary>
        public TransportationModule(IUnityContainer container, ICueCommandService cueCommandService, IStaticDataPrivilegeProvider privilegeProvider, IAuthorisationService authorisationService)
        {
            m_Container = container;
            m_CommandService = cueCommandService;
            m_PrivilegeProvider = privilegeProvider;
            m_AuthorisationService = authorisationService;
        }

        #endregion

        #region Initialize

        // Starts up this module's features.
        // Called by the ModuleInitializer once our constructor
        // has been called with dependencies having been injected.
        public void Initialize()
        {
            // Runs first, so the privilege keys and providers are in place before any command is
            // registered in the last step.
            RegisterAuthorisationProviders();

            // The controller is resolved before this module's own mappings are added by the next
            // call, so its constructor dependencies must be satisfiable from registrations already
            // in the container; an interface dependency mapped only in RegisterViewsAndServices
            // would not yet be registered at this point.
            CreateController();

            RegisterViewsAndServices();

            // Must stay after CreateController, because every command passes a handler read from
            // m_Controller; called earlier, that field is still null and the call throws a
            // NullReferenceException.
            RegisterCommands();
        }

        private void RegisterAuthorisationProviders()
        {
            // Each provider is created with new rather than resolved from the container, so it
            // receives no container-injected dependencies.
            m_AuthorisationService.RegisterCustomAuthorisationProvider(new AirWaybillAuthorisationProvider());
            m_AuthorisationService.RegisterCustomAuthorisationProvider(new CsdAuthorisationProvider());

            // Each call passes five keys in the same positional order seen across all five calls:
            // create (new or add), save, open, delete and show list. A null fills a position the
            // entity has no command for, as with save and open for air waybill stock and save for
            // vehicle registration. The generic argument is the entity interface the keys are
            // filed under.
            m_PrivilegeProvider.RegisterPrivilegeActionKeys<IDriverDetailSummary>("command://newDriverDetails", "command://saveDriverDetails", "command://openDriverDetails", "command://deleteDriverDetails", "command://showDriverDetailsList");
            m_PrivilegeProvider.RegisterPrivilegeActionKeys<IIataOtherChargeCodeSummary>("command://newOtherChargeCode", "command://saveOtherChargeCode", "command://openOtherChargeCode", "command://deleteOtherChargeCode", "command://showOtherChargeCodeList");
            m_PrivilegeProvider.RegisterPrivilegeActionKeys<IAirWaybillStockListItem>("command://addAirWaybillStock", null, null, "command://deleteAirWaybillStock", "command://showAirWaybillStockList");
            m_PrivilegeProvider.RegisterPrivilegeActionKeys<IAirWaybillText>("command://newAirWaybillText", "command://saveAirWaybillText", "command://openAirWaybillText", "command://deleteAirWaybillText", "command://showAirWaybillTextList");
            m_PrivilegeProvider.RegisterPrivilegeActionKeys<IVehicleRegistration>("command://addVehicleRegistration", null, "command://openVehicleRegistration", "command://deleteVehicleRegistration", "command://showVehicleRegistrationList");
        }

        // Registers all of the commands in this module.
        private void RegisterCommands()
        {
            // Each entry pairs a command key with display text, the "Data Menu" group, a number
            // that rises by 100 per entry from 1000 to 1400, a description, a handler taken from
            // the controller and the data submenu key. Two display texts come from the module's
            // Resources rather than literals, so changing them means editing the resource file.
            m_CommandService.RegisterCommand("command://showDriversList", "Drivers", null, "Data Menu", 1000f, "Data - Drivers", m_Controller.ShowDriversListCommand, "subMenu://dataMenu");
            m_CommandService.RegisterCommand("command://showOtherChargeCodeListList", Resources.AwbOtherChargeCodesEntityName, null, "Data Menu", 1100f, "Data - AWB Other Charge Codes", m_Controller.ShowAwbOtherChargeCodeListCommand, "subMenu://dataMenu");
            m_CommandService.RegisterCommand("command://showAirwayBillStockList", "Air Waybill Stock", null, "Data Menu", 1200f, "Data - AirWaybill Stock", m_Controller.ShowAirWaybillStockListCommand, "subMenu://dataMenu");
            m_CommandService.RegisterCommand("command://showAirwayBillTextList", "Air Waybill Text", null, "Data Menu", 1300f, "Data - AirWaybill Text", m_Controller.ShowAirWaybillTextListCommand, "subMenu://dataMenu");
            m_CommandService.RegisterCommand("command://showVehicleRegistrationList", Resources.VehiclesEntityName, null,"Data Menu", 1400f, "Data - Vehicles", m_Controller.ShowVehicleRegistrationListCommand, "subMenu://dataMenu");
        }

        // Registers views and services with our DI container.
        private void RegisterViewsAndServices()
        {            
            // This five-line group is the pattern reused for other static-data entities: a generic
            // list view and list presenter, a generic grid presenter, a grid builder registered
            // under a name, and a grid view control, all closed over the same entity interface.
            // Because none of these registrations names a lifetime manager, Unity creates a new
            // instance on each resolve.
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.Views.IStaticDataListView<IDriverDetailSummary>, CYRETIX.Sequoia.Client.Infrastructure.Views.StaticDataListView<IDriverDetailSummary>>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.Views.IStaticDataListPresenter<IDriverDetailSummary>, CYRETIX.Sequoia.Client.Transportation.DriverEditor.DriverListPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IDriverDetailSummary>, SequoiaEntityGridPresenter<IDriverDetailSummary>>();
            // Every grid builder maps the same ISequoiaEntityGridBuilder interface, so the string
            // name is the only thing that tells them apart. Reusing a name would replace the
            // earlier builder, and a consumer must request this exact string to get this builder.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, DriverDetailSummaryGridBuilder>("grid://driverListGridBuilder");
            m_Container.RegisterType<IGridView<IDriverDetailSummary>, GridViewControl<IDriverDetailSummary>>();

            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.Views.IStaticDataListView<IIataOtherChargeCodeSummary>, CYRETIX.Sequoia.Client.Infrastructure.Views.StaticDataListView<IIataOtherChargeCodeSummary>>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.Views.IStaticDataListPresenter<IIataOtherChargeCodeSummary>, CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenanceListPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIataOtherChargeCodeSummary>, SequoiaEntityGridPresenter<IIataOtherChargeCodeSummary>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IataOtherChargeCodeSummaryGridBuilder>("grid://IataOtherChargeCodeMaintenanceStaticData");
            m_Container.RegisterType<IGridView<IIataOtherChargeCodeSummary>, GridViewControl<IIataOtherChargeCodeSummary>>();
            m_Container.RegisterType<IIataOtherChargeCodeMaintenanceView, IataOtherChargeCodeMaintenanceView>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Interface.Views.IStaticDataEditorPresenter, CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenancePresenter>("presenter://iataOtherChargeCodeMaintenance");

            // Unlike the other list groups, air waybill stock is keyed on
            // AirWaybillStockListItemViewObject rather than an entity interface, and it uses its
            // own list view and presenter interfaces instead of the static-data ones.
            m_Container.RegisterType<IAirWaybillStockListView<AirWaybillStockListItemViewObject>, AirWaybillStockListView<AirWaybillStockListItemViewObject>>();
            m_Container.RegisterType<IAirWaybillStockListPresenter<AirWaybillStockListItemViewObject>, AirWaybillStockListPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<AirWaybillStockListItemViewObject>, SequoiaEntityGridPresenter<AirWaybillStockListItemViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AirWaybillStockGridBuilder>("grid://airWaybillStockGridBuilder");
            m_Container.RegisterType<IGridView<AirWaybillStockListItemViewObject>, GridViewControl<AirWaybillStockListItemViewObject>>();

            m_Container.RegisterType<CYRETIX.Sequoia.Client.Interface.Views.IStaticDataEditorPresenter, DriverEditorPresenter>("editor://driverDetail");
            m_Container.RegisterType<IDriverDetailsView, DriverDetailsView>();

            // We get the transportation service class from the credentialed server client class
            ICredentialService credentialService = m_Container.Resolve<ICredentialService>();
            // GetCredential is called once, here at registration, and its result is stored in the
            // dictionary handed to the factory; clients resolved later therefore use the
            // credential obtained at module start rather than one fetched per resolve. The other
            // dictionary entry supplies the configuration endpoint name as a fixed string.
            m_Container.RegisterType<ITransportationServiceClient, TransportationServiceClient>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointTransportationServiceNetTcp" }, { "credential", credentialService.GetCredential() } }));

            m_Container.RegisterType<IJobTaskPresenter, CollectionNoteTaskPresenter>("jobTask://collectionNote");
            m_Container.RegisterType<ICollectionNoteActionViewTask, CollectionNoteActionViewTask>();
            m_Container.RegisterType<ICollectionNoteSummaryViewTask, CollectionNoteSummaryViewTask>();

            m_Container.RegisterType<IJobTaskPresenter, DeliveryNoteTaskPresenter>("jobTask://deliveryNote");
            m_Container.RegisterType<IDeliveryNoteActionViewTask, DeliveryNoteActionViewTask>();
            m_Container.RegisterType<IDeliveryNoteSummaryViewTask, DeliveryNoteSummaryViewTask>();

            // Two address grids are registered, one over ICollectionDeliveryNoteAddressSummary and
            // one over ICollectionDeliveryNoteAddress, each with its own named builder, and the
            // lookup presenter is registered by name on ILookupContentPresenter.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ICollectionDeliveryNoteAddressSummary>, SequoiaEntityGridPresenter<ICollectionDeliveryNoteAddressSummary>>();
            m_Container.RegisterType<IGridView<ICollectionDeliveryNoteAddressSummary>, GridViewControl<ICollectionDeliveryNoteAddressSummary>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CollectionDeliveryAddressSummaryLookupGridBuilder>("grid://collectionDeliveryNoteAddressLookupSummaryList");
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ICollectionDeliveryNoteAddress>, SequoiaEntityGridPresenter<ICollectionDeliveryNoteAddress>>();
            m_Container.RegisterType<IGridView<ICollectionDeliveryNoteAddress>, GridViewControl<ICollectionDeliveryNoteAddress>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CollectionDeliveryNoteAddressLookupGridBuilder>("grid://collectionDeliveryNoteAddressLookupList");
            m_Container.RegisterType<ILookupContentPresenter, CollectionDeliveryNoteAddressLookupPresenter>("presenter://lookupCollectionDeliveryNoteAddress");

            m_Container.RegisterType<ICollectionNoteView, CollectionNoteView>();
            m_Container.RegisterType<IDeliveryNoteView, DeliveryNoteView>();
            // Both note presenters share one interface and are told apart only by name, while
            // their views have separate interfaces; the report mapper and manager that follow are
            // single unnamed registrations, one per interface.
            m_Container.RegisterType<ICollectionDeliveryNotePresenter, CollectionNotePresenter>("presenter://collectionNote");
            m_Container.RegisterType<ICollectionDeliveryNotePresenter, DeliveryNotePresenter>("presenter://deliveryNote");
            m_Container.RegisterType<ICollectionDeliveryNoteReportDataSourceMapper, CollectionDeliveryNoteReportDataSourceMapper>();
            m_Container.RegisterType<ICollectionDeliveryNoteReportManager, CollectionDeliveryNoteReportManager>();

            m_Container.RegisterType<IBarCodeLabelPresenter, BarCodeLabelPresenter>();
            m_Container.RegisterType<IBarCodeLabelView, BarCodeLabelView>();
         
            m_Container.RegisterType<IHouseBarcodelabelReportProvider, HouseBarcodelabelReportProvider>();
            m_Container.RegisterType<IHouseBarCodeLabelPresenter, HouseBarCodeLabelPresenter>();
            m_Container.RegisterType<IHouseBarCodeLabelView, HouseBarCodeLabelView>();
            
            // The security declaration screen's presenter and view are followed by two toolbar
            // grids, one over screening methods and one over regulated entities, each with its own
            // named builder; the builder name is what ties a toolbar grid to its columns.
            m_Container.RegisterType<IConsignmentSecurityDeclarationPresenter, ConsignmentSecurityDeclarationPresenter>();
            m_Container.RegisterType<IConsignmentSecurityDeclarationView, ConsignmentSecurityDeclarationView>();
            m_Container.RegisterType<IToolbarGridPresenter<ScreeningMethodViewObject>, ToolbarGridPresenter<ScreeningMethodViewObject>>();
            m_Container.RegisterType<IToolbarGridView<ScreeningMethodViewObject>, ToolbarGridView<ScreeningMethodViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, ScreeningMethodsGridBuilder>("grid://ScreeningMethods");
            m_Container.RegisterType<IToolbarGridPresenter<RegulatedEntityViewObject>, ToolbarGridPresenter<RegulatedEntityViewObject>>();
            m_Container.RegisterType<IToolbarGridView<RegulatedEntityViewObject>, ToolbarGridView<RegulatedEntityViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, RegulatedAgentGridBuilder>("grid://RegulatedAgents");

            m_Container.RegisterType<IToolbarGridPresenter<FreightStatusUpdateDetailViewObject>, ToolbarGridPresenter<FreightStatusUpdateDetailViewObject>>();
            m_Container.RegisterType<IToolbarGridView<FreightStatusUpdateDetailViewObject>, ToolbarGridView<FreightStatusUpdateDetailViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FreightStatusUpdateGridBuilder>("grid://freightStatusUpdate");

            m_Container.RegisterType<IFreightStatusUpdatePresenter, FreightStatusUpdatePresenter>();
            m_Container.RegisterType<IFreightStatusUpdateView, FreightStatusUpdateView>();

            m_Container.RegisterType<IConsolidationEditorNode, ConsolidationFreightStatusUpdateAdaptor>("fsu://consolidation");
            m_Container.RegisterType<IShipmentEditorNode, ShipmentFreightStatusUpdateAdaptor>("fsu://shipment");

            m_Container.RegisterType<IOceanDocumentationEditorPresenter, OceanDocumentationEditorPresenter>();
            m_Container.RegisterType<IOceanDocumentationEditorView, OceanDocumentationEditorView>();
            m_Container.RegisterType<IHouseBillOfLadingLabelReport, HouseBillOfLadingLabelReport>();
            m_Container.RegisterType<IHouseBillOfLadingLabelReportProvider, HouseBillOfLadingLabelReportProvider>();
            m_Container.RegisterType<IBillOfLadingLabelPresenter, BillOfLadingLabelPresenter>();
            m_Container.RegisterType<IBillOfLadingLabelView, BillOfLadingLabelView>();

            // The air waybill stock view object type gets a second grid pairing here, a status-bar
            // grid presenter and view, alongside the batch presenter and view.
            m_Container.RegisterType<IStatusBarGridPresenter<AirWaybillStockListItemViewObject>, StatusBarGridPresenter<AirWaybillStockListItemViewObject>>();
            m_Container.RegisterType<IStatusBarGridView<AirWaybillStockListItemViewObject>, StatusBarGridView<AirWaybillStockListItemViewObject>>();
            m_Container.RegisterType<IAirWaybillStockBatchPresenter, AirWaybillStockBatchPresenter>();
            m_Container.RegisterType<IAirWaybillStockBatchView, AirWaybillStockBatchView>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, AirCarrierLookupGridBuilder>("grid://AirCarrierLookupGrid");
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IAirCarrierLookup>, SequoiaEntityGridPresenter<IAirCarrierLookup>>();
            m_Container.RegisterType<IGridView<IAirCarrierLookup>, GridViewControl<IAirCarrierLookup>>();
            

            // Follows the same five-part static-data pattern as drivers, plus an editor view and a
            // named editor presenter.
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.Views.IStaticDataListView<IAirWaybillText>, CYRETIX.Sequoia.Client.Infrastructure.Views.StaticDataListView<IAirWaybillText>>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.Views.IStaticDataListPresenter<IAirWaybillText>, AirWaybillTextListPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IAirWaybillText>, SequoiaEntityGridPresenter<IAirWaybillText>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AirWaybillTextGridBuilder>("grid://airWaybillTextListGridBuilder");
            m_Container.RegisterType<IGridView<IAirWaybillText>, GridViewControl<IAirWaybillText>>();
            m_Container.RegisterType<IAirWaybillTextEditorView, AirWaybillTextEditorView>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Interface.Views.IStaticDataEditorPresenter, AirWaybillTextEditorPresenter>("presenter://airWaybillTextList");

            // One grid presenter and one grid view serve ICollectionDeliveryNoteSummary, while two
            // named builders exist for it, one for collection notes and one for delivery notes;
            // which columns a grid gets depends on the builder name requested.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ICollectionDeliveryNoteSummary>, SequoiaEntityGridPresenter<ICollectionDeliveryNoteSummary>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CollectionNoteSummaryGridBuilder>("grid://collectionNoteSummaryGridBuilderName");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, DeliveryNoteSummaryGridBuilder>("grid://deliveryNoteSummaryGridBuilderName");
            m_Container.RegisterType<IGridView<ICollectionDeliveryNoteSummary>, GridViewControl<ICollectionDeliveryNoteSummary>>();
            m_Container.RegisterType<ICollectionDeliveryNoteSelectionView, CollectionDeliveryNoteSelectionView>();
            m_Container.RegisterType<ICollectionDeliveryNoteSelectionPresenter, CollectionDeliveryNoteSelectionPresenter>();

            // Vehicle registration
            m_Container.RegisterType<ISequoiaEntityGridBuilder, VehicleRegistrationGridBuilder>("grid://vehicleRegistrationGridBuilderName");
            // Vehicle registrations have two grids: the list grid over IVehicleRegistration and a
            // lookup grid over IVehicleRegistrationLookup, each with its own named builder.
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.Views.IStaticDataListPresenter<IVehicleRegistration>, VehicleRegistrationListPresenter>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.Views.IStaticDataListView<IVehicleRegistration>, CYRETIX.Sequoia.Client.Infrastructure.Views.StaticDataListView<IVehicleRegistration>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IVehicleRegistration>, SequoiaEntityGridPresenter<IVehicleRegistration>>();
            m_Container.RegisterType<IGridView<IVehicleRegistration>, GridViewControl<IVehicleRegistration>>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Interface.Views.IStaticDataEditorPresenter, VehicleRegistrationPresenter>("editor://vehicleRegistrationEditor");
            m_Container.RegisterType<IVehicleRegistrationView, VehicleRegistrationView>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, VehicleRegistrationLookupGridBuilder>("grid://vehicleRegistrationLookupGridBuilderName");
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IVehicleRegistrationLookup>, SequoiaEntityGridPresenter<IVehicleRegistrationLookup>>();
            m_Container.RegisterType<IGridView<IVehicleRegistrationLookup>, GridViewControl<IVehicleRegistrationLookup>>();
        }

        // Instantiates our module controller, assigning it to our private member.
        private void CreateController()
        {
            // Resolve builds the controller through the container, injecting its constructor
            // dependencies. This module does not map TransportationModuleController, so the
            // controller is resolved as a concrete type.
            m_Controller = m_Container.Resolve<TransportationModuleController>();
        }

        #endregion
    }
}
