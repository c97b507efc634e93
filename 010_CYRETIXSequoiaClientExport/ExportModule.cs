/*
 * Registers the export and dep client features with the Unity container and the composite shell.
 * The constructor stores the injected shell services and resolves the controller, whose command
 * objects are then wired into menus and navigation panels. Initialize runs a fixed sequence of
 * steps: container mappings; navigation panels; menu commands; list converters; query editor
 * filter fields; global events; a startable-module entry; and finally the consolidation filter
 * context provider. Most mappings are registered under a string name, such as a presenter, view or
 * grid builder key, and Unity returns a named mapping only when asked for that exact name.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
    using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
    using CYRETIX.Sequoia.Client.Core.FinaliseConsolidation;
    using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Export.AirlineFallback;
    using CYRETIX.Sequoia.Client.Export.AirwayBill;
    using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View;
    using CYRETIX.Sequoia.Client.Export.ConsignmentTasks;
    using CYRETIX.Sequoia.Client.Export.ConsignmentTasks.Host;
    using CYRETIX.Sequoia.Client.Export.ConsolidationEditor;
    using CYRETIX.Sequoia.Client.Export.ConsolidationMainPage;
    using CYRETIX.Sequoia.Client.Export.Constants;
    using CYRETIX.Sequoia.Client.Export.DepGoodsInTask;
    using CYRETIX.Sequoia.Client.Export.DepMainPage;
    using CYRETIX.Sequoia.Client.Export.FilterContextProvider;
    using CYRETIX.Sequoia.Client.Export.FinaliseConsolidation;
    using CYRETIX.Sequoia.Client.Export.GridBuilders;
    using CYRETIX.Sequoia.Client.Export.JobBuilderProvider;
    using CYRETIX.Sequoia.Client.Export.JobEditor;
    using CYRETIX.Sequoia.Client.Export.MaintainShipmentTask;
    using CYRETIX.Sequoia.Client.Export.Properties;
    using CYRETIX.Sequoia.Client.Export.QueryEditor;
    using CYRETIX.Sequoia.Client.Export.ShipmentCreator;
    using CYRETIX.Sequoia.Client.Export.ShipmentEditor;
    using CYRETIX.Sequoia.Client.Export.ShipmentMainPage;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
    using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DepTask;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.ConsignmentTask;
    using CYRETIX.Sequoia.Client.Interface.Navigation;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Shipment;
    using CYRETIX.Sequoia.Client.Interface.ShipmentCreatorFactory;
    using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor;
    using CYRETIX.Sequoia.Server.Client.ConsolidationService;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
    using CYRETIX.Sequoia.Server.Client.Shipment;

    /// <summary>
    /// Module entry point for the Composite Application Library's module infrastructure, which
    /// builds it through the container and then calls Initialize. All setup happens in the
    /// constructor and in Initialize. No other member does work on its own.
    /// </summary>
    public class ExportModule : IModule
    {
        /// <summary>
        /// Set once, by CreateController in the constructor, and never reassigned afterwards.
        /// RegisterCommands and ConfigureNavigation read command objects from it, so it has to be
        /// non-null before Initialize runs.
        /// </summary>
        private ExportModuleController m_Controller;

        #region Constructors and Destructor.

        /// <summary>
        /// Receives every shell service through constructor injection and keeps each one in a
        /// property for the registration steps. The services are only stored here and are not used
        /// until Initialize runs.
        /// </summary>
        public ExportModule(
            IUnityContainer container
            , IRegionManager regionManager
            , IToolbarAndMenuService menuService
            , ICueCommandService cueCommandService
            , ILookupDialogService lookupDialogService

            , IListConverterService listConverterService
            , IReferenceSearchService referenceSearchService
            , IQueryEditorFieldRepository queryEditorFieldRepository
            , IPersistenceControllerService persistenceControllerService
            , IEventPublicationService eventPublicationService
            , IAuthorisationService authorisationService)
        {
            Container = container;
            RegionManager = regionManager;
            CommandService = cueCommandService;
            ToolbarAndMenuService = menuService;
            LookupDialogService = lookupDialogService;

            ListConverterService = listConverterService;
            ReferenceSearchService = referenceSearchService;
            QueryEditorFieldRepository = queryEditorFieldRepository;
            PersistenceControllerService = persistenceControllerService;
            EventPublicationService = eventPublicationService;
            AuthorisationService = authorisationService;

            // Must come after Container is assigned, because CreateController reads that property
            // to resolve the controller.
            this.CreateController();
        }

        /// <summary>
        /// Registers three publishable events, each under a fixed URI and with its payload type.
        /// Opening a shipment carries a Shipment object. Opening a shipment or a consolidation by
        /// id carries an IEntityIdentifier. The URI string is the key the event is registered
        /// under, so it and the payload type go together.
        /// </summary>
        private void RegisterGlobalEvents()
        {
            this.EventPublicationService.RegisterEvent<OpenShipmentEvent, Shipment>("event://openShipment");
            this.EventPublicationService.RegisterEvent<OpenShipmentByIdEvent, Common.Domain.Events.IEntityIdentifier>("event://shipment/openShipmentById");
            this.EventPublicationService.RegisterEvent<OpenConsolidationByIdEvent, Common.Domain.Events.IEntityIdentifier>("event://consolidation/openConsolidationById");
        }

        #endregion

        #region Properties.

        /// <summary>
        /// Each of these properties has a private setter, so only the constructor assigns it.
        /// LookupDialogService, declared last, also lets derived classes replace the service.
        /// </summary>
        protected IUnityContainer Container { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected ICueCommandService CommandService { get; private set; }
        protected IToolbarAndMenuService ToolbarAndMenuService { get; private set; }
        protected IListConverterService ListConverterService { get; private set; }
        protected IReferenceSearchService ReferenceSearchService { get; private set; }
        protected IQueryEditorFieldRepository QueryEditorFieldRepository { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected ILookupDialogService LookupDialogService { get; set; }

        #endregion

        #region IModule interface.

        /// <summary>
        /// The steps run in a fixed order. Container mappings are registered first, before anything
        /// else resolves or registers. The export startable-module entry is added here for every
        /// user, whereas the dep entry is added inside ConfigureNavigation only for users with the
        /// matching role. The filter context provider is registered last.
        /// </summary>
        public void Initialize()
        {
            this.RegisterViewsAndServices();
            this.ConfigureNavigation();
            this.RegisterCommands();
            this.RegisterListConverters();
            this.RegisterSearchProviders();

            this.RegisterQueryEditorFields();
            this.RegisterGlobalEvents();
            // Passes the same resource string as both constructor arguments of
            // StartableModuleInfo. No role check is made here, unlike the dep entry.
            this.Container
                .Resolve<IStartableModuleService>()
                .Register(new StartableModuleInfo(Resources.ExportNavigationBarModuleName, Resources.ExportNavigationBarModuleName));

            this.RegisterFilterContextProviders();
        }

        /// <summary>
        /// Unity builds the controller and injects its constructor dependencies. The instance is
        /// kept in m_Controller for the rest of the module's life.
        /// </summary>
        private void CreateController()
        {
            this.m_Controller = this.Container.Resolve<ExportModuleController>();
        }

        /// <summary>
        /// Resolves the shared context filter provider, then lets the container build a
        /// ConsolidationFilterContextProvider and adds it to that shared provider.
        /// </summary>
        private void RegisterFilterContextProviders()
        {
            this.Container.Resolve<IContextFilterProvider>().Register(this.Container.Resolve<ConsolidationFilterContextProvider>());
        }

        #endregion

        #region Public interface: Configuration and Initialisation

        /// <summary>
        /// Maps interfaces to concrete types. Unnamed mappings are the defaults used for plain
        /// resolution and constructor injection. Named mappings, keyed by URI-style strings or
        /// GridBuilderNames constants, can coexist for one interface, so several grid builders,
        /// detail presenters and views share an interface and are picked by name. Registering the
        /// same interface and name again replaces the earlier mapping. Mappings without a lifetime
        /// manager are transient, so each resolution creates a new instance.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            var container = this.Container;
            // The container-controlled lifetime makes each resolution of ExportModuleController
            // made after this call return one shared instance held by the container.
            container
                .RegisterType<ExportModuleController>(new ContainerControlledLifetimeManager());

            // The split view control is keyed to the shipment main page presenter interface. The
            // consolidation and dep main pages further down get matching split view registrations
            // of their own.
            container
                .RegisterType<
                    ISplitViewControl<IShipmentMainPagePresenter>,
                    SplitViewControl<IShipmentMainPagePresenter>>();

            // Grid builders all share the IGridBuilder interface and are told apart only by their
            // GridBuilderNames key. A second builder registered under an existing key would
            // replace the first one.
            container
                .RegisterType<
                    CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridBuilder,
                    ShipmentListGridBuilder>(
                    GridBuilderNames.ShipmentListGridBuilderName);

            container
                .RegisterType<
                    IExportShipmentMainSummaryView,
                    ShipmentMainSummaryView>();

            container
                .RegisterType<
                    IExportShipmentMainSummaryPresenter,
                    ExportShipmentMainSummaryPresenter>("presenter://shipmentSummaryPage");

            // This presenter name is the same string used as the FilterQueries key in
            // RegisterQueryEditorFields, which pairs the shipment main page with its query editor
            // filter fields.
            container
                .RegisterType<
                    IExportShipmentMainPagePresenter,
                    ShipmentMainPagePresenter>("presenter://shipmentMainPage");

            container
               .RegisterType<IGridPresenter<Shipment>, GridPresenter<Shipment>>();

            container
                .RegisterType<
                    CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridView<Shipment>,
                    GridViewControl<Shipment>>();
            // The shipment list grid works on ShipmentListViewObject rows. These registrations
            // provide its presenter and view, alongside the plain Shipment grid registered just
            // above.
            container
                .RegisterType<IGridPresenter<ShipmentListViewObject>, GridPresenter<ShipmentListViewObject>>();

            container
                .RegisterType<IGridView<ShipmentListViewObject>, GridViewControl<ShipmentListViewObject>>();

            container
                .RegisterType<
                    ILiveListBindingSourceManagerBehaviour<IShipmentListItem, ShipmentListViewObject>,
                    PubSubBindingSourceManagerOnObjectDeletedBehaviour<Shipment, IShipmentListItem, ShipmentListViewObject>>();

           // Toolbar grids of JobHeader rows, together with the linked-jobs grid builder
           // registered next, serve the list of jobs inside the shipment editor.
           container
                .RegisterType<IToolbarGridPresenter<JobHeader>, ToolbarGridPresenter<JobHeader>>();

            container
                .RegisterType<IToolbarGridView<JobHeader>, ToolbarGridView<JobHeader>>();

            container
                .RegisterType<
                     CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridBuilder,
                     ShipmentLinkedJobsGridBuilder>(GridBuilderNames.ShipmentEditorJobListGridBuilderName);

            container
                .RegisterType<
                    IShipmentDetailViewPresenter,
                    ShipmentDetailAirExportViewPresenter>("shipmentDetailPresenter://exportAir");
            container
                .RegisterType<
                    IShipmentDetailViewPresenter,
                    ShipmentDetailOceanExportViewPresenter>("shipmentDetailPresenter://oceanExport");

            container
                .RegisterType<
                    IShipmentDetailView,
                    ShipmentDetailAirExportView>("view://shipmentView/AirExport");
            container
                .RegisterType<
                    IShipmentDetailView,
                    ShipmentDetailOceanExportView>("view://shipmentView/OceanExport");

            container
                .RegisterType<
                    IShipmentDetailViewPresenter,
                    ShipmentDetailRoadExportViewPresenter>("shipmentDetailPresenter://roadExport");
            // The road view name puts the direction first (exportRoad), whereas the air and ocean
            // view names put the mode first.
            container
                .RegisterType<IShipmentDetailView, ShipmentDetaiRoadExportView>("view://shipmentView/exportRoad");

            container
                .RegisterType<IGridBuilder, UnassignedJobsByShipmentListGridBuilder>(GridBuilderNames.ShipmentAddJobsGridBuilderName);

            // The grid presenter and view for CheckableDataRowObject<JobHeader> use the same row
            // type as the MultiSelectLookupContentPresenter<JobHeader> registered next. That
            // presenter is reachable only through the lookupDialog name given to it.
            container
                .RegisterType<IGridPresenter<CheckableDataRowObject<JobHeader>>, GridPresenter<CheckableDataRowObject<JobHeader>>>();

            container
                .RegisterType<IGridView<CheckableDataRowObject<JobHeader>>, GridViewControl<CheckableDataRowObject<JobHeader>>>();

            container
                .RegisterType<ILookupContentPresenter, MultiSelectLookupContentPresenter<JobHeader>>(
                    "lookupDialog://shipmentAddJobLookupPresenter");

            // The consolidation main page follows the same pattern as the shipment page: a split
            // view keyed to the page presenter interface, a named presenter, a list grid builder,
            // and summary view and presenter.
            container
                .RegisterType<
                    ISplitViewControl<IConsolidationMainPagePresenter>,
                    SplitViewControl<IConsolidationMainPagePresenter>>();

            container
                .RegisterType<
                    IConsolidationMainPagePresenter,
                    ConsolidationMainPagePresenter>(
                    "presenter://consolidationMainPage");

            container
                .RegisterType<
                    CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridBuilder,
                    ConsolidationListGridBuilder>(GridBuilderNames.ConsolidationListGridBuilderName);

            // This consolidation summary view is registered only under the /exports name, so
            // resolving the interface without that name does not return it.
            container
                .RegisterType<IConsolidationMainSummaryView, ConsolidationMainSummaryView>(
                    "view://consolidationSummaryView/exports");

            container
                .RegisterType<IConsolidationMainSummaryPresenter, ConsolidationMainSummaryPresenter>(
                    "presenter://consolidationSummaryPage");

            container
                .RegisterType<IGridPresenter<Consolidation>, GridPresenter<Consolidation>>();

            container
                .RegisterType<IGridView<Consolidation>, GridViewControl<Consolidation>>();

            container
                .RegisterType<IGridPresenter<ConsolidationListViewObject>, GridPresenter<ConsolidationListViewObject>>();

            container
                .RegisterType<IGridView<ConsolidationListViewObject>, GridViewControl<ConsolidationListViewObject>>();

            // The consolidation list uses the same live-list behaviour class as the shipment list,
            // with Consolidation and its list item and row types substituted.
            container
               .RegisterType<
                   ILiveListBindingSourceManagerBehaviour<IConsolidationListItem, ConsolidationListViewObject>,
                   PubSubBindingSourceManagerOnObjectDeletedBehaviour<Consolidation, IConsolidationListItem, ConsolidationListViewObject>>();

            container
                .RegisterType<IGridBuilder, LinkToExistingShipmentGridBuilder>(GridBuilderNames.LinkToExistingShipmentListName);

            container
                .RegisterType<IGridView<Shipment>, GridViewControl<Shipment>>();

            container
                .RegisterType<IGridPresenter<Shipment>, GridPresenter<Shipment>>();

            container
                .RegisterType<IConsolidationEditorView, AirExportConsolidationEditorView>("view://consolidationEditorView/airExport");

            container
                .RegisterType<IConsolidationEditorView, OceanExportConsolidationEditorView>("view://consolidationEditorView/oceanExport");

            container
                .RegisterType<IConsolidationEditorView, RoadExportConsolidationEditorView>("view://consolidationEditorView/roadExport");

            container
                .RegisterType<IToolbarGridPresenter<ConsolidationShipmentDataRow>, ToolbarGridPresenter<ConsolidationShipmentDataRow>>();

            container
                .RegisterType<IToolbarGridView<ConsolidationShipmentDataRow>, ToolbarGridView<ConsolidationShipmentDataRow>>();

            // Only air and road get dedicated consolidation editor shipment grid builders here.
            // Each is keyed by its own GridBuilderNames constant.
            container
                .RegisterType<IGridBuilder, ConsolidationAirExportShipmentListGridBuilder>(
                    GridBuilderNames.ConsolidationEditorAirExportListGridBuilderName);

            container
                .RegisterType<IGridBuilder, ConsolidationRoadExportShipmentListGridBuilder>(
                    GridBuilderNames.ConsolidationEditorRoadExportListGridBuilderName);

            // Air and ocean consolidation editors share the ExportConsolidationEditorPresenter
            // class under two different names. Road export has its own presenter class. Because no
            // lifetime manager is given, each resolution produces a separate instance.
            container
                .RegisterType<IConsolidationEditorPresenter, ExportConsolidationEditorPresenter>("consolidationDetailPresenter://exportAir");

            container
                .RegisterType<IConsolidationEditorPresenter, ExportConsolidationEditorPresenter>("consolidationDetailPresenter://oceanExport");

            container
                .RegisterType<IConsolidationEditorPresenter, RoadExportConsolidationEditorPresenter>("consolidationDetailPresenter://roadExport");

            // Unnamed defaults for the entity search host. Its presenter, view and query split
            // view control are resolved by interface alone.
            container.RegisterType<IEntitySearchHostPresenter, EntitySearchHostPresenter>();

            container.RegisterType<IEntitySearchHostView, EntitySearchHostView>();

            container.RegisterType<IQuerySplitViewControl<IEntitySearchHostPresenter>, QuerySplitViewControl<IEntitySearchHostPresenter>>();

            // These types come from the SequoiaEntityGridBuilder namespace, which is not imported,
            // so they are written with full namespaces. They are different types from the
            // DevForce.GridBuilder interfaces with the same short names that are used elsewhere in
            // this method.
            container
                .RegisterType<CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, UnassignedJobGridBuilder>(
                    GridBuilderNames.UnassignedJobsGridBuilderName);

            container
                .RegisterType<
                    CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridView<UnassignedJobViewObject>,
                    CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridViewControl<UnassignedJobViewObject>>();

            // The unassigned-job search presenter is registered under a lookupDialog name, while
            // its view below is an unnamed default resolved by interface.
            container
                .RegisterType<IUnassignedJobSearchPresenter, UnassignedJobSearchPresenter>("lookupDialog://unassignedJobLookupPresenter");

            container
                .RegisterType<IUnassignedJobSearchView, UnassignedJobsSearchView>();

            container
                .RegisterType<
                    CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridPresenter<UnassignedJobViewObject>,
                    CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.StatusBarGridPresenter<UnassignedJobViewObject>>();

            container
                .RegisterType<
                    CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridView<UnassignedJobViewObject>,
                    CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.StatusBarGridView<UnassignedJobViewObject>>();

            // Adding shipments to a consolidation uses separate grid builders for road export and
            // for the other modes. The multi-select lookup over CheckableDataRowObject<Shipment>
            // that follows is named for the consolidation add-shipment dialog.
            container
                .RegisterType<IGridBuilder, UnassignedShipmentListGridBuilder>(GridBuilderNames.ConsolidationAddShipmentGridBuilderName);

            container
                .RegisterType<IGridBuilder, UnassignedShipmentListRoadExportGridBuilder>(GridBuilderNames.ConsolidationAddShipmentRoadExportGridBuilderName);

            container
                .RegisterType<IGridPresenter<CheckableDataRowObject<Shipment>>, GridPresenter<CheckableDataRowObject<Shipment>>>();

            container
                .RegisterType<IGridView<CheckableDataRowObject<Shipment>>, GridViewControl<CheckableDataRowObject<Shipment>>>();

            container
                .RegisterType<ILookupContentPresenter, MultiSelectLookupContentPresenter<Shipment>>("lookupDialog://consolidationAddShipmentLookupPresenter");

            // A further builder, keyed by its own constant, lists air export shipments for adding
            // to a consolidation starting from a job.
            container
                .RegisterType<IGridBuilder, AddAirExportShipmentToConsolidationFromJobGridBuilder>(
                    GridBuilderNames.ConsolidationAddShipmentFromJobGridBuilderName);

            container.RegisterType<IJobTaskPresenter, ShipmentTaskPresenter>("jobTask://shipment");

            container.RegisterType<ICreateShipmentLinkTaskView, CreateShipmentLinkTaskView>();

            container.RegisterType<IJobDetailPresenter, ExportAirJobDetailPresenter>("jobDetailPresenter://exportAir");

            container.RegisterType<IExportAirJobDetailView, ExportAirJobDetailView>();

            container.RegisterType<IJobDetailPresenter, ExportOceanJobDetailPresenter>("jobDetailPresenter://exportOcean");

            container.RegisterType<IExportOceanJobDetailView, ExportOceanJobDetailView>();

            container.RegisterType<IJobDetailPresenter, ExportRoadJobDetailPresenter>("jobDetailPresenter://exportRoad");

            container.RegisterType<IExportRoadJobDetailView, ExportRoadJobDetailView>();

            // Finalising a consolidation uses unnamed editor and presenter mappings. Air, ocean
            // and road job list grid builders are registered below under separate keys.
            container.RegisterType<IFinaliseConsolidationEditor, FinaliseConsolidationEditor>();

            container.RegisterType<IFinaliseConsolidationPresenter, FinaliseConsolidationPresenter>();

            container.RegisterType<IToolbarGridPresenter<ConsolidationJobListDataRow>, ToolbarGridPresenter<ConsolidationJobListDataRow>>();

            container.RegisterType<IToolbarGridView<ConsolidationJobListDataRow>, ToolbarGridView<ConsolidationJobListDataRow>>();

            container
               .RegisterType<IGridBuilder, AirConsolidationJobListGridBuilder>(
                    GridBuilderNames.AirConsolidationJobListGridBuilderName);

            container
              .RegisterType<IGridBuilder, OceanConsolidationJobListGridBuilder>(
                    GridBuilderNames.OceanConsolidationJobListGridBuilderName);

            container
             .RegisterType<IGridBuilder, RoadConsolidationJobListGridBuilder>(
                   GridBuilderNames.RoadConsolidationJobListGridBuilderName);

            // The dep main page reuses the split view, named presenter, list grid builder, summary
            // view and presenter pattern used for shipments and consolidations.
            container
                .RegisterType<
               ISplitViewControl<IDepMainPagePresenter>,
               SplitViewControl<IDepMainPagePresenter>>();

            container
                .RegisterType<
                IDepMainPagePresenter,
                DepMainPagePresenter>(
               "presenter://depMainPage");

            container
                .RegisterType<
                    CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridBuilder,
                    DepListGridBuilder>(GridBuilderNames.DepListGridBuilderName);

            container
               .RegisterType<IDepMainSummaryView, DepMainSummaryView>();

            container
                .RegisterType<IDepMainSummaryPresenter, DepMainSummaryPresenter>();

            container
               .RegisterType<IGridPresenter<DepListViewObject>, GridPresenter<DepListViewObject>>();

            container
                .RegisterType<IGridView<DepListViewObject>, GridViewControl<DepListViewObject>>();

            // The dep goods-in task presenter is followed by its summary, action task and arrival
            // location dialog views, plus the dialog presenter.
            container
                .RegisterType<IJobTaskPresenter, DepTaskPresenter>("jobTask://dep.arriveGoods");

            container
                .RegisterType<IDepGoodsInSummaryView, DepGoodsInSummaryView>();

            container
                .RegisterType<IDepGoodsInActionTaskView, DepGoodsInActionTaskView>();

            container
                .RegisterType<IDepArrivalLocationDialogView, DepArrivalLocationDialogView>();

            container
                .RegisterType<IDepArrivalLocationDialogPresenter, DepArrivalLocationDialogPresenter>();

            container
                 .RegisterType<IJobBuilderProvider, ExportShipmentJobBuilderProvider>(
                     "builder://jobbuilderProvider/export/Shipment");

            container.RegisterType<IAirlineFallbackEnabledPresenter, AirlineFallbackEnabledPresenter>();

            container.RegisterType<IAirlineFallbackEnabledView, AirlineFallbackEnabledView>();

            // The factory receives a dictionary pairing parameter names with the values to pass:
            // the configuration endpoint name and the domain entities provider. The provider is
            // resolved right now, while Initialize runs, and that one object is kept in the
            // dictionary. Unlike the two clients below, this one is given no credential entry.
            container.RegisterType<IExportMessageProcessingServiceClient, ExportMessageProcessingServiceClient>(
                new AutoResolvingConstructorInjectionFactory(
                    new Dictionary<string, object>
                        {
                            { "configurationEndPointName", "endPointExportMessageProcessing" },
                            { "domainEntitiesProvider", container.Resolve<IDomainEntitiesProvider>() }
                        }));

            // The credential service is resolved once. GetCredential is then called separately for
            // each of the two service clients below, both times during registration, so the values
            // captured are the ones returned at initialisation.
            var credentialService = container.Resolve<ICredentialService>();
            // Same pattern as the message processing client, but with an endpoint name and a
            // credential. The endpoint name refers to a client endpoint entry in configuration.
            container.RegisterType<IConsolidationServiceClient, ConsolidationServiceClient>(
                new AutoResolvingConstructorInjectionFactory(
                    new Dictionary<string, object>
                        {
                            { "configurationEndPointName", "endPointConsolidationServiceNetTcp" },
                            { "credential", credentialService.GetCredential() },
                            { "domainEntitiesProvider", container.Resolve<IDomainEntitiesProvider>() }
                        }
                        ));

            // Built exactly like the consolidation client, except for its endpoint name. Each
            // client receives its own GetCredential result and its own resolution of
            // IDomainEntitiesProvider.
            container.RegisterType<IShipmentServiceClient, ShipmentServiceClient>(
                new AutoResolvingConstructorInjectionFactory(
                    new Dictionary<string, object>
                        {
                            { "configurationEndPointName", "endPointShipmentServiceNetTcp" },
                            { "credential", credentialService.GetCredential() },
                            { "domainEntitiesProvider", container.Resolve<IDomainEntitiesProvider>() }
                        }
                        ));

            // The airway bill uses an MVVM view together with a separate WinForms hosting view
            // interface. Presenter and lookup controller are plain unnamed mappings.
            container.RegisterType<IAirwayBillMvvmView, AirWaybillView>();

            container.RegisterType<IAirwayBillWinformsHostingView, AirwayBillWinformsHostingView>();

            container.RegisterType<IAirwayBillPresenter, AirwayBillPresenter>();

            container.RegisterType<IAirwayBillLookupController, AirwayBillLookupController>();

            container
                .RegisterType<IToolbarGridPresenter<ShipmentContainer>, ToolbarGridPresenter<ShipmentContainer>>();

            container.RegisterType<IToolbarGridView<ShipmentContainer>, ToolbarGridView<ShipmentContainer>>();
            container
                .RegisterType<IGridBuilder, ShipmentContainerGridBuilder>(
                    GridBuilderNames.ShipmentContainerGridBuilderName);

            // Shipment creators are keyed by plain names without a URI scheme (ExportAirCreator,
            // ExportRoadCreator, ExportOceanCreator). A lookup must use these exact strings.
            container.RegisterType<IShipmentCreator, ExportAirShipmentCreator>("ExportAirCreator");

            container.RegisterType<IShipmentCreator, ExportRoadShipmentCreator>("ExportRoadCreator");
            container.RegisterType<IShipmentCreator, ExportOceanShipmentCreator>("ExportOceanCreator");

            // The tasks nodes for the shipment editor and the consolidation editor are registered
            // under names equal to their class names.
            container
                .RegisterType<IShipmentEditorNode, ShipmentTasksNode>(
                   "ShipmentTasksNode");

            container
                .RegisterType<IConsolidationEditorNode, ConsolidationTasksNode>(
                   "ConsolidationTasksNode");

            container
                .RegisterType<IConsignmentTaskHostPresenter, ConsignmentTaskHostPresenter>();

            container
                .RegisterType<IConsignmentTaskHostView, ConsignmentTaskHostView>();
        }

        /// <summary>
        /// Builds the menu structure. Every command object comes from m_Controller, so the
        /// constructor must already have resolved it. The three local constants are submenu URIs,
        /// shared between AddSubMenu calls and the menu targets of RegisterCommand.
        /// </summary>
        private void RegisterCommands()
        {
            const string newMenu = "subMenu://newMenu";
            const string shipmentMenu = "subMenu://shipmentMenu";
            const string externalShipmentMenu = "subMenu://external/shipmentMenu";

            //Shipment Menu
            this.ToolbarAndMenuService.AddSubMenu(
                shipmentMenu, Resources.ShipmentMenuCaption, 0f,
                Resources.JobMenuCategory, newMenu, "bar://toolbar");
            // The three create-shipment commands share one grouping string and go into both the
            // shipment submenu and the external shipment submenu. Their positions 100, 200 and 400
            // set their order relative to one another: air, then ocean, then road.
            this.CommandService.RegisterCommand(
               "action://export/exportModule/createExportAirShipment",
               Resources.ShipmentMenuAirExportOptionCaption,
               null,
               "CCS-UK Agent",
               100f,
               Resources.ShipmentMenuAirExportOptionFriendlyDescription,
               this.m_Controller.CreateAirExportShipmentCommand,
               shipmentMenu,
               externalShipmentMenu);

            this.CommandService.RegisterCommand(
               "action://export/exportModule/createExportOceanShipment",
               Resources.ShipmentMenuOceanExportOptionCaption,
               null,
               "CCS-UK Agent",
               200f,
               Resources.ShipmentMenuOceanExportOptionFriendlyDescription,
               this.m_Controller.CreateOceanExportShipmentCommand,
               shipmentMenu,
               externalShipmentMenu);

            this.CommandService.RegisterCommand(
              "action://export/exportModule/createExportRoadShipment",
              Resources.ShipmentMenuRoadExportOptionCaption,
              null,
              "CCS-UK Agent",
              400f,
              Resources.ShipmentMenuRoadExportOptionFriendlyDescription,
              this.m_Controller.CreateRoadExportShipmentCommand,
              shipmentMenu,
              externalShipmentMenu);

            // The new-consolidation command is attached directly to the new menu and to the
            // toolbar at position 0, not to the shipment submenu. Its grouping string is the job
            // menu category resource.
            this.CommandService.RegisterCommand(
               "action://export/exportModule/showCreateConsolidationDialog",
               Resources.ConsolidationMenuCaption,
               null,
               Resources.JobMenuCategory,
               0f,
               Resources.ConsolidationMenuFriendlyDescription,
               this.m_Controller.NewConsolidationCommand,
               newMenu,
               "bar://toolbar");

            // The external shipment submenu is attached at position 150 to three context menus:
            // the job list, the shipment list and the road import job list. The create-shipment
            // commands registered into it above therefore appear there as well.
            this.ToolbarAndMenuService.AddSubMenu(
              externalShipmentMenu, Resources.ExportModuleExternalShipmentMenuCaption, 150f,
              Resources.JobMenuCategory, "contextMenu://jobListContextMenu", "contextMenu://shipmentListContextMenu", "contextMenu://roadImportJobListContextMenu");

            // Adds a fallback submenu to the main menu at position 15. The single command
            // registered next, at position 20, is placed inside it.
            this.ToolbarAndMenuService.AddSubMenu(
                "subMenu://mainAirLineFallbackMenu", Resources.AirlineFallbackMenuCaption, 15f,
                "Main Menu", "bar://mainMenu");

            this.CommandService.RegisterCommand(
             "action://ccsuk/fallback/staus",
             Resources.AirExportFallbackCaption,
             null,
             "Fallback Menu",
             20f,
             Resources.AirExportFallbackDescription,
             this.m_Controller.SetAirExportFallbackStatusCommand,
             "subMenu://mainAirLineFallbackMenu");
        }

        /// <summary>
        /// Adds module panels to the shared navigation region. Every user gets the export panel.
        /// The dep panel, and a dep startable-module entry, are added only for users holding the
        /// required role. Both panels are bound to the same ActivateMainListPageCommand from the
        /// controller.
        /// </summary>
        private void ConfigureNavigation()
        {
            // The test passes when at least one of the current user's roles has the role type key
            // "DP". With no roles at all, Any returns false and only the export panel is added.
            if (
                Container.Resolve<IUserInfoService>().Roles.Any(
                    x => x.RoleTypeDefinition.RoleTypeKey == "DP"))
            {
                // Each panel follows the same order of steps. Initialise sets the caption, the
                // module URI, the popup menu URI and the activation command. The view is then
                // added to the navigation region under the module URI, and after that RefreshNodes
                // is called.
                var depModuleNavigationBarPresenter = this.Container.Resolve<ITreeNavigationPanelPresenter>();

                depModuleNavigationBarPresenter.Intialise(
                    Resources.DepNavigationBarModuleName,
                    "module://dep",
                    "popupMenu://depNavigationMenu",
                    m_Controller.ActivateMainListPageCommand);

                this.RegionManager.Regions["region://navigationOptions"].Add(
                    depModuleNavigationBarPresenter.View,
                    "module://dep");

                depModuleNavigationBarPresenter.RefreshNodes();

                // Registered only inside this role check. The export startable-module entry is
                // registered in Initialize for every user.
                this.Container
                    .Resolve<IStartableModuleService>()
                    .Register(new StartableModuleInfo(Resources.DepNavigationBarModuleName, Resources.DepNavigationBarModuleName));
            }

            // Resolved again for the export panel. When the dep panel exists, it was added to the
            // region before this one.
            var moduleNavigationBarPresenter = this.Container.Resolve<ITreeNavigationPanelPresenter>();

            moduleNavigationBarPresenter.Intialise(
                Resources.ExportNavigationBarModuleName,
                "module://export",
                "popupMenu://exportsNavigationMenu",
                m_Controller.ActivateMainListPageCommand);

            // The module URI is passed as the view's name in the region, so the dep and export
            // views are held there under different names.
            this.RegionManager.Regions["region://navigationOptions"].Add(
                moduleNavigationBarPresenter.View,
                "module://export");

            moduleNavigationBarPresenter.RefreshNodes();
        }

        /// <summary>
        /// Each registration names a list and supplies the query that loads it, the property to
        /// sort by and an ascending direction. Category lists sort on Description_, while the
        /// transport mode list sorts on Code.
        /// </summary>
        private void RegisterListConverters()
        {
            ListConverterService.Register("listConverterService://shipmentCategories", ShipmentCategoryQueries.GetAllConsignmentCategories(), EntityPropertyDescriptors.ShipmentCategory.Description_, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://shipmentCategoriesOceanExport", ShipmentCategoryQueries.GetOceanExportShipmentCategories(), EntityPropertyDescriptors.ShipmentCategory.Description_, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://consolidationCategories/airExport", ConsolidationCategoryQueries.GetAirExportConsolidationCategories(), EntityPropertyDescriptors.ConsolidationCategory.Description_, ListSortDirection.Ascending);
            // Transport modes for consolidation finalisation are loaded by the query for all
            // transport modes and ordered by their code.
            this.ListConverterService.Register(
               "listConverterService://finalisationTransportModes",
               TransportModeQueries.GetAllTransportModesQuery(),
               EntityPropertyDescriptors.TransportMode.Code,
               ListSortDirection.Ascending);
            // The ocean and road export categories get their own named lists, alongside the air
            // export consolidation categories and the general, ocean and road shipment category
            // lists.
            ListConverterService.Register("listConverterService://consolidationCategories/oceanExport", ConsolidationCategoryQueries.GetOceanExportConsolidationCategories(), EntityPropertyDescriptors.ConsolidationCategory.Description_, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://shipmentCategoriesRoadExport", ShipmentCategoryQueries.GetRoadExportShipmentCategories(), EntityPropertyDescriptors.ShipmentCategory.Description_, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://consolidationCategories/roadExport", ConsolidationCategoryQueries.GetRoadExportConsolidationCategories(), EntityPropertyDescriptors.ConsolidationCategory.Description_, ListSortDirection.Ascending);
        }

        private void RegisterSearchProviders()
        {
        }

        /// <summary>
        /// Builds filter field sets for the shipment and consolidation list query editors. Each is
        /// stored in FilterQueries under the same string as the matching main page presenter
        /// registration in RegisterViewsAndServices.
        /// </summary>
        private void RegisterQueryEditorFields()
        {
            // Each field set receives the edit control repository, the persistence controller
            // service, the lookup dialog service and a view-object type. The shipment set uses
            // ListShipmentViewObject and the consolidation set uses ListConsolidationViewObject.
            var listShipmentQueryEditorFilterFields = new ShipmentListQueryEditorFilterFields(
                this.QueryEditorFieldRepository.EditControlRepository,
                this.PersistenceControllerService,
                this.LookupDialogService,
                typeof(ListShipmentViewObject));
            this.QueryEditorFieldRepository.FilterQueries.Add("presenter://shipmentMainPage", listShipmentQueryEditorFilterFields);

            var consolidationListQueryEditorFilterFields = new ConsolidationListQueryEditorFilterFields(
                this.QueryEditorFieldRepository.EditControlRepository,
                this.PersistenceControllerService,
                this.LookupDialogService,
                typeof(ListConsolidationViewObject));
            // Added after the shipment entry under a different key, so the two field sets are
            // stored as separate FilterQueries entries.
            this.QueryEditorFieldRepository.FilterQueries.Add("presenter://consolidationMainPage", consolidationListQueryEditorFilterFields);
        }

        #endregion

    }
}
