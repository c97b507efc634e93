/*
 * Plugs the TorroVik client features into the composite application: when the module loader calls
 * Initialize, the module fills the Unity container with presenters, views, grid builders, service
 * facades and a service client. It then resolves its singleton controller and uses that
 * controller's commands to build the navigation panel, menus, toolbar and context menus. It also
 * registers URI-keyed event types, query editor filter fields, a list converter, filter context
 * providers and a search provider with shared services injected through the constructor. The
 * container registrations must come first, because the controller and every later step resolve
 * types from them. The controller must exist before navigation and commands bind to its command
 * properties.
 */
namespace CYRETIX.Sequoia.Client.TorroVik
{
    using System.ComponentModel;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
    using CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage;
    using CYRETIX.Sequoia.Client.TorroVik.CcsukInventoryFindPage;
    using CYRETIX.Sequoia.Client.TorroVik.GridBuilders;
    using CYRETIX.Sequoia.Client.TorroVik.InterAirportRemoval;
    using CYRETIX.Sequoia.Client.TorroVik.Controllers;
    using CYRETIX.Sequoia.Client.TorroVik.QueryEditor;
    using CYRETIX.Sequoia.Client.TorroVik.QueryInventory;
    using CYRETIX.Sequoia.Client.TorroVik.SearchProviders;
    using CYRETIX.Sequoia.Client.TorroVik.ServiceFacades;
    using CYRETIX.Sequoia.Client.TorroVik.Services;
    using CYRETIX.Sequoia.Client.TorroVik.ShipmentEditor;
    using CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage;
    using CYRETIX.Sequoia.Client.TorroVik.RequestToRenominate;
    using CYRETIX.Sequoia.Client.TorroVik.ShipmentCreator;
    using CYRETIX.Sequoia.Client.TorroVik.TextMessageEditor;
    using CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval;
    using CYRETIX.Sequoia.Client.TorroVik.ConsignmentViewer;
    using CYRETIX.Sequoia.Client.TorroVik.C1ReportList;
    using CYRETIX.Sequoia.Client.TorroVik.Prearrival;
    using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
    using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
    using CYRETIX.Sequoia.Client.TorroVik.QueryInventoryReport;

    /// <summary>
    /// Composite Application Library module whose work all happens in Initialize; shared services
    /// arrive through constructor injection and are kept in protected properties a subclass can
    /// read, while the container and controller stay private.
    /// </summary>
    public class TorroVikModule : IModule
    {
        /// <summary>
        /// Container this module both fills with registrations and resolves from; because the same
        /// instance is used throughout, registrations made in RegisterViewsAndServices are visible
        /// to every later Initialize step.
        /// </summary>
        private readonly IUnityContainer m_Container;

        #region Private Fields
        /// <summary>
        /// Singleton controller resolved in CreateController; it is null until then, so any step
        /// that reads its commands, such as ConfigureNavigation and RegisterCommands, must run
        /// after CreateController.
        /// </summary>
        private TorroVikModuleController m_Controller;
        #endregion

