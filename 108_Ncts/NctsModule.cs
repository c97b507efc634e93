/*
 * Sets up the NCTS client module inside the host application. The constructor stores the injected
 * container and shell services and resolves the module controller. Initialize then runs a fixed
 * sequence: it maps the interfaces used by this module's screens, grids, lookups and service
 * clients onto concrete types in the Unity container, then adds a navigation tree node, menu
 * commands, named list sources and reference search providers to the shared shell services. Two
 * things are shared across these steps. The controller's command objects are handed to the
 * navigation presenter and to the command service, so those entries act through it. The container
 * is shared too: later steps resolve objects from it after the first step has added its mappings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.RoutingControl;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.ArrivalCreation;
using CYRETIX.Sequoia.Client.Ncts.ArrivalEditor;
using CYRETIX.Sequoia.Client.Ncts.ArrivalErrors;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Controllers;
using CYRETIX.Sequoia.Client.Ncts.CrmNctsDefaultEditor;
using CYRETIX.Sequoia.Client.Ncts.DeclarationCreation;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter;
using CYRETIX.Sequoia.Client.Ncts.DeclarationErrors;
using CYRETIX.Sequoia.Client.Ncts.DeclarationParty;
using CYRETIX.Sequoia.Client.Ncts.EuCustomsOfficeStaticDataEditor;
using CYRETIX.Sequoia.Client.Ncts.FindCtGuaranteeReportEditor;
using CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations;
using CYRETIX.Sequoia.Client.Ncts.GridBuilders;
using CYRETIX.Sequoia.Client.Ncts.MovementGuarantee;
using CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage;
using CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory;
using CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor;
using CYRETIX.Sequoia.Client.Ncts.NotificationService;
using CYRETIX.Sequoia.Client.Ncts.Printing;
using CYRETIX.Sequoia.Client.Ncts.RoutingControl;
using CYRETIX.Sequoia.Client.Ncts.SearchProviders;
using CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor;
using CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeManagement;
using CYRETIX.Sequoia.Client.Ncts.TransitMovementCreation;
using CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor;
using CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory;
using CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks;
using CYRETIX.Sequoia.Client.Ncts.UnloadingRemarksErrors;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.NctsService;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using DevForceGrid = CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using EntityGrid = CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ncts
{
    /// <summary>
    /// Implements IModule, so the composite module loader constructs it and then calls Initialize.
    /// Apart from resolving the controller, the constructor only stores its arguments; all
    /// registration with the container and the shell services waits for Initialize.
    /// </summary>
    public class NctsModule : IModule
    {
        /// <summary>
        /// Set by CreateController during construction. ConfigureNavigation reads
        /// ActivateMainListPageCommand from it, and RegisterCommands reads
        /// NewTransitMovementCommand, ShowTransitGuaranteeListCommand and
        /// FindTransitDeclarationCommand, so it must be assigned before Initialize runs; the
        /// constructor ensures that.
        /// </summary>
        private NctsModuleController m_Controller;
        /// <summary>
        /// Holds the NotificationController resolved as the final step of Initialize, so the module
        /// keeps a reference to that instance after Initialize returns.
        /// </summary>
        private NotificationController m_NotificationController;

        /// <summary>
        /// Gets or sets the unity container.
        /// </summary>
        /// <value>The unity container.</value>
        protected IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// Gets the region manager.
        /// </summary>
        /// <value>The region manager.</value>
        protected IRegionManager RegionManager { get; private set; }

        /// <summary>
        /// Gets the command service.
        /// </summary>
        /// <value>The command service.</value>
        protected ICueCommandService CommandService { get; private set; }

        /// <summary>
        /// Gets the menu service.
        /// </summary>
        /// <value>The menu service.</value>
        protected IToolbarAndMenuService ToolbarAndMenuService { get; private set; }

        /// <summary>
        /// Gets the search service.
        /// </summary>
        /// <value>The search.</value>
        protected IReferenceSearchService ReferenceSearchService { get; private set; }

        /// <summary>
        /// Gets the list converter service.
        /// </summary>
        /// <value>The list converter service.</value>
        protected IListConverterService ListConverterService { get; private set; }

        /// <summary>
        /// Initialises a new instance of the NCTS module.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="cueCommandService">The cue command service.</param>
        /// <param name="menuService">The menu service.</param>
        /// <param name="referenceSearchService">The search service.</param>
        /// <param name="listConverterService">The list converter service.</param>
        public NctsModule(IUnityContainer unityContainer,
            IRegionManager regionManager,
            ICueCommandService cueCommandService,
            IToolbarAndMenuService menuService,
            IReferenceSearchService referenceSearchService,
            IListConverterService listConverterService)

        {
            // The container has to be stored first, because CreateController, called at the end of
            // this constructor, resolves through the UnityContainer property and would find
            // nothing here otherwise.
            UnityContainer = unityContainer;
            // The remaining services are only stored here, and each is used by one Initialize
            // step: the region manager by ConfigureNavigation, the command and menu services by
            // RegisterCommands, the search service by RegisterSearchProviders and the list
            // converter service by RegisterListConverters.
            RegionManager = regionManager;
            CommandService = cueCommandService;
            ToolbarAndMenuService = menuService;
            ReferenceSearchService = referenceSearchService;
            ListConverterService = listConverterService;

            // Resolves the controller now so its command objects exist before Initialize needs
            // them. This resolve runs before RegisterViewsAndServices registers
            // NctsModuleController with a ContainerControlledLifetimeManager, so Unity builds this
            // instance straight from the concrete type rather than through that later
            // single-instance registration.
            CreateController();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // Registrations run first so that each later step in this method that resolves objects
            // from the container does so with this module's mappings already in place.
            RegisterViewsAndServices();
            // Navigation and the commands both take command objects from m_Controller, which the
            // constructor has already set, so these two steps do not depend on the registrations
            // for that field.
            ConfigureNavigation();
            RegisterCommands();
            // List sources, search providers and the empty query-field step only talk to shell
            // services, so their relative order has no effect in the code shown here.
            RegisterListConverters();
            RegisterSearchProviders();
            RegisterQueryEditorFields();
            // Announces the module to the startable module service. The same resource string, the
            // module name, is passed as both StartableModuleInfo arguments.
            UnityContainer.Resolve<IStartableModuleService>().Register(new StartableModuleInfo(Properties.Resources.NctsModuleName, Properties.Resources.NctsModuleName));
            // Resolved last, after all the registrations above, so any dependency Unity builds for
            // it can use this module's mappings. The result is kept in a field.
            m_NotificationController = UnityContainer.Resolve<NotificationController>();
        }

        /// <summary>
        /// Registers named list sources with the list converter service. Each entry pairs a key
        /// string with a query, the property its items are ordered by and an ascending direction. A
        /// list is identified only by its key string, so a renamed key counts as a different list.
        /// </summary>
        private void RegisterListConverters()
        {
            // This key and the transportMode key a few lines below get the same query, the same
            // Code property and the same direction, so lists built from either key hold the same
            // transport modes in the same order.
            ListConverterService.Register("listConverterService://ncts/transitMovement/TransportMode", BusinessObjectModel.RdbLibrary.TransportModeQueries.GetAllTransportModesQuery(), BusinessObjectModel.EntityPropertyDescriptors.TransportMode.Code, ListSortDirection.Ascending);
            // Procedure types are ordered by Description_ rather than by a code. Ascending, so a
            // description beginning with A is listed before one beginning with B.
            ListConverterService.Register("listConverterService://ncts/procedureType", BusinessObjectModel.RdbLibrary.ProcedureTypeQueries.GetProcedureTypes(), BusinessObjectModel.EntityPropertyDescriptors.ProcedureType.Description_, ListSortDirection.Ascending);
            // Unlike the other entries, this one passes a lambda. The profile query is built from
            // the persistence controller's LoggedInUser each time the lambda is invoked, so the
            // available profiles follow whoever is logged in. The other entries hand over a single
            // query object built once, here.
            ListConverterService.Register("listConverterService://ncts/availableProfiles", persistenceController => BusinessObjectModel.RdbLibrary.NctsProfileQueries.GetAvailableNctsProfileRecordsQuery(persistenceController.LoggedInUser), BusinessObjectModel.EntityPropertyDescriptors.NctsProfile.ProfileDescription, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://ncts/declarationType", BusinessObjectModel.RdbLibrary.NctsDeclarationTypeQueries.GetAllNctsDeclarationTypes(), BusinessObjectModel.EntityPropertyDescriptors.NctsDeclarationType.Code, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://ncts/transportMode", BusinessObjectModel.RdbLibrary.TransportModeQueries.GetAllTransportModesQuery(), BusinessObjectModel.EntityPropertyDescriptors.TransportMode.Code, ListSortDirection.Ascending);
            // The key comes from the ListConverterNames constant instead of an inline string. Like
            // the other code-ordered lists, it sorts ascending by the Code property.
            ListConverterService.Register(ListConverterNames.NctsMethodOfPayment, BusinessObjectModel.RdbLibrary.MethodOfPaymentQueries.GetTransportChargesMethodsOfPayment(), BusinessObjectModel.EntityPropertyDescriptors.MethodOfPayment.Code, ListSortDirection.Ascending);
        }

        /// <summary>
        /// Configures the navigation.
        /// </summary>
        private void ConfigureNavigation()
        {
            // The tree panel presenter is resolved from the container but is not registered in
            // this module's code, so it must already be resolvable when Initialize runs.
            ITreeNavigationPanelPresenter presenter = UnityContainer.Resolve<ITreeNavigationPanelPresenter>();
            
            // Passes the node caption, the module key, the popup menu key and the controller
            // command the panel is given. All of these must be set before the view is placed in a
            // region and refreshed below.
            presenter.Intialise(Properties.Resources.NctsModuleName, "module://ncts", "popupMenu://nctsNavigationMenu", m_Controller.ActivateMainListPageCommand);

            // Adds the presenter's view to the navigationOptions region under the same module key
            // passed to Intialise, so the region entry and the presenter are identified by one
            // key. The region must already exist in the region manager when this runs.
            RegionManager.Regions["region://navigationOptions"].Add(presenter.View, "module://ncts");
            // Nodes are refreshed only after the view has been initialised and added to the
            // region.
            presenter.RefreshNodes();
        }

        /// <summary>
        /// Creates the controllers.
        /// </summary>
        private void CreateController()
        {
            // Resolving through the container lets Unity supply the controller's own constructor
            // dependencies rather than this module creating them.
            m_Controller = UnityContainer.Resolve<NctsModuleController>();
        }

        /// <summary>
        /// Registers the views and services.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // Maps the controller to itself with a ContainerControlledLifetimeManager, so resolves
            // of NctsModuleController made after this line share one instance per container. The
            // m_Controller field was filled before this line ran.
            UnityContainer.RegisterType<NctsModuleController, NctsModuleController>(new ContainerControlledLifetimeManager());

            //Ncts MAIN LIST PAGE
            UnityContainer.RegisterType<ISplitViewControl<INctsMovementMainPagePresenter>, SplitViewControl<INctsMovementMainPagePresenter>>();
            // The same NctsMovementMainPagePresenter type is registered under three names: the
            // main list, declaration and arrival pages. Each is a named registration with no
            // lifetime manager, so resolving one of these names creates a new presenter. The
            // registrations give the three pages no different type; only the name asked for tells
            // them apart.
            UnityContainer.RegisterType<INctsMovementMainPagePresenter, NctsMovementMainPagePresenter>("presenter://nctsMovementMainPage");

            // Grid builders are registered by name against the single IGridBuilder interface, and
            // the name constant picks the builder. Unity keys a mapping by type and name, so two
            // builders registered under one name would leave only the later one.
            UnityContainer.RegisterType<IGridBuilder, NctsMovementGridBuilder>(Constants.GridBuilderNames.NctsMovementListGridBuilderName);

            UnityContainer.RegisterType<INctsMovementMainSummaryView, NctsMovementMainSummaryView>();
            UnityContainer.RegisterType<INctsMovementMainSummaryPresenter, NctsMovementMainSummaryPresenter>();
            // The main list grid's presenter and view are closed over NctsListViewObject, the same
            // row type its summary presenter and live-list behaviour use.
            UnityContainer.RegisterType<IGridPresenter<NctsListViewObject>, GridPresenter<NctsListViewObject>>();
            // DevForceGrid and EntityGrid are namespace aliases for two families whose type names
            // clash, such as IGridView and GridViewControl. In this method, registrations beside
            // an IGridBuilder use DevForceGrid types and those beside an ISequoiaEntityGridBuilder
            // use EntityGrid types.
            UnityContainer.RegisterType<DevForceGrid.IGridView<NctsListViewObject>, DevForceGrid.GridViewControl<NctsListViewObject>>();
            // The live-list behaviour for the main list is closed over NctsMovement together with
            // the same INctsListItem and NctsListViewObject types used by the list grid above.
            UnityContainer.RegisterType<ILiveListBindingSourceManagerBehaviour<INctsListItem, NctsListViewObject>, PubSubBindingSourceManagerOnObjectDeletedBehaviour<NctsMovement, INctsListItem, NctsListViewObject>>();

            //Ncts DECLARATION PAGE
            UnityContainer.RegisterType<INctsMovementMainPagePresenter, NctsMovementMainPagePresenter>("presenter://nctsMovementDeclaration");
            // The declaration and arrival pages each get their own builder name while sharing the
            // presenter type registered above under their own names.
            UnityContainer.RegisterType<IGridBuilder, NctsMovementDeclarationsGridBuilder>(Constants.GridBuilderNames.NctsMovementDeclarationsListGridBuilderName);
            
            //Ncts Arrival Page
            UnityContainer.RegisterType<INctsMovementMainPagePresenter, NctsMovementMainPagePresenter>("presenter://nctsMovementArrival");
            UnityContainer.RegisterType<IGridBuilder, NctsMovementArrivalsGridBuilder>(Constants.GridBuilderNames.NctsMovementArrivalsListGridBuilderName);

            //NCTS MOVEMENT CREATION
            UnityContainer.RegisterType<ITransitMovementCreationPresenter, TransitMovementCreationPresenter>();
            // Creation and editor screens follow a presenter interface plus view interface
            // pattern. With no lifetime manager, Unity's default applies and each resolve returns
            // a new instance.
            UnityContainer.RegisterType<ITransitMovementCreationView, TransitMovementCreationView>();

            //NCTS MOVEMENT EDITOR
            UnityContainer.RegisterType<ITransitMovementEditorPresenter, TransitMovementEditorPresenter>();
            UnityContainer.RegisterType<ITransitMovementEditorView, TransitMovementEditorView>();

            // The transit editor host has its own presenter and view pair, separate from the
            // movement editor pair above.
            UnityContainer.RegisterType<INctsTransitEditorHostPresenter, NctsTransitEditorHostPresenter>();
            UnityContainer.RegisterType<INctsTransitEditorHostView, NctsTransitEditorHostView>();

            // One of only two registrations in this method given a
            // ContainerControlledLifetimeManager, the other being the module controller. Every
            // resolve of this update controller interface therefore returns the same
            // MovementUpdateController from this container.
            UnityContainer.RegisterType<IEditorUpdateController<INctsTransitEditorHostPresenter>, MovementUpdateController>(new ContainerControlledLifetimeManager());

            //Ncts SERVICES
            var credentialService = UnityContainer.Resolve<ICredentialService>();

            // The NCTS service client is built by an AutoResolvingConstructorInjectionFactory
            // given a dictionary of named values: the endpoint configuration name, a credential
            // and a domain entities provider. GetCredential and the provider resolve are evaluated
            // once, when this dictionary is built during Initialize, not each time a client is
            // resolved. ICredentialService must therefore already be resolvable at that point.
            UnityContainer.RegisterType<INctsServiceClient, NctsServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                                                                                                {
                                                                                                                                    {
                                                                                                                                        "configurationEndPointName",
                                                                                                                                        "endPointNctsServiceNetTcp"
                                                                                                                                    },
                                                                                                                                    {"credential", credentialService.GetCredential()},
                                                                                                                                    {"domainEntitiesProvider", UnityContainer.Resolve<IDomainEntitiesProvider>()}

                                                                                                                                }));
           

            // The cache client's dictionary carries only an endpoint configuration name, with no
            // credential or provider entry, unlike the NCTS client above.
            UnityContainer.RegisterType<ICacheServiceClient, CacheServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>{{ "configurationEndPointName", "endPointCacheServiceNetTcp"}}));

            // The message processing client gets its own endpoint name and a credential from a
            // second GetCredential call, also made once during registration. It has no domain
            // entities provider entry.
            UnityContainer.RegisterType<INctsMessageProcessingServiceClient, NctsMessageProcessingServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                                                                                                                    {
                                                                                                                                                        {
                                                                                                                                                            "configurationEndPointName",
                                                                                                                                                            "endPointNctsMessageProcessing"
                                                                                                                                                        }, { "credential", credentialService.GetCredential() }
                                                                                                                                                    }));
                                                                                                                        

            //Ncts ACCOUNT SPECIFIC NCTS DEFAULT EDIT

            UnityContainer.RegisterType<IAccountPagePresenter, AccountSpecificNctsDefaultEditorPresenter>("node://accountSpecificNctsDefaultsNodeName");
            // An unnamed view mapping for the account-specific defaults presenter registered just
            // above. That presenter is picked out among IAccountPagePresenter registrations by its
            // node-name key.
            UnityContainer.RegisterType<IAccountSpecificNctsDefaultEditorView, AccountSpecificNctsDefaultEditorView>();


            //NCTS CONSIGNMENT GRID

            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<ConsignmentListViewObject>, DevForceGrid.ToolbarGridPresenter<ConsignmentListViewObject>>();
            // Consignments use the recurring grid pattern of this method: a named builder plus an
            // unnamed toolbar presenter and view, all closed over the same row type,
            // ConsignmentListViewObject.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<ConsignmentListViewObject>, DevForceGrid.ToolbarGridView<ConsignmentListViewObject>>();
            UnityContainer.RegisterType<IGridBuilder, ConsignmentListGridBuilder>(Constants.GridBuilderNames.NctsMovementConsignmentListGridBuilderName);

            //NCTS UNASSIGNED CONSOLIDATIONS
            UnityContainer.RegisterType<IGridBuilder, UnassignedConsolidationListGridBuilder>(Constants.GridBuilderNames.NctsUnassignedConsolidationGridBuilderName);
            // Unassigned consolidation rows are wrapped in CheckableDataRowObject, and the grid
            // presenter and view are closed over that wrapped type, not over the bare record.
            UnityContainer.RegisterType<IGridPresenter<CheckableDataRowObject<NctsUnassignedConsolidationRecord>>, GridPresenter<CheckableDataRowObject<NctsUnassignedConsolidationRecord>>>();
            UnityContainer.RegisterType<DevForceGrid.IGridView<CheckableDataRowObject<NctsUnassignedConsolidationRecord>>, DevForceGrid.GridViewControl<CheckableDataRowObject<NctsUnassignedConsolidationRecord>>>();
            // ILookupContentPresenter is registered twice in this method, here and for shipments
            // below. Each registration is a MultiSelectLookupContentPresenter under its own
            // lookupDialog name, and that name decides which record type the dialog lists.
            UnityContainer.RegisterType<ILookupContentPresenter, MultiSelectLookupContentPresenter<NctsUnassignedConsolidationRecord>>("lookupDialog://nctsUnassignedConsolidationLookupPresenter");

            //NCTS UNASSIGNED SHIPMENTS
            UnityContainer.RegisterType<IGridBuilder, UnassignedShipmentListGridBuilder>(Constants.GridBuilderNames.NctsUnassignedShipmentGridBuilderName);
            // Shipments mirror the consolidation setup: a checkable row wrapper, a plain grid
            // presenter and view, and a named multi-select lookup.
            UnityContainer.RegisterType<IGridPresenter<CheckableDataRowObject<NctsUnassignedShipmentRecord>>, GridPresenter<CheckableDataRowObject<NctsUnassignedShipmentRecord>>>();
            UnityContainer.RegisterType<DevForceGrid.IGridView<CheckableDataRowObject<NctsUnassignedShipmentRecord>>, DevForceGrid.GridViewControl<CheckableDataRowObject<NctsUnassignedShipmentRecord>>>();
            UnityContainer.RegisterType<ILookupContentPresenter, MultiSelectLookupContentPresenter<NctsUnassignedShipmentRecord>>("lookupDialog://nctsUnassignedShipmentLookupPresenter");

            //NCTS DECLARATION SEALS GRID
            UnityContainer.RegisterType<IGridBuilder, NctsSealsGridBuilder>(Constants.GridBuilderNames.NctsSealsGridBuilderName);
            // Seal rows are NctsDeclarationSeal entities edited through the DevForce toolbar grid.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsDeclarationSeal>, DevForceGrid.ToolbarGridPresenter<NctsDeclarationSeal>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsDeclarationSeal>, DevForceGrid.ToolbarGridView<NctsDeclarationSeal>>();

            //NCTS TRANSIT OFFICES GRID
            UnityContainer.RegisterType<IGridBuilder, NctsTransitOfficesGridBuilder>(Constants.GridBuilderNames.NctsTransitOfficesGridBuilderName);
            // Transit offices use the header transit customs office entity as the row type of
            // their toolbar grid.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsDeclarationHeaderTransitCustomsOffice>, DevForceGrid.ToolbarGridPresenter<NctsDeclarationHeaderTransitCustomsOffice>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsDeclarationHeaderTransitCustomsOffice>, DevForceGrid.ToolbarGridView<NctsDeclarationHeaderTransitCustomsOffice>>();

            //NCTS PACKAGE GRID
            UnityContainer.RegisterType<IGridBuilder, NctsPackagesGridBuilder>(Constants.GridBuilderNames.NctsPackagesGridBuilderName); 
            // Package rows use a toolbar grid, while the package kind lookup registered next uses
            // a plain grid presenter and view over PackageKind, without a toolbar.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsPackage>, DevForceGrid.ToolbarGridPresenter<NctsPackage>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsPackage>, DevForceGrid.ToolbarGridView<NctsPackage>>();

            UnityContainer.RegisterType<IGridBuilder, NctsPackageKindLookupGridBuilder>(Constants.GridBuilderNames.NctsPackageKindLookupGridBuilderName);
            UnityContainer.RegisterType<IGridPresenter<PackageKind>, GridPresenter<PackageKind>>();
            UnityContainer.RegisterType<DevForceGrid.IGridView<PackageKind>, DevForceGrid.GridViewControl<PackageKind>>();
            
            //NCTS CONTAINER GRID
            UnityContainer.RegisterType<IGridBuilder, NctsContainerGridBuilder>(Constants.GridBuilderNames.NctsContainerGridBuilderName);
            // Container rows are NctsDeclarationItemContainer entities in a toolbar grid.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsDeclarationItemContainer>, DevForceGrid.ToolbarGridPresenter<NctsDeclarationItemContainer>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsDeclarationItemContainer>, DevForceGrid.ToolbarGridView<NctsDeclarationItemContainer>>();

            //NCTS GUARANTEE GRID
            UnityContainer.RegisterType<IGridBuilder, NctsGuaranteesGridBuilder>(Constants.GridBuilderNames.NctsGuaranteeGridBuilderName);
            // Guarantee rows use NctsGuaranteeDataRowObject rather than an entity type. Guarantee
            // types get two lookups: a DevForce grid over NctsGuaranteeType and an entity grid
            // over INctsGuaranteeTypeLookup, each with its own builder name.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsGuaranteeDataRowObject>, DevForceGrid.ToolbarGridPresenter<NctsGuaranteeDataRowObject>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsGuaranteeDataRowObject>, DevForceGrid.ToolbarGridView<NctsGuaranteeDataRowObject>>();
            UnityContainer.RegisterType<IGridBuilder, NctsGuaranteeTypeLookupGridBuilder>(Constants.GridBuilderNames.NctsGuaranteeTypeLookupGridBuilderName);
            UnityContainer.RegisterType<IGridPresenter<NctsGuaranteeType>, GridPresenter<NctsGuaranteeType>>();
            UnityContainer.RegisterType<DevForceGrid.IGridView<NctsGuaranteeType>, DevForceGrid.GridViewControl<NctsGuaranteeType>>();

            // The entity-grid guarantee type lookup pairs its presenter and view with
            // NctsGuaranteeTypeLookupDomainGridBuilder, registered under its own constant.
            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<INctsGuaranteeTypeLookup>, SequoiaEntityGridPresenter<INctsGuaranteeTypeLookup>>();
            UnityContainer.RegisterType<EntityGrid.IGridView<INctsGuaranteeTypeLookup>, EntityGrid.GridViewControl<INctsGuaranteeTypeLookup>>();
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, NctsGuaranteeTypeLookupDomainGridBuilder>(Constants.GridBuilderNames.NctsGuaranteeTypeLookupDomainGridBuilderName);
            
            //NCTS PREVIOUSLY PRODUCED DOCUMENT GRID
            UnityContainer.RegisterType<IGridBuilder, NctsPreviousDocumentsGridBuilder>(Constants.GridBuilderNames.NctsPreviousDocumentGridBuilderName); 
            // Previous documents and produced documents are separate toolbar grids with separate
            // builder names and row types.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsPreviousDocument>, DevForceGrid.ToolbarGridPresenter<NctsPreviousDocument>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsPreviousDocument>, DevForceGrid.ToolbarGridView<NctsPreviousDocument>>();

            //NCTS DOCUMENT PRODUCED GRID
            UnityContainer.RegisterType<IGridBuilder, NctsDocumentsGridBuilder>(Constants.GridBuilderNames.NctsProducedDocumentGridBuilderName);
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsDocument>, DevForceGrid.ToolbarGridPresenter<NctsDocument>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsDocument>, DevForceGrid.ToolbarGridView<NctsDocument>>();
            
            //NCTS DOCUMENT CODE
            UnityContainer.RegisterType<IGridBuilder, NctsDocumentCodeLookupGridBuilder>(Constants.GridBuilderNames.NctsProducedDocumentCodeLookupBuilderName);
            // The produced document code lookup uses a plain grid over NctsProducedDocumentCode.
            UnityContainer.RegisterType<IGridPresenter<NctsProducedDocumentCode>, GridPresenter<NctsProducedDocumentCode>>();
            UnityContainer.RegisterType<DevForceGrid.IGridView<NctsProducedDocumentCode>, DevForceGrid.GridViewControl<NctsProducedDocumentCode>>();

            //NCTS DECLARATION CREATION

            UnityContainer.RegisterType<INctsDeclarationCreationPresenter, NctsDeclarationCreationPresenter>();
            // Declaration creation is a presenter and view pair, both created anew on each
            // resolve.
            UnityContainer.RegisterType<INctsDeclarationCreationView, NctsDeclarationCreationView>();

            //SENSITIVE GOODS GRID

            UnityContainer.RegisterType<IGridBuilder, NctsSensitiveGoodsGridBuilder>(Constants.GridBuilderNames.NctsSensitiveGoodsGridBuilderName);
            // Sensitive goods and special mentions below each follow the named builder plus
            // toolbar presenter and view pattern.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<SensitiveGoods>, DevForceGrid.ToolbarGridPresenter<SensitiveGoods>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<SensitiveGoods>, DevForceGrid.ToolbarGridView<SensitiveGoods>>();

            //NCTS SPECIAL MENTIONS GRID
            UnityContainer.RegisterType<IGridBuilder, NctsSpecialMentionsGridBuilder>(Constants.GridBuilderNames.NctsSpecialMentionsGridBuilderName);
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<SpecialMention>, DevForceGrid.ToolbarGridPresenter<SpecialMention>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<SpecialMention>, DevForceGrid.ToolbarGridView<SpecialMention>>();

            //NCTS DECLARATION ITEMS GRID
            UnityContainer.RegisterType<IGridBuilder, NctsDeclarationItemsGridBuilder>(Constants.GridBuilderNames.NctsDeclarationItemsGridBuilderName);
            // Declaration items are edited in a toolbar grid over NctsDeclarationItem.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsDeclarationItem>, DevForceGrid.ToolbarGridPresenter<NctsDeclarationItem>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsDeclarationItem>, DevForceGrid.ToolbarGridView<NctsDeclarationItem>>();


            // NCTS DATA PROVIDERS
            UnityContainer.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<NctsPreviousDocumentType>>("predictiveText://nctsPreviousDocumentType");
            // Both predictive text providers are the same generic PredictiveTextProvider closed
            // over different entity types, and they are told apart by their predictiveText names.
            UnityContainer.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<SpecialMentionCode>>("predictiveText://nctsSpecialMentionCode");

            //NCTS DECLARATION EDITOR
            UnityContainer.RegisterType<INctsDeclarationEditorPresenter, NctsDeclarationEditorPresenter>();
            // The declaration editor and the editable party presenter and control registered next
            // are all unnamed transient mappings.
            UnityContainer.RegisterType<INctsDeclarationEditorView, NctsDeclarationEditorView>();

            UnityContainer.RegisterType<INctsEditablePartyPresenter, NctsEditablePartyPresenter>();
            UnityContainer.RegisterType<INctsEditablePartyControl, NctsEditablePartyControl>();

            //NCTS ARRIVAL CREATE
            UnityContainer.RegisterType<INctsArrivalCreationPresenter, NctsArrivalCreationPresenter>();
            // Arrival creation and arrival editing below each register a presenter and view pair.
            UnityContainer.RegisterType<INctsArrivalCreationView, NctsArrivalCreationView>();

            //NCTS ARRIVAL DETAILS
            UnityContainer.RegisterType<INctsArrivalEditorPresenter, NctsArrivalEditorPresenter>();
            UnityContainer.RegisterType<INctsArrivalEditorView, NctsArrivalEditorView>(); 

            //NCTS EVENT DETAILS
            UnityContainer.RegisterType<IGridBuilder, NctsEventsGridBuilder>(Constants.GridBuilderNames.NctsEventGridBuilderName);
            // Events, incident seals and transhipment containers below each use the toolbar grid
            // pattern with their own builder constant.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsEvent>, DevForceGrid.ToolbarGridPresenter<NctsEvent>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsEvent>, DevForceGrid.ToolbarGridView<NctsEvent>>();

            //NCTS INCIDENT SEAL DETAILS
            UnityContainer.RegisterType<IGridBuilder, NctsIncidentSealsGridBuilder>(Constants.GridBuilderNames.NctsIncidentSealsGridBuilderName);
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsIncidentSeal>, DevForceGrid.ToolbarGridPresenter<NctsIncidentSeal>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsIncidentSeal>, DevForceGrid.ToolbarGridView<NctsIncidentSeal>>();

            //NCTS TRANSHIPMENT CONTAINER DETAILS
            UnityContainer.RegisterType<IGridBuilder, NctsTranshipmentContainerGridBuilder>(Constants.GridBuilderNames.NctsTranshipmentContainerGridBuilderName);
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<NctsTranshipmentContainer>, DevForceGrid.ToolbarGridPresenter<NctsTranshipmentContainer>>();
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<NctsTranshipmentContainer>, DevForceGrid.ToolbarGridView<NctsTranshipmentContainer>>();

            //NCTS FIND DECLARATIONS
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, FindTransitDeclarationGridBuilder>(Constants.GridBuilderNames.NctsFindTransitDeclarationGridBuilderName);
            // The find screen's query host split view is closed over the find presenter interface,
            // and its grid uses a status bar grid presenter and view over
            // FindTransitDeclarationViewObject.
            UnityContainer.RegisterType<IQueryHostSplitViewControl<IFindTransitDeclarationPresenter>, QueryHostSplitViewControl<IFindTransitDeclarationPresenter>>();

            UnityContainer.RegisterType<EntityGrid.IStatusBarGridPresenter<FindTransitDeclarationViewObject>, EntityGrid.StatusBarGridPresenter<FindTransitDeclarationViewObject>>();
            UnityContainer.RegisterType<EntityGrid.IStatusBarGridView<FindTransitDeclarationViewObject>, EntityGrid.StatusBarGridView<FindTransitDeclarationViewObject>>();


                        //NCTS TRANSIT DECLARATION SEARCH MAIN PAGE
            UnityContainer.RegisterType<IFindTransitDeclarationPresenter, FindTransitDeclarationPresenter>("presenter://transitDeclarationSearchMainPage");
            // Only the find presenter itself is named, with the search main page key; its summary
            // presenter and view are unnamed.
            UnityContainer.RegisterType<IFindTransitDeclarationSummaryPresenter, FindTransitDeclarationSummaryPresenter>();
            UnityContainer.RegisterType<IFindTransitDeclarationSummaryView, FindTransitDeclarationSummaryView>();

            //NCTS UNLOADING REMARKS EDITOR
            UnityContainer.RegisterType<IUnloadingRemarksEditorPresenter, UnloadingRemarksEditorPresenter>();
            // Unloading remarks have an editor pair plus two plain grids, one for item
            // discrepancies and one for seals.
            UnityContainer.RegisterType<IUnloadingRemarksEditorView, UnloadingRemarksEditorView>();

            //NCTS UNLOADING REMARKS ITEM GRID
            UnityContainer.RegisterType<IGridBuilder, NctsUnloadingRemarksItemGridBuilder>(Constants.GridBuilderNames.NctsUnloadingItemGridBuilder);
            // The item discrepancy grid is a plain grid over NctsUnloadingRemarksDiscrepancy, with
            // no toolbar.
            UnityContainer.RegisterType<IGridPresenter<NctsUnloadingRemarksDiscrepancy>, GridPresenter<NctsUnloadingRemarksDiscrepancy>>();
            UnityContainer.RegisterType<DevForceGrid.IGridView<NctsUnloadingRemarksDiscrepancy>, DevForceGrid.GridViewControl<NctsUnloadingRemarksDiscrepancy>>();
            
            //NCTS UNLOADING REMARKS INCIDENT SEAL GRID
            UnityContainer.RegisterType<IGridBuilder, NctsUnloadingRemarksSealsGridBuilder>(Constants.GridBuilderNames.NctsUnloadingSealsGridBuilder);
            // The seal grid is a plain grid over NctsUnloadingRemarksSeal.
            UnityContainer.RegisterType<IGridPresenter<NctsUnloadingRemarksSeal>, GridPresenter<NctsUnloadingRemarksSeal>>();
            UnityContainer.RegisterType<DevForceGrid.IGridView<NctsUnloadingRemarksSeal>, DevForceGrid.GridViewControl<NctsUnloadingRemarksSeal>>();
            
            //NCTS DECLARATION ERRORS
            UnityContainer.RegisterType<INctsDeclarationErrorsPresenter, NctsDeclarationErrorsPresenter>();
            // Declaration, arrival and unloading remarks errors each register their own presenter
            // and view pair.
            UnityContainer.RegisterType<INctsDeclarationErrorsView, NctsDeclarationErrorsView>();

            //NCTS ARRIVALS ERRORS
            UnityContainer.RegisterType<INctsArrivalErrorsPresenter, NctsArrivalErrorsPresenter>();
            UnityContainer.RegisterType<INctsArrivalErrorsView, NctsArrivalErrorsView>();

            //NCTS UNLOADING REMARKS ERRORS
            UnityContainer.RegisterType<INctsUnloadingRemarksErrorsPresenter, NctsUnloadingRemarksErrorsPresenter>();
            UnityContainer.RegisterType<INctsUnloadingRemarksErrorsView, NctsUnloadingRemarksErrorsView>();
            //NCTS MOVEMENT DELETION
            UnityContainer.RegisterType<IDeleteMovementController, DeleteMovementController>();
            
            //NCTS REPRINT DOCUMENT
            UnityContainer.RegisterType<IReprintNctsReportPresenter, ReprintNctsReportPresenter>();
            // The reprint screen's grid follows next, built from entity-grid types.
            UnityContainer.RegisterType<IReprintNctsReportView, ReprintNctsReportView>();

            // This builder's name is a literal view path rather than a GridBuilderNames constant.
            // The CT report, routing and routing lookup builders further down are registered the
            // same way.
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, NctsReportsGridBuilder>("view://nctsDeclarationEditor/reprintDocument/list");
            UnityContainer.RegisterType<EntityGrid.IGridView<NctsReportEntryViewObject>, EntityGrid.GridViewControl<NctsReportEntryViewObject>>();
            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<NctsReportEntryViewObject>, SequoiaEntityGridPresenter<NctsReportEntryViewObject>>();
                        
            //NCTS TRANSIT GUARANTEE DOCUMENTS
            UnityContainer.RegisterType<INctsDocumentsView, NctsDocumentsView>();
            UnityContainer.RegisterType<INctsEditorNode, NctsMovementDocumentsNode>("documents://Movement");


            //NCTS TRANSIT GUARANTEE SUMMARY
            UnityContainer.RegisterType<IStaticDataListView<ITransitGuaranteeSummary>, StaticDataListView<ITransitGuaranteeSummary>>();
            UnityContainer.RegisterType<IStaticDataListPresenter<ITransitGuaranteeSummary>, TransitGuaranteeSummaryListPresenter>("editor://transitGuaranteeSummary");
            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<ITransitGuaranteeSummary>, SequoiaEntityGridPresenter<ITransitGuaranteeSummary>>();
            // The summary list uses an entity grid over ITransitGuaranteeSummary.
            UnityContainer.RegisterType<EntityGrid.IGridView<ITransitGuaranteeSummary>, EntityGrid.GridViewControl<ITransitGuaranteeSummary>>();

            //NCTS TRANSIT GUARANTEE GRID BUILDER
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, NctsTransitGuaranteeListGridBuilder>(Constants.GridBuilderNames.NctsTransitGuaranteeListGridBuilder);

            //NCTS TRANSIT GUARANTEE AMOUNT GRID
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, NctsTransitGuaranteeAmountListGridBuilder>(Constants.GridBuilderNames.NctsTransitGuaranteeAmountListGridBuilder);
            // Guarantee amounts use the EntityGrid toolbar presenter and view, not the
            // DevForceGrid ones used by the declaration grids.
            UnityContainer.RegisterType<EntityGrid.IToolbarGridPresenter<TransitGuaranteeAmountViewObject>, EntityGrid.ToolbarGridPresenter<TransitGuaranteeAmountViewObject>>();
            UnityContainer.RegisterType<EntityGrid.IToolbarGridView<TransitGuaranteeAmountViewObject>, EntityGrid.ToolbarGridView<TransitGuaranteeAmountViewObject>>();

            //NCTS TRANSIT GUARANTEE EDITOR
            UnityContainer.RegisterType<IStaticDataEditorPresenter, TransitGuaranteePresenter>("editor://transitGuaranteeSummary");
            // The guarantee editor view is unnamed; only its presenter carries the editor name.
            UnityContainer.RegisterType<ITransitGuaranteeView, TransitGuaranteeView>();

            //NCTS TRANSIT GUARANTEE GRID BUILDER
            UnityContainer.RegisterType<EntityGrid.IToolbarGridPresenter<TransitGuaranteeViewObject>, EntityGrid.ToolbarGridPresenter<TransitGuaranteeViewObject>>();
            // The transit guarantee toolbar grid is closed over TransitGuaranteeViewObject.
            UnityContainer.RegisterType<EntityGrid.IToolbarGridView<TransitGuaranteeViewObject>, EntityGrid.ToolbarGridView<TransitGuaranteeViewObject>>();
            
            //NCTS  TRANSIT GUARANTEE MANAGEMENT
            UnityContainer.RegisterType<ICreateTransitGuaranteeView, CreateTransitGuaranteeView>();
            // Guarantee creation has a view and presenter pair separate from the guarantee editor.
            UnityContainer.RegisterType<ICreateTransitGuaranteePresenter, CreateTransitGuaranteePresenter>();

            //NCTS MOVEMENT GUARANTEE GRID BUILDER
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, MovementGuaranteeItemsGridBuilder>(Constants.GridBuilderNames.MovementGuaranteeItemsGridBuilder);

            //NCTS MOVEMENT GUARANTEE EDITOR
            UnityContainer.RegisterType<IMovementGuaranteePresenter, MovementGuaranteePresenter>();
            // The movement guarantee editor pairs with the items builder above and the toolbar
            // grid registered next.
            UnityContainer.RegisterType<IMovementGuaranteeView, MovementGuaranteeView>();

            //NCTS MOVEMENT GUARANTEE GRID BUILDER
            UnityContainer.RegisterType<EntityGrid.IToolbarGridPresenter<MovementGuaranteeItemViewObject>, EntityGrid.ToolbarGridPresenter<MovementGuaranteeItemViewObject>>();
            // The movement guarantee items toolbar grid is closed over
            // MovementGuaranteeItemViewObject.
            UnityContainer.RegisterType<EntityGrid.IToolbarGridView<MovementGuaranteeItemViewObject>, EntityGrid.ToolbarGridView<MovementGuaranteeItemViewObject>>();

            //NCTS STATUS HISTORY
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, NctsStatusHistoryGridBuilder>(Constants.GridBuilderNames.NctsStatusHistoryGridBuilder);
            // The status history list uses an entity grid over NctsStatusHistoryViewObject, with
            // unnamed list presenter and view.
            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<NctsStatusHistoryViewObject>, SequoiaEntityGridPresenter<NctsStatusHistoryViewObject>>();
            UnityContainer.RegisterType<INctsStatusHistoryListView, NctsStatusHistoryListView>();
            UnityContainer.RegisterType<INctsStatusHistoryListPresenter, NctsStatusHistoryListPresenter>();
            UnityContainer.RegisterType<EntityGrid.IGridView<NctsStatusHistoryViewObject>, EntityGrid.GridViewControl<NctsStatusHistoryViewObject>>();

            // NCTS STATUS HISTORY UI
            UnityContainer.RegisterType<INctsStatusHistoryPresenter, NctsStatusHistoryPresenter>("editor://NctsStatusHistoryPresenter");
            UnityContainer.RegisterType<INctsStatusHistoryView, NctsStatusHistoryView>();

            // NCTS STATUS LOOKUP GRID
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, NctsStatusGridBuilder>(Constants.GridBuilderNames.NctsStatusGridBuilder);
            // The status lookup grid is an entity grid over INctsStatusLookup.
            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<INctsStatusLookup>, SequoiaEntityGridPresenter<INctsStatusLookup>>();
            UnityContainer.RegisterType<EntityGrid.IGridView<INctsStatusLookup>, EntityGrid.GridViewControl<INctsStatusLookup>>();
            
            //NCTS SEARCH FOR CT REPORTS EDITOR
            UnityContainer.RegisterType<IQuerySplitViewControl<IFindCtGuaranteeReportPresenter>, QuerySplitViewControl<IFindCtGuaranteeReportPresenter>>();

            // The CT guarantee report search uses a query split view over its presenter and a
            // status bar grid over ICtGuaranteeSummary.
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, NctsCtGuaranteeReportGridBuilder>("grid://ctGuaranteeReportListGridBuilder");

            UnityContainer.RegisterType<EntityGrid.IStatusBarGridPresenter<ICtGuaranteeSummary>, EntityGrid.StatusBarGridPresenter<ICtGuaranteeSummary>>();
            // The status bar grid view matches the presenter closed over ICtGuaranteeSummary on
            // the previous line.
            UnityContainer.RegisterType<EntityGrid.IStatusBarGridView<ICtGuaranteeSummary>,      EntityGrid.StatusBarGridView<ICtGuaranteeSummary>>();

            // The find CT report presenter is unnamed, unlike the find transit declaration
            // presenter.
            UnityContainer.RegisterType<IFindCtGuaranteeReportPresenter, FindCtGuaranteeReportPresenter>();

            // Unassigned agent inventory combines an entity grid with a selection view and
            // presenter pair.
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, UnassignedAgentInventoryGridBuilder>(Constants.GridBuilderNames.NctsUnassignedAgentInventoryGridBuilderName);
            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<UnassignedAgentInventoryViewObject>, SequoiaEntityGridPresenter<UnassignedAgentInventoryViewObject>>();
            UnityContainer.RegisterType<EntityGrid.IGridView<UnassignedAgentInventoryViewObject>, EntityGrid.GridViewControl<UnassignedAgentInventoryViewObject>>();
            UnityContainer.RegisterType<IUnassignedAgentInventorySelectionView, UnassignedAgentInventorySelectionView>();
            // The selection presenter is unnamed and transient like its view.
            UnityContainer.RegisterType<IUnassignedAgentInventorySelectionPresenter, UnassignedAgentInventorySelectionPresenter>();

            #region Routing
            // Routing registers two named IGridBuilder entries, the list and its country lookup.
            // The lookup's name extends the list's name with a further path segment.
            UnityContainer.RegisterType<IGridBuilder, RoutingGridBuilder>("grid://routingList");
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridPresenter<RoutingViewObject>, DevForceGrid.ToolbarGridPresenter<RoutingViewObject>>();
            // The routing list's toolbar grid is closed over RoutingViewObject.
            UnityContainer.RegisterType<DevForceGrid.IToolbarGridView<RoutingViewObject>, DevForceGrid.ToolbarGridView<RoutingViewObject>>();
            UnityContainer.RegisterType<IGridBuilder, RoutingCountryLookupGridBuilder>("grid://routingList/lookupGrid");
            #endregion

            // The toast service has no lifetime manager, so each resolve creates a new
            // ToastNotificationService.
            UnityContainer.RegisterType<IToastNotificationService, ToastNotificationService>();
            
            //EU CUSTOMS OFFICE STATIC DATA EDITOR
            UnityContainer.RegisterType<IStaticDataEditorPresenter, EuCustomsOfficeStaticDataEditorPresenter>("editor://euCustomsOffice");
            UnityContainer.RegisterType<IEuCustomsOfficeStaticDataEditorView, EuCustomsOfficeStaticDataEditorView>();
        }

        /// <summary>
        /// Registers the commands.
        /// </summary>
        private void RegisterCommands()
        {
            // Registers the new-movement command with a command key, a caption, a null argument,
            // the literal NCTS, 0, a friendly name, the controller's command object and the
            // newMenu submenu key as its last argument.
            CommandService.RegisterCommand(
                "command://ncts/newMovementDialog",
                Properties.Resources.NewNctsMovementMenuItemCaption,
                null,
                "NCTS",
                0,
                Properties.Resources.NewNctsMovementMenuItemFriendlyName,
                m_Controller.NewTransitMovementCommand,
                "subMenu://newMenu");

            ToolbarAndMenuService.AddSubMenu("subMenu://dataMenu//NctsMenu",
                                             Properties.Resources.NctsDataMenuCaption, 10,
                                             "subMenu://nctsMenu",
                                             "subMenu://dataMenu");


            // Unlike the other two commands, this one passes a literal friendly-name string rather
            // than a resource.
            CommandService.RegisterCommand("command://showTransitGuarantee",
                                           Properties.Resources.TransitGuaranteeMenuCaption,
                                           null,
                                           "subMenu://nctsMenu",
                                           0,
                                           "Data - NCTS - Transit Guarantee",
                                           m_Controller.ShowTransitGuaranteeListCommand,
                                           "subMenu://dataMenu//NctsMenu");

            //find transit declaration

            CommandService.RegisterCommand(
                    null,
                    Properties.Resources.FindTransitDeclarationCaption,
                    null, 
                    "Main Menu", 15, 
                    Properties.Resources.FindTransitDeclarationCaption,
                    m_Controller.FindTransitDeclarationCommand, 
                    "subMenu://findMenu");
        }

        /// <summary>
        /// Registers the search providers.
        /// </summary>
        private void RegisterSearchProviders()
        {
            // Both providers are resolved from the container as concrete types, so Unity supplies
            // their constructor dependencies. They are registered with the reference search
            // service one after the other, movement reference number first, then local reference
            // number.
            ReferenceSearchService.RegisterSearchProvider(UnityContainer.Resolve<MovementReferenceNumberSearchProvider>());            
            ReferenceSearchService.RegisterSearchProvider(UnityContainer.Resolve<LocalReferenceNumberSearchProvider>());
        }

        /// <summary>
        /// Registers the query editor fields.
        /// </summary>
        private void RegisterQueryEditorFields()
        {
        }
    }
}