        #region Service Dependincies
        /// <summary>
        /// Each service property is assigned once, in the constructor, and read by the Initialize
        /// steps.
        /// </summary>
        protected ICueCommandService CueCommandService { get; private set; }
        protected IToolbarAndMenuService MenuService { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IResourceService ResourceService { get; private set; }
        protected IQueryEditorFieldRepository QueryEditorFieldRepository { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        /// <summary>
        /// Unlike the other service properties, this setter is protected rather than private, so a
        /// derived module can assign it; RegisterSearchProviders uses whatever value it holds when
        /// that step runs.
        /// </summary>
        protected IReferenceSearchService ReferenceSearchService { get; set; }
        protected IListConverterService ListConverterService { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Called by Unity, which supplies every argument from its registrations; the values are
        /// stored without checks, and the command service arrives as actionService but is kept as
        /// CueCommandService.
        /// </summary>
        public TorroVikModule(IUnityContainer container, IRegionManager regionManager, ICueCommandService actionService, IToolbarAndMenuService menuService, IResourceService resourceService, IQueryEditorFieldRepository queryEditorFieldRepository, IPersistenceControllerService persistenceControllerService, ILookupDialogService lookupDialogService, IEventPublicationService eventPublicationService, IReferenceSearchService referenceSearchService, IListConverterService listConverterService)
        {
            this.m_Container = container;
            this.CueCommandService = actionService;
            this.MenuService = menuService;
            this.RegionManager = regionManager;
            this.ResourceService = resourceService;
            this.LookupDialogService = lookupDialogService;
            this.EventPublicationService = eventPublicationService;
            this.ReferenceSearchService = referenceSearchService;
            this.QueryEditorFieldRepository = queryEditorFieldRepository;
            this.PersistenceControllerService = persistenceControllerService;
            this.ListConverterService = listConverterService;
        }
        #endregion

        #region Initialisation
        /// <summary>
        /// Initializes this module.
        /// </summary>
        public void Initialize()
        {
            // Order matters here: RegisterViewsAndServices registers TorroVikModuleController as a
            // container singleton, CreateController then resolves it, and ConfigureNavigation and
            // RegisterCommands both read command properties from that instance, so moving either
            // of them ahead of CreateController would dereference a null controller.
            this.RegisterViewsAndServices();
            this.CreateController();
            this.ConfigureNavigation();
            this.ResourceService.RegisterResourceManager(Properties.Resources.ResourceManager);
            this.RegisterCommands();
            // The filter-field keys used here are the same strings as the named agent-inventory
            // presenter registrations, so a rename must change both places.
            this.RegisterQueryEditorFields();
            this.RegisterGlobalEvents();
            this.RegisterSearchProviders();
            this.RegisterListConverters();

            // Announces the module to the startable-module service, passing the module's resource
            // name for both StartableModuleInfo arguments; that service is resolved from the
            // container here rather than injected.
            this.m_Container.Resolve<IStartableModuleService>().Register(new StartableModuleInfo(Properties.Resources.TorroVikModuleName, Properties.Resources.TorroVikModuleName));

            // Runs last, once the container holds every registration this module makes.
            RegisterFilterContextProviders();
        }

        /// <summary>
        /// Registers one list source with the shared list converter service.
        /// </summary>
        private void RegisterListConverters()
        {
            // Binds the list-converter key to the road-import shipment categories from
            // ShipmentCategoryQueries, with Description_ as the sort property in ascending order;
            // the query helper is called once, here during Initialize, not each time the key is
            // used.
            ListConverterService.Register("listConverterService://shipmentCategoriesRoadImport", ShipmentCategoryQueries.GetRoadImportShipmentCategories(), BusinessObjectModel.EntityPropertyDescriptors.ShipmentCategory.Description_, ListSortDirection.Ascending);
        }


        /// <summary>
        /// Hands two context filter providers, one for text messages and one for agent inventory,
        /// to the shared filter provider service.
        /// </summary>
        private void RegisterFilterContextProviders()
        {
            // Both providers are concrete classes that Unity can build with their constructor
            // dependencies without a prior registration; IContextFilterProvider is resolved
            // separately for each Register call, so whether both go to one provider instance
            // depends on how that interface is registered.
            this.m_Container.Resolve<IContextFilterProvider>().Register(this.m_Container.Resolve<TextMessageFilterContextProvider>());
            this.m_Container.Resolve<IContextFilterProvider>().Register(this.m_Container.Resolve<TorroVikMainPage.AgentInventoryFilterContextProvider>());
        }

        /// <summary>
        /// Publishes five event types so other modules can raise or handle them by URI.
        /// </summary>
        private void RegisterGlobalEvents()
        {
            // Each call ties an event class to its payload type and a URI name: the two removal
            // events and the open event carry an AgentInventory, while the open-by-id and
            // open-removal events carry only an IEntityIdentifier. Publishers and subscribers must
            // use these exact strings, spelling included.
            this.EventPublicationService.RegisterEvent<TorroVik.Events.AgentInventoryInterAirportRemovalEvent, AgentInventory>("event://ccsuk/InterAirportRemoval");
            this.EventPublicationService.RegisterEvent<TorroVik.Events.AgentInventoryTranshipRecordEvent, AgentInventory>("event://ccsuk/TranshipmentRemoval");
            this.EventPublicationService.RegisterEvent<Infrastructure.Events.OpenAgentInventoryEvent, AgentInventory>("event://openAgentInventory");
            this.EventPublicationService.RegisterEvent<Infrastructure.Events.OpenAgentInventoryByIdEvent, Common.Domain.Events.IEntityIdentifier>("event://agentInventory/openAgentInventoryById");
            this.EventPublicationService.RegisterEvent<TorroVik.Events.OpenRemovalEvent, Common.Domain.Events.IEntityIdentifier>("event://declaraion/openRemovalDeclaration");
        }

        /// <summary>
        /// Adds query editor filter definitions for three main pages, keyed by presenter URI.
        /// </summary>
        private void RegisterQueryEditorFields()
        {
            // One filter-field instance, built for ListAgentInventoryViewObject rows, is shared by
            // both agent-inventory page keys below, so any state it keeps is common to both pages;
            // the text message page gets its own instance typed to ListTextMessageView.
            AgentInventoryQueryEditorFilterFields agentInventoryQueryEditorFields = new AgentInventoryQueryEditorFilterFields(QueryEditorFieldRepository.EditControlRepository, this.PersistenceControllerService, this.LookupDialogService, typeof(ListAgentInventoryViewObject));
            QueryEditorFieldRepository.FilterQueries.Add("presenter://agentMainPage", agentInventoryQueryEditorFields);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://agentPreArrivalMainPage", agentInventoryQueryEditorFields);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://textMessageMainPage", new TextMessageQueryEditorFilterFields(QueryEditorFieldRepository.EditControlRepository, this.PersistenceControllerService, this.LookupDialogService, typeof(ListTextMessageView)));
        }

        /// <summary>
        /// Must run after RegisterViewsAndServices and before any step that reads m_Controller.
        /// </summary>
        private void CreateController()
        {
            // Because the controller was registered with ContainerControlledLifetimeManager, this
            // resolve creates the single instance, and any later resolve of
            // TorroVikModuleController from this container returns the same object.
            this.m_Controller = this.m_Container.Resolve<TorroVikModuleController>();
        }

        /// <summary>
        /// Builds the module's entry in the navigation panel.
        /// </summary>
        private void ConfigureNavigation()
        {
            // The navigation presenter is initialised with the module caption, the module URI, the
            // popup menu URI and the controller's ActivateCcsukListPageCommand, which is why
            // CreateController must already have run.
            var presenter = this.m_Container.Resolve<Client.Interface.Navigation.ITreeNavigationPanelPresenter>();
            presenter.Intialise(Properties.Resources.TorroVikModuleName, "module://torroVik", "popupMenu://torroVikNavigationMenu", this.m_Controller.ActivateCcsukListPageCommand);
            // The presenter's view goes into the navigation options region under the same module
            // URI passed to Intialise; the region must already exist in the region manager when
            // Initialize runs.
            this.RegionManager.Regions["region://navigationOptions"].Add(presenter.View, "module://torroVik");
            presenter.RefreshNodes();
        }
        #endregion

        /// <summary>
        /// Register all necessary views and services with the container.
        /// </summary>
        protected virtual void RegisterViewsAndServices()
        {

            // Two names map to the same presenter type so the agent main page and the pre-arrival
            // main page can each be resolved by name; with Unity's default transient lifetime each
            // resolve yields a new presenter.
            m_Container.RegisterType<IAgentInventoryMainPagePresenter, AgentInventoryMainPagePresenter>("presenter://agentMainPage");
            m_Container.RegisterType<IAgentInventoryMainPagePresenter, AgentInventoryMainPagePresenter>("presenter://agentPreArrivalMainPage");
            // Grid builders are all registered against the one IGridBuilder interface and told
            // apart only by the names in Constants.GridBuilderNames, so each must be resolved by
            // its name; none of them serves a resolve without a name.
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, ListAgentInventoryGridBuilder>(Constants.GridBuilderNames.AgentInventoryListGridBuilderName);
            m_Container.RegisterType<Controls.WinForms.ISplitViewControl<IAgentInventoryMainPagePresenter>, Controls.WinForms.SplitViewControl<IAgentInventoryMainPagePresenter>>();
            m_Container.RegisterType<IAgentSummaryPresenter, AgentSummaryPresenter>();
            m_Container.RegisterType<IAgentSummaryView, AgentSummaryView>();


            // Generic grid presenter and view pairs are registered once per row type; the same
            // pattern repeats below for text message list items, removal reports, shipments and
            // consolidations.
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridPresenter<AgentInventory>, Infrastructure.DevForce.GridBuilder.GridPresenter<AgentInventory>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<AgentInventory>, Infrastructure.DevForce.GridBuilder.GridViewControl<AgentInventory>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridPresenter<AgentInventoryListViewObject>, Infrastructure.DevForce.GridBuilder.GridPresenter<AgentInventoryListViewObject>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<AgentInventoryListViewObject>, Infrastructure.DevForce.GridBuilder.GridViewControl<AgentInventoryListViewObject>>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.TorroVik.Controllers.IDeleteAgentInventoryController, CYRETIX.Sequoia.Client.TorroVik.Controllers.DeleteAgentInventoryController>();
            // Live-list behaviour for agent inventory: the closed generic ties the AgentInventory
            // entity type to its list item interface and view object, and the same three-part
            // pattern is repeated for text messages, shipments and consolidations.
            m_Container.RegisterType<Infrastructure.Services.ILiveListBindingSourceManagerBehaviour<Data.Contracts.Domain.ListItems.IAgentInventoryListItem, AgentInventoryListViewObject>, Infrastructure.BindingSourceManagers.PubSubBindingSourceManagerOnObjectDeletedBehaviour<AgentInventory, Data.Contracts.Domain.ListItems.IAgentInventoryListItem, AgentInventoryListViewObject>>();
            
            m_Container.RegisterType<CYRETIX.Sequoia.Client.TorroVik.QueryInventory.IQueryPresenter, QueryPresenter>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.TorroVik.QueryInventory.IQueryView, QueryView>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.TorroVik.QueryInventory.IResultPresenter, ResultPresenter>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.TorroVik.QueryInventory.IResultView, ResultView>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.TorroVik.QueryInventory.IQueryController, QueryController>();
            // Unlike the query presenters, views and controller above, which get a new instance
            // per resolve, QueryInventoryService is a container singleton, so all of them share
            // one instance.
            m_Container.RegisterType<CYRETIX.Sequoia.Client.TorroVik.Services.IQueryInventoryService, Services.QueryInventoryService>(new ContainerControlledLifetimeManager());

            m_Container.RegisterType<ITextMessagePagePresenter, TextMessagePagePresenter>("view://ccsukTextMessageListPage/");
            m_Container.RegisterType<Controls.WinForms.ISplitViewControl<ITextMessagePagePresenter>, Controls.WinForms.SplitViewControl<ITextMessagePagePresenter>>();
            m_Container.RegisterType<ITextMessageSummaryPresenter, TextMessageSummaryPresenter>();
            m_Container.RegisterType<ITextMessageSummaryView, TextMessageSummaryView>();

            m_Container.RegisterType<IDeleteMessageController, DeleteMessageController>();
            m_Container.RegisterType<Infrastructure.Services.ILiveListBindingSourceManagerBehaviour<Data.Contracts.Domain.ListItems.ITextMessageListItem, TextMessageListViewObject>, Infrastructure.BindingSourceManagers.PubSubBindingSourceManagerOnObjectDeletedBehaviour<TextMessage, Data.Contracts.Domain.ListItems.ITextMessageListItem, TextMessageListViewObject>>();

            m_Container.RegisterType<ITextMessageEditorPresenter, TextMessageEditorPresenter>();
            m_Container.RegisterType<ITextMessageEditorView, TextMessageEditorView>();

            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridPresenter<Data.Contracts.Domain.ListItems.ITextMessageListItem>, Infrastructure.DevForce.GridBuilder.GridPresenter<Data.Contracts.Domain.ListItems.ITextMessageListItem>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<Data.Contracts.Domain.ListItems.ITextMessageListItem>, Infrastructure.DevForce.GridBuilder.GridViewControl<Data.Contracts.Domain.ListItems.ITextMessageListItem>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, TextMessageGridBuilder>(Constants.GridBuilderNames.TextMessageGridBuilderName);

            m_Container.RegisterType<TranshipmentRemoval.ITranshipmentRemovalView, TranshipmentRemoval.TranshipmentRemovalView>();
            m_Container.RegisterType<TranshipmentRemoval.ITranshipmentRemovalPresenter, TranshipmentRemoval.TranshipmentRemovalPresenter>();
            // Registered as a named ILookupContentPresenter, so a lookup dialog asks for it by
            // this lookupDialog URI; its view interface is registered without a name on the next
            // line.
            m_Container.RegisterType<Client.Interface.Services.ILookupContentPresenter, TranshipmentRemoval.LookupPortOfShipmentContentPresenter>("lookupDialog://entityLookupPortOfShipment");
            m_Container.RegisterType<TranshipmentRemoval.ILookupPortOfShipmentContentView, TranshipmentRemoval.LookupPortOfShipmentContentView>();

            m_Container.RegisterType<IInterAirportRemovalPresenter, InterAirportRemovalPresenter>();
            m_Container.RegisterType<IInterAirportRemovalView, InterAirportRemovalView>();

            m_Container.RegisterType<IC1ReportPresenter, C1ReportPresenter>();
            m_Container.RegisterType<IC1ReportView, C1ReportView>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridPresenter<RemovalReport>, Infrastructure.DevForce.GridBuilder.GridPresenter<RemovalReport>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<RemovalReport>, Infrastructure.DevForce.GridBuilder.GridViewControl<RemovalReport>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, RemovalReportGridBuilder>(Constants.GridBuilderNames.RemovalReportGridBuilderName);

            m_Container.RegisterType<IAgentPrearrivalPresenter, AgentPrearrivalPresenter>();
            m_Container.RegisterType<IAgentPrearrivalView, AgentPrearrivalView>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, GridBuilders.AgentInventoryPrearrivalGridBuilder>(Constants.GridBuilderNames.PrearrivalGridBuilderName);
            m_Container.RegisterType<IRemovalController, RemovalController>();


            m_Container.RegisterType<IConsignmentViewerView, ConsignmentViewerView>();
            m_Container.RegisterType<IConsignmentViewerPresenter, ConsignmentViewerPresenter>();


            // Registers the controller against its own concrete type; Unity could build it without
            // this line, so its effect is to make the controller a container singleton before
            // CreateController resolves it.
            this.m_Container.RegisterType<TorroVikModuleController, TorroVikModuleController>(new ContainerControlledLifetimeManager());

            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, GridBuilders.LookupAgentGridBuilder>(Constants.GridBuilderNames.LookupAgentGridBuilderName);

            m_Container.RegisterType<IRequestToRenominatePresenter, RequestToRenominatePresenter>();
            m_Container.RegisterType<IRequestToRenominateView, RequestToRenominateView>();

            // Ocean and road import shipment details each pair a named presenter with a named
            // view, and the names follow different patterns (oceanImport and OceanImport,
            // roadImport and importRoad), so each string must be matched exactly where it is
            // resolved.
            m_Container.RegisterType<Infrastructure.DevForce.ShipmentEditor.IShipmentDetailViewPresenter, ShipmentDetailOceanImportViewPresenter>("shipmentDetailPresenter://oceanImport");
            m_Container.RegisterType<Infrastructure.DevForce.ShipmentEditor.IShipmentDetailView, ShipmentDetailOceanImportView>("view://shipmentView/OceanImport");
            m_Container.RegisterType<Infrastructure.DevForce.ShipmentEditor.IShipmentDetailViewPresenter, ShipmentDetailRoadImportViewPresenter>("shipmentDetailPresenter://roadImport");
            m_Container.RegisterType<Infrastructure.DevForce.ShipmentEditor.IShipmentDetailView, ShipmentDetailRoadImportView>("view://shipmentView/importRoad");

            // Job builder providers are chosen by name, one for agent inventory records and one
            // for import shipments.
            m_Container.RegisterType<Infrastructure.DevForce.Job.IJobBuilderProvider, JobBuilderProvider.DormelioInventoryJobBuilderProvider>("builder://jobbuilderProvider/AgentInventory");
            m_Container.RegisterType<Infrastructure.DevForce.Job.IJobBuilderProvider, JobBuilderProvider.ImportShipmentJobBuilderProvider>("builder://jobbuilderProvider/import/Shipment");

            m_Container.RegisterType<IQueryConsignmentReportPresenter, QueryConsignmentReportPresenter>();

            //FindCcsuk inventory page
            m_Container.RegisterType<Controls.WinForms.IQueryHostSplitViewControl<IFindAgentInventoryPresenter>, Controls.WinForms.QueryHostSplitViewControl<IFindAgentInventoryPresenter>>();
            this.m_Container.RegisterType<IFindAgentInventoryPresenter, FindAgentInventoryPresenter>("presenter://agentInventorySearchMainPage");
            this.m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, CYRETIX.Sequoia.Client.TorroVik.GridBuilders.AgentInventorySearchGridBuilder>(CYRETIX.Sequoia.Client.TorroVik.Constants.GridBuilderNames.AgentInventorySearchResultsGridBuilderName);
            this.m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridPresenter<AgentInventoryListViewObject>, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.StatusBarGridPresenter<AgentInventoryListViewObject>>();
            this.m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridView<AgentInventoryListViewObject>, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.StatusBarGridView<AgentInventoryListViewObject>>();

            // Facade for agent inventory service calls, registered without a name and transient
            // like most registrations here.
            m_Container.RegisterType<IAgentInventoryServiceFacade, AgentInventoryServiceFacade>();

            // ICredentialService must already be registered in the container, because it is
            // resolved here during registration rather than injected.
            var credentialService = m_Container.Resolve<Interface.Services.ICredentialService>();

            var endPointUri = "endPointAgentInventoryServiceNetTcp";

            // InjectionConstructor makes Unity call the client constructor that takes the endpoint
            // configuration name and a credential; GetCredential is called once, here, and that
            // same credential object is passed to every client the container builds later.
            m_Container.RegisterType<Server.Client.AgentInventoryService.IAgentInventoryServiceClient, Server.Client.AgentInventoryService.AgentInventoryServiceClient>(new InjectionConstructor(endPointUri, credentialService.GetCredential()));

            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IToolbarGridPresenter<ShipmentContainer>, Infrastructure.DevForce.GridBuilder.ToolbarGridPresenter<ShipmentContainer>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IToolbarGridView<ShipmentContainer>, Infrastructure.DevForce.GridBuilder.ToolbarGridView<ShipmentContainer>>();
            // Shipment container grid uses a builder class from the shared infrastructure
            // namespace, selected by a TorroVik constant name.
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, Infrastructure.DevForce.GridBuilder.ShipmentContainerGridBuilder>(CYRETIX.Sequoia.Client.TorroVik.Constants.GridBuilderNames.ShipmentContainerGridBuilderName);

            // ShipmentCreator
            m_Container.RegisterType<Interface.ShipmentCreatorFactory.IShipmentCreator, ShipmentCreator.ImportOceanShipmentCreator>("ImportOceanCreator");
            // Both creators share IShipmentCreator and differ only by name, so whatever resolves
            // them must pass ImportOceanCreator or ImportRoadCreator exactly.
            m_Container.RegisterType<Interface.ShipmentCreatorFactory.IShipmentCreator, ShipmentCreator.ImportRoadShipmentCreator>("ImportRoadCreator");

            // ConsolidationEditor
            m_Container.RegisterType<IConsolidationEditorView, ConsolidationEditor.RoadImportConsolidationEditorView>("view://consolidationView/importRoad");
            // Only the road import variant of the consolidation editor is registered here; its
            // view and presenter use separate names.
            m_Container.RegisterType<IConsolidationEditorPresenter, ConsolidationEditor.ImportConsolidationEditorPresenter>("consolidationDetailPresenter://roadImport");

            m_Container.RegisterType<Client.Infrastructure.DevForce.GridBuilder.IToolbarGridPresenter<ConsolidationShipmentDataRow>, Client.Infrastructure.DevForce.GridBuilder.ToolbarGridPresenter<ConsolidationShipmentDataRow>>();
            m_Container.RegisterType<Client.Infrastructure.DevForce.GridBuilder.IToolbarGridView<ConsolidationShipmentDataRow>, Client.Infrastructure.DevForce.GridBuilder.ToolbarGridView<ConsolidationShipmentDataRow>>();
            // Toolbar grid pieces and the named list builder for shipments shown inside the road
            // import consolidation editor.
            m_Container.RegisterType<Client.Infrastructure.DevForce.GridBuilder.IGridBuilder, GridBuilders.ConsolidationRoadImportShipmentListGridBuilder>(Constants.GridBuilderNames.ConsolidationEditorRoadImportListGridBuilderName);

            // ImportShipmentMainPagePresenter
            m_Container.RegisterType<Controls.WinForms.ISplitViewControl<Interface.ShipmentMainPage.IShipmentMainPagePresenter>, Controls.WinForms.SplitViewControl<Interface.ShipmentMainPage.IShipmentMainPagePresenter>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, GridBuilders.RoadImportShipmentListGridBuilder>(Constants.GridBuilderNames.RoadImportShipmentListGridBuilderName);
            m_Container.RegisterType<ShipmentMainPage.IImportShipmentMainSummaryView, ShipmentMainPage.RoadImportShipmentSummaryView>("presenter://roadImportShipmentMainSummaryView");
            m_Container.RegisterType<Interface.ShipmentMainPage.IShipmentMainSummaryPresenter, ShipmentMainPage.RoadImportShipmentMainSummaryPresenter>("presenter://roadImportShipmentMainSummary");
            // Road and ocean main page presenters share IImportShipmentMainPagePresenter and are
            // distinguished only by these names.
            m_Container.RegisterType<ShipmentMainPage.IImportShipmentMainPagePresenter, ShipmentMainPage.RoadImportShipmentMainPagePresenter>("presenter://roadImportShipmentMainPage");

            // Ocean import
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, GridBuilders.OceanImportShipmentListGridBuilder>(Constants.GridBuilderNames.OceanImportShipmentListGridBuilderName);
            m_Container.RegisterType<ShipmentMainPage.IImportShipmentMainPagePresenter, ShipmentMainPage.OceanImportShipmentMainPagePresenter>("presenter://shipmentImportOceanMainPage");
            m_Container.RegisterType<ShipmentMainPage.IImportShipmentMainSummaryView, ShipmentMainPage.OceanImportShipmentMainSummaryView>("presenter://oceanImportShipmentMainSummaryView");
            m_Container.RegisterType<Interface.ShipmentMainPage.IShipmentMainSummaryPresenter, ShipmentMainPage.OceanImportShipmentMainSummaryPresenter>("presenter://ImportShipmentMainSummary");

            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridPresenter<Shipment>, Infrastructure.DevForce.GridBuilder.GridPresenter<Shipment>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<Shipment>, Infrastructure.DevForce.GridBuilder.GridViewControl<Shipment>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridPresenter<Core.ShipmentMainPage.ShipmentListViewObject>, Infrastructure.DevForce.GridBuilder.GridPresenter<Core.ShipmentMainPage.ShipmentListViewObject>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<Core.ShipmentMainPage.ShipmentListViewObject>, Infrastructure.DevForce.GridBuilder.GridViewControl<Core.ShipmentMainPage.ShipmentListViewObject>>();
            m_Container.RegisterType<Client.Infrastructure.Services.ILiveListBindingSourceManagerBehaviour<Client.Data.Contracts.Domain.ListItems.IShipmentListItem, Core.ShipmentMainPage.ShipmentListViewObject>, Client.Infrastructure.BindingSourceManagers.PubSubBindingSourceManagerOnObjectDeletedBehaviour<Shipment, Client.Data.Contracts.Domain.ListItems.IShipmentListItem, Core.ShipmentMainPage.ShipmentListViewObject>>();

            // ConsolidationMainPagePresenter
            m_Container.RegisterType<Controls.WinForms.ISplitViewControl<IConsolidationMainPagePresenter>, Controls.WinForms.SplitViewControl<IConsolidationMainPagePresenter>>();
            // Road import consolidation main page and its summary view and presenter, each
            // selected by name.
            m_Container.RegisterType<IConsolidationMainPagePresenter, TorroVik.ConsolidationMainPage.RoadImportConsolidationMainPagePresenter>("presenter://roadImportConsolidationMainPage");
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridBuilder, GridBuilders.RoadImportConsolidationListGridBuilder>(Constants.GridBuilderNames.ConsolidationListGridBuilderName);
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Core.ConsolidationMainPage.IConsolidationMainSummaryView, ConsolidationMainPage.RoadImportConsolidationMainSummaryView>("view://consolidationSummaryView/importRoad");
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Core.ConsolidationMainPage.IConsolidationMainSummaryPresenter, ConsolidationMainPage.RoadImportConsolidationMainSummaryPresenter>("presenter://roadImportConsolidationSummaryPage");


            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridPresenter<Consolidation>, Infrastructure.DevForce.GridBuilder.GridPresenter<Consolidation>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<Consolidation>, Infrastructure.DevForce.GridBuilder.GridViewControl<Consolidation>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridPresenter<Client.Core.ConsolidationMainPage.ConsolidationListViewObject>, Infrastructure.DevForce.GridBuilder.GridPresenter<Client.Core.ConsolidationMainPage.ConsolidationListViewObject>>();
            m_Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<Client.Core.ConsolidationMainPage.ConsolidationListViewObject>, Infrastructure.DevForce.GridBuilder.GridViewControl<Client.Core.ConsolidationMainPage.ConsolidationListViewObject>>();
            // Live-list behaviour for consolidations, closed over the Consolidation entity, its
            // list item interface and its list view object.
            m_Container.RegisterType<Client.Infrastructure.Services.ILiveListBindingSourceManagerBehaviour<Client.Data.Contracts.Domain.ListItems.IConsolidationListItem, Core.ConsolidationMainPage.ConsolidationListViewObject>, Client.Infrastructure.BindingSourceManagers.PubSubBindingSourceManagerOnObjectDeletedBehaviour<Consolidation, Client.Data.Contracts.Domain.ListItems.IConsolidationListItem, Core.ConsolidationMainPage.ConsolidationListViewObject>>();

        }
        /// <summary>
        /// Builds the menus and binds controller commands to action keys and host menus; it reads
        /// m_Controller, so it must run after CreateController.
        /// </summary>
        private void RegisterCommands()
        {
            // The module's top-level sub menu is added before the query sub menu that names it as
            // its parent.
            MenuService.AddSubMenu("subMenu://torroVikMenu", Properties.Resources.AgentButtonMenuLabel, 10, "Main Menu", "bar://mainMenu");

            // Binds the controller's OpenInventoryRecordCommand to the inventory list context menu
            // under the open-consignment action key, with no image key.
            CueCommandService.RegisterCommand("action://imports/ccsukModule/openConsignment", Properties.Resources.OpenInventoryRecordInViewerCommandCaption ,null, "CCS-UK Agent", 2, Properties.Resources.OpenInventoryRecordInViewerCommandDescription, m_Controller.OpenInventoryRecordCommand, "contextMenu://torroVikListContextMenu");
            MenuService.AddSubMenu("subMenu://queryMenu", Properties.Resources.QueryCaption, 5, "CCS-UK Agent", "subMenu://torroVikMenu");

            CueCommandService.RegisterCommand("action://imports/ccsukModule/queryCcsuk", Properties.Resources.QueryCcsukCommandCaption, "res://ccsukQueryImage", Properties.Resources.TorroVikModuleName, 10, Properties.Resources.TorroVikListQueryCcsukDescription, m_Controller.ShowQueryCcsukCommand, "subMenu://queryMenu");


            MenuService.AddSubMenu("subMenu://newCcsukMenu", Properties.Resources.CcsukCaption, 20, "CCS-UK Agent", "subMenu://newMenu", "bar://toolbar");
            CueCommandService.RegisterCommand("action://imports/textMessageEditor/createTextMessage", Properties.Resources.TextMessageCaption, "res://ccsukAddImage", Properties.Resources.TorroVikModuleName, 0, "New Text Message", m_Controller.NewTextMessageCommand, "subMenu://newCcsukMenu");

            CueCommandService.RegisterCommand("action://imports/textMessageEditor/createTextMessage", Properties.Resources.NewCommandCaption, "res://ccsukAddImage", Properties.Resources.TorroVikModuleName, 0, "New Text Message", m_Controller.NewTextMessageCommand, "contextMenu://ccsukMessageContextMenu");

            CueCommandService.RegisterCommand("command://newTextMessage", Properties.Resources.NewCommandCaption, "res://ccsukAddImage", Properties.Resources.TorroVikModuleName, 0, "New Text Message", m_Controller.NewTextMessageCommand, "contextMenu://ccsukMessageContextMenu");


            CueCommandService.RegisterCommand("action://imports/preArrivalEditor/createPreArrival", Properties.Resources.NewPrearrivalCaption, "res://ccsukAddImage", Properties.Resources.TorroVikModuleName, 10, "CCS-UK Inventory", m_Controller.NewPrearrivalCommand, "subMenu://newCcsukMenu");
            // The transhipment removal key is registered twice with different controller commands,
            // TranshipmentRemovalCommand on the inventory list context menu and
            // ErtsTranshipmentRemovalCommand on the ERTS list menu, so the key alone does not
            // identify one command; the inter-airport pair below follows the same pattern.
            CueCommandService.RegisterCommand("action://imports/transhipmentEditor/createTsr", Properties.Resources.TranshipmentRemovalCaption, "res://ccsukRemovalImage", "CCS-UK Agent", 10, "CCS-UK Inventory", m_Controller.TranshipmentRemovalCommand, "contextMenu://torroVikListContextMenu");
            CueCommandService.RegisterCommand("action://imports/transhipmentEditor/createTsr", Properties.Resources.TranshipmentRemovalCaption, "res://ccsukRemovalImage", "CCS-UK Agent", 62, "CCS-UK Inventory", m_Controller.ErtsTranshipmentRemovalCommand, "contextMenu://ertsListContextMenu");
            CueCommandService.RegisterCommand("action://imports/interAirportRemovalEditor/createIar", Properties.Resources.InterAirportRemovalCaption, "res://ccsukRemovalImage", "CCS-UK Agent", 20, "CCS-UK Inventory", m_Controller.InterAirportRemovalCommand, "contextMenu://torroVikListContextMenu");
            CueCommandService.RegisterCommand("action://imports/interAirportRemovalEditor/createIar", Properties.Resources.InterAirportRemovalCaption, "res://ccsukRemovalImage", "CCS-UK Agent", 67, "CCS-UK Inventory", m_Controller.ErtsInterAirportRemovalCommand, "contextMenu://ertsListContextMenu");

            CueCommandService.RegisterCommand("action://imports/ccsukModule/renominateConsignment", Properties.Resources.RequestToRenominateContextMenuCaption, null, "CCS-UK Agent", 9, "CCS-UK Inventory", m_Controller.RequestRenominationCommand, "contextMenu://torroVikListContextMenu");
            CueCommandService.RegisterCommand("action://imports/ccsukModule/queryCcsuk", Properties.Resources.QueryCcsukCommandCaption, null, "CCS-UK Agent", 5, "CCS-UK Inventory", m_Controller.QueryCcsukCommand, "contextMenu://torroVikListContextMenu");
            CueCommandService.RegisterCommand("action://imports/ccsukModule/deleteConsignment", Properties.Resources.DeleteCaption, null, "CCS-UK Agent", 4, "CCS-UK Inventory", m_Controller.DeleteConsignmentCommand, "contextMenu://torroVikListContextMenu");

            CueCommandService.RegisterCommand("action://imports/ccsukModule/printConsignmentReport", Properties.Resources.PrintMenuCaption, "res://printer", "CCS-UK Agent", 100, "CCS-UK Inventory", m_Controller.PrintConsignmentCommand, "contextMenu://torroVikListContextMenu");


            // new shipment on ribbon and lists
            CueCommandService.RegisterCommand("action://imports/shipmentEditor/createOceanImportShipment", Properties.Resources.ShipmentMenuOceanImportOptionCaption, null, "CCS-UK Agent", 300, Properties.Resources.ShipmentMenuOceanImportOptionFriendlyDescription, m_Controller.CreateOceanImportShipmentCommand, "subMenu://shipmentMenu", "subMenu://external/shipmentMenu");
            // Both create-shipment commands are hosted in two shipment sub menus, one of them
            // under an external prefix.
            CueCommandService.RegisterCommand("action://imports/shipmentEditor/createRoadImportShipment", Properties.Resources.ShipmentMenuRoadImportOptionCaption, null, "CCS-UK Agent", 400, Properties.Resources.ShipmentMenuRoadImportOptionFriendlyDescription, m_Controller.CreateRoadImportShipmentCommand, "subMenu://shipmentMenu", "subMenu://external/shipmentMenu");

            // Registered with a null action key; the find command is hosted only in the find sub
            // menu.
            CueCommandService.RegisterCommand(null, Properties.Resources.FindAgentInventoryCaption, null, "CCS-UK Agent", 4, "Find CCS-UK Inventory", m_Controller.ShowInventorySearchCommand, "subMenu://findMenu");

        }

        /// <summary>
        /// Adds the agent inventory air waybill provider to the reference search service.
        /// </summary>
        private void RegisterSearchProviders()
        {


            // The provider is a concrete class that Unity builds with its constructor
            // dependencies, then passes to ReferenceSearchService, the one service property a
            // subclass can reassign.
            ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<AgentInventoryAirWaybillSearchProvider>());


        }
    }
}
