using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx;
using CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using CYRETIX.Sequoia.Client.Erts.DeliverGoods;
using CYRETIX.Sequoia.Client.Erts.DeliverySummary;
using CYRETIX.Sequoia.Client.Erts.DuplicateAwb;
using CYRETIX.Sequoia.Client.Erts.QuanebexInventoryFindPage;
using CYRETIX.Sequoia.Client.Erts.FilterContextProvider;
using CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation;
using CYRETIX.Sequoia.Client.Erts.GoodsOnHand;
using CYRETIX.Sequoia.Client.Erts.GridBuilders;
using CYRETIX.Sequoia.Client.Erts.InterShedRemoval;
using CYRETIX.Sequoia.Client.Erts.LookupPresenters;
using CYRETIX.Sequoia.Client.Erts.PrearrivalConsignmentEditor;
using CYRETIX.Sequoia.Client.Erts.ProofOfDelivery;
using CYRETIX.Sequoia.Client.Erts.QueryEditor;
using CYRETIX.Sequoia.Client.Erts.ReceiptsSummary;
using CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation;
using CYRETIX.Sequoia.Client.Erts.ReceiveGoods;
using CYRETIX.Sequoia.Client.Erts.ReceiveTo;
using CYRETIX.Sequoia.Client.Erts.ReleaseNote;
using CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary;
using CYRETIX.Sequoia.Client.Erts.SearchProviders;
using CYRETIX.Sequoia.Client.Erts.ServiceFacades;
using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Common.Query;
using SequoiaEntityGrid = CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts
{
    /// <summary>
    /// Prism module entry point: the module loader builds it through the container, filling the
    /// constructor arguments, and then calls Initialize.
    /// </summary>
    public class ErtsModule : IModule
    {
        /// <summary>
        /// Set by CreateController inside the constructor and only read after that in this class.
        /// Its command properties are handed to the navigation panel and to each RegisterCommand
        /// call, so it has to exist before Initialize runs.
        /// </summary>
        private ErtsModuleController m_Controller;

        /// <summary>
        /// These properties have private setters, so only the constructor assigns them, and they
        /// keep their values for the module's lifetime.
        /// </summary>
        protected IUnityContainer Container { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected ICueCommandService CommandService { get; private set; }
        protected IToolbarAndMenuService ToolbarAndMenuService { get; private set; }
        protected IListConverterService ListConverterService { get; private set; }
        protected IReferenceSearchService ReferenceSearchService { get; private set; }
        protected IQueryEditorFieldRepository QueryEditorFieldRepository { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        /// <summary>
        /// Unlike the other services this one has a protected setter, so a derived module can swap
        /// it. RegisterQueryEditorFields reads it during Initialize, so any swap has to happen
        /// before then for the filter fields to get it.
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; set; }

        /// <summary>
        /// The arguments are stored as given, with no null checks. Container is used at once by
        /// CreateController; the rest are first dereferenced in Initialize.
        /// </summary>
        public ErtsModule(IUnityContainer container, IRegionManager regionManager,
            ICueCommandService cueCommandService, IToolbarAndMenuService menuService,
            IListConverterService listConverterService, IReferenceSearchService referenceSearchService,
            IQueryEditorFieldRepository queryEditorFieldRepository, IPersistenceControllerService persistenceControllerService,
            ILookupDialogService lookupDialogService)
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
            // The controller is resolved here rather than in Initialize so that its command
            // objects already exist when ConfigureNavigation and RegisterCommands hand them out.
            CreateController();
        }

        /// <summary>
        /// RegisterViewsAndServices runs first so that its type mappings are in place before any
        /// later step resolves something from the container. That includes the search provider, the
        /// filter context provider and the objects those need.
        /// </summary>
        public void Initialize()
        {
            RegisterViewsAndServices();
            ConfigureNavigation();
            RegisterCommands();
            RegisterListConverters();
            RegisterSearchProviders();
            RegisterQueryEditorFields();

            // The "QUANEBEX" string here is the same one ConfigureNavigation passes as the first
            // argument to the navigation presenter.
            Container.Resolve<IStartableModuleService>().Register(new StartableModuleInfo("QUANEBEX", "QUANEBEX"));
            RegisterFilterContextProviders();
        }

        /// <summary>
        /// Maps presenter keys to the filter-field sets the query editor uses for them. The main
        /// page and the pre-arrival page share one ErtsInventoryQueryEditorFilterFields instance
        /// built over ListErtsInventoryViewObject, so any state it keeps is seen by both pages. The
        /// goods-on-hand page gets its own instance built over ErtsGoodsOnHand.
        /// </summary>
        private void RegisterQueryEditorFields()
        {
            var mainPageFilterFields =
                new ErtsInventoryQueryEditorFilterFields(QueryEditorFieldRepository.EditControlRepository,
                                                       PersistenceControllerService, LookupDialogService,
                                                       typeof(BusinessObjectModel.ListErtsInventoryViewObject));
            // These two keys repeat the names given to the two ErtsMainPagePresenter registrations
            // in RegisterViewsAndServices.
            QueryEditorFieldRepository.FilterQueries.Add("presenter://ertsMainPage", mainPageFilterFields);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://ertsPrearrivalMainPage", mainPageFilterFields);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://ertsGoodsOnHandPage",
                                                         new GoodsOnHandQueryEditorFilterFields(
                                                             QueryEditorFieldRepository.EditControlRepository,
                                                             PersistenceControllerService, LookupDialogService,
                                                             typeof(BusinessObjectModel.ErtsGoodsOnHand)));
        }

        /// <summary>
        /// Resolving the concrete provider through Unity lets the container inject its constructor
        /// dependencies before it is added to the shared reference search service.
        /// </summary>
        private void RegisterSearchProviders()
        {
            ReferenceSearchService.RegisterSearchProvider(Container.Resolve<ErtsAirWaybillSearchProvider>());
        }

        /// <summary>
        /// Adds the module's provider to the application-wide IContextFilterProvider. Both objects
        /// come from the container, so the module's provider is built with its dependencies
        /// injected.
        /// </summary>
        private void RegisterFilterContextProviders()
        {
            Container.Resolve<IContextFilterProvider>().Register(
                Container.Resolve<ErtsFilterContextProvider>());
        }

        /// <summary>
        /// Registers three lookup lists. Each list pairs a query from the matching *Queries class
        /// with the property to sort by, always ascending. The SDC code and transport mode lists
        /// sort by Code; the identification type list sorts by Name_. Consumers look each list up
        /// by its key exactly as written here.
        /// </summary>
        private void RegisterListConverters()
        {
            ListConverterService.Register("listConverterService://ertsConsignmentSdcCode",
                SdcCodeQueries.GetAllSdcCodesQuery(),
                BusinessObjectModel.EntityPropertyDescriptors.SdcCode.Code, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://ertsConsignmentTransportMode",
                TransportModeQueries.GetAllTransportModesQuery(),
                BusinessObjectModel.EntityPropertyDescriptors.TransportMode.Code, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://ertsIdentitificationType",
                IdentificationReferenceTypeQueries.GetAllIdentificationReferenceTypesQuery(),
                BusinessObjectModel.EntityPropertyDescriptors.IdentificationReferenceType.Name_, ListSortDirection.Ascending);
        }

        private void ConfigureNavigation()
        {
            var presenter = Container.Resolve<ITreeNavigationPanelPresenter>();
            presenter.Intialise("QUANEBEX", "module://erts", "popupMenu://ertsNavigationMenu", m_Controller.ActivateErtsListPageCommand);
            RegionManager.Regions["region://navigationOptions"].Add(presenter.View, "module://erts");
            presenter.RefreshNodes();
        }

        /// <summary>
        /// Resolving through the container means the controller's own dependencies are injected;
        /// the instance is kept in m_Controller from here on.
        /// </summary>
        private void CreateController()
        {
            m_Controller = Container.Resolve<ErtsModuleController>();
        }

        /// <summary>
        /// Builds the ERTS menus and binds controller commands to them. Each RegisterCommand call
        /// passes an action key, a caption, a null third argument, a category string, a number, a
        /// sixth string, the command object, and one or more target menus. Several action keys are
        /// registered more than once, each time with its own caption, command or targets:
        /// amendConsignment three times, receiveGoods twice and deliverGoods twice.
        /// </summary>
        private void RegisterCommands()
        {
            // The new-ERTS submenu is given two parents at once, the general new menu and the
            // toolbar. The create and deliver commands below target it.
            ToolbarAndMenuService.AddSubMenu("subMenu://newErtsMenu", Resources.Erts,
                0, Resources.Erts, new[] { "subMenu://newMenu", "bar://toolbar" });
            // A separate ERTS entry on the main menu bar. The deliver and receive-multiple
            // commands target it as well.
            ToolbarAndMenuService.AddSubMenu("subMenu://ertsMenu", Resources.Erts,
                10, "Main Menu", "bar://mainMenu");

            CommandService.RegisterCommand("action://erts/ertsEditor/createConsignment",
                Resources.ErtsMainListNewErtsConsignmentMenuItemCaption, null, Resources.Erts, 0,
                Resources.ErtsMainListNewErtsConsignmentMenuItemDescription, m_Controller.CreateBasicCommand,
                "subMenu://newErtsMenu", "contextMenu://newItemContextMenu");

            CommandService.RegisterCommand("action://erts/ertsEditor/createPreArrivalConsignment",
                Resources.ErtsMainListNewErtsPreArrivalMenuItemCaption, null, Resources.Erts, 0,
                Resources.ErtsMainListNewErtsPreArrivalMenuItemDescription, m_Controller.CreatePrearrivalBasicCommand,
                "subMenu://newErtsMenu", "contextMenu://newItemContextMenu");

            // Deliver uses the same action key and the same DeliverCommand twice. Here it goes on
            // the two submenus; further down it is registered again, with a context-menu caption,
            // for the ERTS list context menu.
            CommandService.RegisterCommand("action://erts/goodsOut/deliverGoods",
                Resources.DeliverConsignmentsCaption, null, Resources.Erts, 30,
                Resources.ErtsMainListDeliverConsignmentsDescription, m_Controller.DeliverCommand,
                "subMenu://newErtsMenu", "subMenu://ertsMenu");

            // Nests the New context menu inside the ERTS list context menu. Together with the two
            // create commands above, this gives the list's context menu a New entry holding them.
            ToolbarAndMenuService.AddSubMenu("contextMenu://newItemContextMenu", Resources.New, 0, Resources.Erts,
                new[] { "contextMenu://ertsListContextMenu" });
            // Open and Open Consolidation share this action key but bind different controller
            // commands: OpenConsignmentCommand here and OpenConsolidationCommand next.
            CommandService.RegisterCommand("action://erts/ertsEditor/amendConsignment",
                Resources.Open, null, "ErtsList", 0, 
                "OpenErtsConsignment", m_Controller.OpenConsignmentCommand, "contextMenu://ertsListContextMenu");

            CommandService.RegisterCommand("action://erts/ertsEditor/amendConsignment",
                Resources.OpenConsolidation, null, "ErtsList", 0,
                "OpenErtsConsolidationName", m_Controller.OpenConsolidationCommand,
                "contextMenu://ertsListContextMenu");

            CommandService.RegisterCommand("action://erts/ertsEditor/deleteConsignment",
                Resources.Delete, null, "ErtsList", 0,
                "DeleteConsignment", m_Controller.DeleteConsignmentCommand, "contextMenu://ertsListContextMenu");

            // Receive is also registered twice under one key. Here ReceiveCommand goes on the list
            // context menu; next, ReceiveMultipleToMultiLocationsCommand goes on the two submenus
            // with a different caption.
            CommandService.RegisterCommand("action://erts/goodsIn/receiveGoods",
                Resources.ReceiveContextMenuCaption, null, "ErtsList", 0,
                "ReceiveGoods", m_Controller.ReceiveCommand,
                "contextMenu://ertsListContextMenu");

            CommandService.RegisterCommand("action://erts/goodsIn/receiveGoods",
                Resources.ReceiveConsignmentMenuCaption, null, "ErtsList", 0,
                "ReceiveMultipleGoods", m_Controller.ReceiveMultipleToMultiLocationsCommand,
                "subMenu://ertsMenu", "subMenu://newErtsMenu");

            // Targets the receipt list's context menu instead of the ERTS list, and uses its own
            // category string, "ReceiptMultipleMenu".
            CommandService.RegisterCommand("action://erts/goodsIn/deleteGoodsReceipt",
                Resources.Delete, null, "ReceiptMultipleMenu", 0,
                "DeleteSelectedReceipt", m_Controller.DeleteSelectreceiptCommand, "contextMenu://receiptListContextMenu");

            CommandService.RegisterCommand("action://erts/goodsOut/deliverGoods",
                Resources.DeliverContextMenuCaption, null, "ErtsList", 30,
                "DeliverGoods", m_Controller.DeliverCommand,
                "contextMenu://ertsListContextMenu");

            // From here on, the ERTS list context-menu entries carry the numbers 40, 50, 60 and
            // 70.
            CommandService.RegisterCommand("action://erts/ertsEditor/createSplitConsignment",
                Resources.SplitConsignment, null, "ErtsList", 40,
                "SplitConsignment", m_Controller.SplitConsignmentCommand, "contextMenu://ertsListContextMenu");

            CommandService.RegisterCommand("action://erts/ertsEditor/arrivePreArrivalConsignment",
                Resources.ArrivePrearrival, null, "ErtsList", 50,
                "ArrivePrearrival", m_Controller.ArrivePrearrivalCommand, "contextMenu://ertsListContextMenu");

            CommandService.RegisterCommand("action://erts/removal/createInterShedRemoval",
                Resources.InterShedRemoval, null, "ErtsList", 60,
                "InterShedRemoval", m_Controller.InterShedRemovalCommand, "contextMenu://ertsListContextMenu");

            // This entry's action key sits under ertsModule, while the other keys use ertsEditor,
            // goodsIn, goodsOut or removal.
            CommandService.RegisterCommand("action://erts/ertsModule/retransmitFsn",
                Resources.ResendFsnCaption, null, "ErtsList", 70,
                "ResendFSN", m_Controller.ResendFsnCommand, "contextMenu://ertsListContextMenu");

            // Third registration of the amendConsignment key. This one targets the goods-on-hand
            // list context menu and binds OpenConsignmentFromGoodsOnHandCommand.
            CommandService.RegisterCommand("action://erts/ertsEditor/amendConsignment",
                Resources.OpenConsignmentCaption, null, "Erts Goods On Hand List", 0,
                "OpenErtsConsignment", m_Controller.OpenConsignmentFromGoodsOnHandCommand, "contextMenu://ertsGoodOnHandListContextMenu");

            CommandService.RegisterCommand(null,
                Resources.FindQuanebexInventoryCaption, null, "ErtsList", 8,
                "Find QUANEBEX Inventory", m_Controller.ShowInventorySearchCommand, "subMenu://findMenu");

            // The airline fallback submenu sits on the main menu bar beside the ERTS menu. The one
            // command registered for it here sends a consignment deletion request.
            ToolbarAndMenuService.AddSubMenu("subMenu://mainAirLineFallbackMenu", Resources.AirlineFallbackMenuCaption, 15, "Main Menu", "bar://mainMenu");
            CommandService.RegisterCommand("action://airlineFallback/SendFrxDeletionMessage", Resources.CcsukConsignmentDeletionMenuCaption, null,
                "Fallback Menu", 10, "command://sendConsignmentDeletionRequest", m_Controller.SendAirlineFallbackConsignmentDeletionCommand, "subMenu://mainAirLineFallbackMenu");
        }

        /// <summary>
        /// Maps interfaces to implementations in Unity. Mappings without a lifetime manager are
        /// transient, so each resolve builds a fresh instance; ErtsModuleController is the only
        /// mapping here with a container-held lifetime. Named mappings let several implementations
        /// share one interface, such as IGridBuilder or IConsignmentEditorPagePresenter, and a
        /// caller picks one by its name. A resolve without a name sees only the unnamed mapping.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // Two names for the same presenter type, one per page. Because the mapping is
            // transient, each name yields a separately built presenter, and each name matches a
            // filter-field key in RegisterQueryEditorFields.
            Container.RegisterType<IErtsConsignmentPagePresenter, ErtsMainPagePresenter>("presenter://ertsMainPage");
            Container.RegisterType<IErtsConsignmentPagePresenter, ErtsMainPagePresenter>("presenter://ertsPrearrivalMainPage");
            Container.RegisterType<ISplitViewControl<IErtsConsignmentPagePresenter>, SplitViewControl<IErtsConsignmentPagePresenter>>();
            // Each grid builder is named by a GridBuilderNames constant, and consumers resolve a
            // builder by that name. The constant therefore has to be the same on the registering
            // and the resolving side.
            Container.RegisterType<IGridBuilder, ErtsListGridBuilder>(GridBuilderNames.ErtsListGridBuilderName);
            Container.RegisterType<IGridBuilder, ConsolidationGridBuilder>(GridBuilderNames.ConsolidationGridBuildername);
            Container.RegisterType<IGridBuilder, SplitGridBuilder>(GridBuilderNames.SplitGridBuildername);
            Container.RegisterType<IGridBuilder, ReceiveAllGridBuilder>(GridBuilderNames.ReceiveAllGridBuildername);
            Container.RegisterType<IGridBuilder, ReceiveMultipleConsignmentsGridBuilder>(GridBuilderNames.ReceiveMultipleConsignmentsToMultipleLocationsGridBuildername);
            Container.RegisterType<IDuplicateAirWaybillView, DuplicateAirWaybillView>();
            Container.RegisterType<IDuplicateAirWaybillPresenter, DuplicateAirWaybillPresenter>();

            Container.RegisterType<IReceiveGoodsGridBuilder, ReceiveGoodsGridBuilder>();
            // Each grid row type gets a matching GridPresenter and GridViewControl pair, so the
            // generic grid parts can be resolved for that row type.
            Container.RegisterType<IGridPresenter<BusinessObjectModel.ErtsInventoryReceipt>, GridPresenter<BusinessObjectModel.ErtsInventoryReceipt>>();
            Container.RegisterType<IGridView<BusinessObjectModel.ErtsInventoryReceipt>, GridViewControl<BusinessObjectModel.ErtsInventoryReceipt>>();
            Container.RegisterType<IErtsSummaryPresenter, ErtsSummaryPresenter>();
            Container.RegisterType<IErtsSummaryView, ErtsSummaryView>();
            Container.RegisterType<IGridPresenter<BusinessObjectModel.ErtsInventory>, GridPresenter<BusinessObjectModel.ErtsInventory>>();
            Container.RegisterType<IGridView<BusinessObjectModel.ErtsInventory>, GridViewControl<BusinessObjectModel.ErtsInventory>>();
            Container.RegisterType<IGridPresenter<ErtsInventoryListViewObject>, GridPresenter<ErtsInventoryListViewObject>>();
            Container.RegisterType<IGridView<ErtsInventoryListViewObject>, GridViewControl<ErtsInventoryListViewObject>>();
            // Same implementation as the unnamed ErtsInventory grid presenter above, registered
            // again under the consolidation grid builder name so that a named resolve for it also
            // succeeds.
            Container.RegisterType<IGridPresenter<BusinessObjectModel.ErtsInventory>, GridPresenter<BusinessObjectModel.ErtsInventory>>(GridBuilderNames.ConsolidationGridBuildername);
            // ContainerControlledLifetimeManager makes the container keep one instance of
            // ErtsModuleController and return it on each later resolve.
            Container.RegisterType<ErtsModuleController, ErtsModuleController>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IConsignmentEditorPagePresenter, ConsignmentEditorPresenter>("presenter://ertsConsignmentEditorPresenter");
            Container.RegisterType<IConsignmentEditorView, ConsignmentEditorView>();
            Container.RegisterType<IErtsSubordinateControlView, ErtsSubordinatesControlView>();
            Container.RegisterType<IErtsEditorListPresenter, ErtsEditorListPresenter>();
            Container.RegisterType<IConsignmentEditorHostPresenter, ConsignmentEditorHostPresenter>();
            Container.RegisterType<IConsignmentEditorHostView, ConsignmentEditorHostView>();
            // Named grid builder for the warehouse location lookup. Its rows use the
            // ErtsWarehouseLocation grid presenter and view mapped just below.
            Container.RegisterType<IGridBuilder, ErtsWarehouseLocationLookupGridBuilder>(GridBuilderNames.ErtsWarehouseLocationLookupGridBuilder);
            Container.RegisterType<IGridPresenter<BusinessObjectModel.ErtsWarehouseLocation>, GridPresenter<BusinessObjectModel.ErtsWarehouseLocation>>();
            Container.RegisterType<IGridView<BusinessObjectModel.ErtsWarehouseLocation>, GridViewControl<BusinessObjectModel.ErtsWarehouseLocation>>();
            Container.RegisterType<IGridBuilder, ConsignmentLookupGridBuilder>(GridBuilderNames.ReceiptConsignmentLookupGridBuilderName);
            Container.RegisterType<IReceiveGoodsPresenter, ReceiveGoodsPresenter>();
            Container.RegisterType<IReceiveGoodsView, ReceiveGoodsView>();
            Container.RegisterType<IGridPresenter<IDeliverGoodsDataRow>, GridPresenter<IDeliverGoodsDataRow>>();
            Container.RegisterType<IGridBuilder, DeliverGoodsGridBuilder>(GridBuilderNames.DeliverGoodsGridBuilderName);
            Container.RegisterType<IDeliverConsignmentsPresenter, DeliverConsignmentsPresenter>();
            Container.RegisterType<IDeliverConsignmentsView, DeliverConsignmentsView>();
            Container.RegisterType<IGridView<IDeliverGoodsDataRow>, GridViewControl<IDeliverGoodsDataRow>>();
            Container.RegisterType<ILookupContentPresenter, DeliverConsignmentsLookupPresenter>(GridBuilderNames.ConsignmentLookupPresenterName);
            Container.RegisterType<IInterShedRemovalPresenter, InterShedRemovalPresenter>();
            Container.RegisterType<IInterShedRemovalView, InterShedRemovalView>();
            Container.RegisterType<IGridPresenter<IGoodsOnHandDataRow>, GridPresenter<IGoodsOnHandDataRow>>();
            // Goods on hand, receipt summary, release note summary and delivery summary each
            // register three named builders, consolidation, simple and split, so each variant's
            // builder can be resolved by name.
            Container.RegisterType<IGridBuilder, GoodsOnHandConsolidationGridBuilder>(GridBuilderNames.GoodsOnHandConsolidationGridBuilderName);
            Container.RegisterType<IGridBuilder, GoodsOnHandSimpleGridBuilder>(GridBuilderNames.GoodsOnHandSimpleGridBuilderName);
            Container.RegisterType<IGridBuilder, GoodsOnHandSplitGridBuilder>(GridBuilderNames.GoodsOnHandSplitGridBuilderName);

            // Goods-on-hand page presenter for the consignment editor. It is the second
            // IConsignmentEditorPagePresenter mapping, told apart by this name.
            Container.RegisterType<IConsignmentEditorPagePresenter, GoodsOnHandPresenter>(
                "presenter://ertsConsignmentGoodsOnHandPresenter");
            Container.RegisterType<IGoodsOnHandView, GoodsOnHandView>();
            Container.RegisterType<IGridView<IGoodsOnHandDataRow>, GridViewControl<IGoodsOnHandDataRow>>();

            Container.RegisterType<IGridPresenter<IReceiptSummaryDataRow>, GridPresenter<IReceiptSummaryDataRow>>();
            Container.RegisterType<IGridBuilder, ConsolidationReceiptsSummaryGridBuilder>(
                GridBuilderNames.ReceiptSummaryConsolidationGridBuilderName);
            Container.RegisterType<IGridBuilder, SimpleReceiptSummaryGridBuilder>(
                GridBuilderNames.ReceiptSummarySimpleGridBuilderName);
            Container.RegisterType<IGridBuilder, SplitReceiptSummaryGridBuilder>(
                GridBuilderNames.ReceiptSummarySplitGridBuilderName);
            Container.RegisterType<IConsignmentEditorPagePresenter, ReceiptSummaryPresenter>(
                "presenter://ertsConsignmentGoodsInPresenter");
            Container.RegisterType<IReceiptSummaryView, ReceiptSummaryView>();
            Container.RegisterType<IGridView<IReceiptSummaryDataRow>, GridViewControl<IReceiptSummaryDataRow>>();

            Container.RegisterType<IGridPresenter<IReleaseNoteSummaryDataRow>, GridPresenter<IReleaseNoteSummaryDataRow>>();
            Container.RegisterType<IGridBuilder, ReleaseNoteSummaryConsolidationGridBuilder>(
                GridBuilderNames.ReleaseNoteSummaryConsolidationGridBuilderName);
            Container.RegisterType<IGridBuilder, ReleaseNoteSummarySimpleGridBuilder>(
                GridBuilderNames.ReleaseNoteSimpleGridBuilderName);
            Container.RegisterType<IGridBuilder, ReleaseNoteSummarySplitGridBuilder>(
                GridBuilderNames.ReleaseNoteSplitGridBuilderName);
            Container.RegisterType<IConsignmentEditorPagePresenter, ReleaseNoteSummaryPresenter>(
                "presenter://ertsConsignmentReleaseNotePresenter");
            Container.RegisterType<IReleaseNoteSummaryView, ReleaseNoteSummaryView>();
            Container.RegisterType<IGridView<IReleaseNoteSummaryDataRow>, GridViewControl<IReleaseNoteSummaryDataRow>>();


            Container.RegisterType<IGridPresenter<IDeliverySummaryDataRow>, GridPresenter<IDeliverySummaryDataRow>>();
            Container.RegisterType<IGridBuilder, DeliverySummaryConsolidationGridBuilder>(
                GridBuilderNames.DeliverySummaryConsolidationGridBuilderName);
            Container.RegisterType<IGridBuilder, DeliverySummarySimpleGridBuilder>(
                GridBuilderNames.DeliverySummarySimpleGridBuilderName);
            Container.RegisterType<IGridBuilder, DeliverySummarySplitGridBuilder>(
                GridBuilderNames.DeliverySummarySplitGridBuilderName);
            Container.RegisterType<IConsignmentEditorPagePresenter, DeliverySummaryPresenter>(
                "presenter://ertsConsignmentGoodsOutPresenter");
            Container.RegisterType<IDeliverySummaryView, DeliverySummaryView>();
            Container.RegisterType<IGridView<IDeliverySummaryDataRow>, GridViewControl<IDeliverySummaryDataRow>>();
            // The pre-arrival consolidation builder is the only pre-arrival grid builder named
            // here. The host presenter and the arrive controller follow it.
            Container.RegisterType<IGridBuilder, PrearrivalConsolidationGridBuilder>(
                GridBuilderNames.PrearrivalConsolidationGridBuildername);
            Container.RegisterType<IErtsPrearrivalConsignmentEditorHostPresenter, PrearrivalConsignmentHostPresenter>();
            Container.RegisterType<IErtsArrivePrearrivalController, ArrivePrearrivalController>();
            // Community handling codes use the toolbar grid presenter and view pair, not the plain
            // grid pair the other row types use.
            Container.RegisterType<IToolbarGridView<BusinessObjectModel.CommunityHandlingCode>, ToolbarGridView<BusinessObjectModel.CommunityHandlingCode>>();
            Container.RegisterType<IToolbarGridPresenter<BusinessObjectModel.CommunityHandlingCode>, ToolbarGridPresenter<BusinessObjectModel.CommunityHandlingCode>>();
            Container.RegisterType<IGridBuilder, CommunityHandlingCodesGridBuilder>(
                GridBuilderNames.CommunityHandlingCodesGridBuilderName);

            Container.RegisterType<IGridPresenter<IReleaseNoteDataRow>, GridPresenter<IReleaseNoteDataRow>>();
            Container.RegisterType<IGridBuilder, ReleaseNoteGridBuilder>(
                GridBuilderNames.ReleaseNoteGridBuilderName);
            Container.RegisterType<IReleaseNotePresenter, ReleaseNotePresenter>();
            Container.RegisterType<IReleaseNoteView, ReleaseNoteView>();
            Container.RegisterType<IGridView<IReleaseNoteDataRow>, GridViewControl<IReleaseNoteDataRow>>();
            Container.RegisterType<IDeleteReleaseNoteController, DeleteReleaseNoteController>();

            Container.RegisterType<IGridPresenter<IAmendGoodsReceiptDataRow>, GridPresenter<IAmendGoodsReceiptDataRow>>();

            // Amend goods receipt has its own builder interface instead of a named IGridBuilder,
            // as do receive goods and receive consolidation.
            Container.RegisterType<IAmendGoodsReceiptGridBuilder, AmendGoodsReceiptGridBuilder>();

            Container.RegisterType<IGridView<IAmendGoodsReceiptDataRow>, GridViewControl<IAmendGoodsReceiptDataRow>>();
            Container.RegisterType<IAmendGoodsReceiptPresenter, AmendGoodsReceiptPresenter>();
            Container.RegisterType<IAmendGoodsReceiptView, AmendGoodsReceiptView>();
            Container.RegisterType<IDeleteErtsController, DeleteErtsController>();
            Container.RegisterType<IErtsGoodsOnHandPagePresenter, ErtsGoodsOnHandPagePresenter>();
            Container.RegisterType<ISplitViewControl<IErtsGoodsOnHandPagePresenter>, SplitViewControl<IErtsGoodsOnHandPagePresenter>>();
            Container.RegisterType<IGridBuilder, GoodsOnHandMainPageGridBuilder>(GridBuilderNames.GoodsOnHandMainPageGridBuilderName);
            Container.RegisterType<IGridPresenter<ErtsGoodsOnHandListViewObject>, GridPresenter<ErtsGoodsOnHandListViewObject>>();
            Container.RegisterType<IGridView<ErtsGoodsOnHandListViewObject>, GridViewControl<ErtsGoodsOnHandListViewObject>>();
            Container.RegisterType<IGoodsOnHandSummaryView, GoodsOnHandSummaryView>();
            Container.RegisterType<IGoodsOnHandSummaryPresenter, GoodsOnHandSummaryPresenter>();
            Container.RegisterType<IReceiveToPresenter, ReceiveToPresenter>();
            Container.RegisterType<IReceiveToView, ReceiveToView>();
            Container.RegisterType<IReceiveConsolidationGridBuilder, ReceiveConsolidationGridBuilder>();
            Container.RegisterType<IReceiveConsolidationPresenter, ReceiveConsolidationPresenter>();
            Container.RegisterType<IReceiveConsolidationView, ReceiveConsolidationView>();
            Container.RegisterType<IGridPresenter<IReceiveConsolidationDataRow>, GridPresenter<IReceiveConsolidationDataRow>>();
            Container.RegisterType<IGridView<IReceiveConsolidationDataRow>, GridViewControl<IReceiveConsolidationDataRow>>();
            Container.RegisterType<IWarehouseLocationPresenter, WarehouseLocationPresenter>();
            Container.RegisterType<IWarehouseLocationSelectionView, WarehouseLocationSelectionView>();

            // Both live-list behaviours use PubSubBindingSourceManagerOnObjectDeletedBehaviour
            // with ErtsInventory as the first type argument. One serves the goods-on-hand list,
            // the other the inventory list, and each pairs a list-item interface with its
            // view-object type.
            Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IErtsGoodsOnHandListItem, ErtsGoodsOnHandListViewObject>,
                PubSubBindingSourceManagerOnObjectDeletedBehaviour<BusinessObjectModel.ErtsInventory, IErtsGoodsOnHandListItem, ErtsGoodsOnHandListViewObject>>();
            Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IErtsInventoryListItem, ErtsInventoryListViewObject>,
                PubSubBindingSourceManagerOnObjectDeletedBehaviour<BusinessObjectModel.ErtsInventory, IErtsInventoryListItem, ErtsInventoryListViewObject>>();

            #region Ets-F

            // The find-inventory page uses a query-host split view and the entity grid types under
            // the SequoiaEntityGrid alias, not the plain grid types used above.
            Container.RegisterType<IQueryHostSplitViewControl<IFindQuanebexInventoryPresenter>, QueryHostSplitViewControl<IFindQuanebexInventoryPresenter>>();
            Container.RegisterType<IFindQuanebexInventoryPresenter, FindQuanebexInventoryPresenter>("presenter://quanebexInventorySearchMainPage");
            Container.RegisterType<SequoiaEntityGrid.ISequoiaEntityGridBuilder, QuanebexInventorySearchGridBuilder>(GridBuilderNames.QuanebexInventorySearchResultsGridBuilderName);

            // ErtsInventoryListViewObject also has a plain GridPresenter and GridViewControl pair
            // above; this status-bar pair is a separate mapping on different interfaces.
            Container.RegisterType<SequoiaEntityGrid.IStatusBarGridPresenter<ErtsInventoryListViewObject>, SequoiaEntityGrid.StatusBarGridPresenter<ErtsInventoryListViewObject>>();
            Container.RegisterType<SequoiaEntityGrid.IStatusBarGridView<ErtsInventoryListViewObject>, SequoiaEntityGrid.StatusBarGridView<ErtsInventoryListViewObject>>();

            // Resolved once. GetCredential is called here, while the mappings are being set up,
            // rather than each time a client is built.
            var credentialService = Container.Resolve<ICredentialService>();

            Container.RegisterType<IQuanebexInventoryServiceFacade, QuanebexInventoryServiceFacade>();
            // InjectionConstructor fixes the constructor arguments at registration time: the
            // endpoint name, the credential fetched now and the IDomainEntitiesProvider resolved
            // now. Every QuanebexServiceClient the container builds later receives these same
            // objects, so a credential obtained after Initialize is not used by this mapping.
            Container.RegisterType<IQuanebexServiceClient, QuanebexServiceClient>(
                new InjectionConstructor("endPointQuanebexServiceNetTcp", credentialService.GetCredential(), Container.Resolve<IDomainEntitiesProvider>()));
            Container.RegisterType<IClientQuanebexMessageProcessingService, ClientQuanebexMessageProcessingService>();
            // Same pattern for the message-processing client: its own endpoint name, a second
            // GetCredential call, and no entities provider.
            Container.RegisterType<IQuanebexMessageProcessingServiceClient, QuanebexMessageProcessingServiceClient>(
                new InjectionConstructor("endPointQuanebexMessageProcessingNetTcp", credentialService.GetCredential()));

            Container.RegisterType<ISendFrxPresenter, SendFrxPresenter>();
            Container.RegisterType<ISendFrxView, SendFrxView>();
            Container.RegisterType<IFinalisationController, FinalisationController>();
            Container.RegisterType<IFinalisationConfirmationPresenter, FinalisationConfirmationPresenter>();
            Container.RegisterType<IFinalisationConfirmationView, FinalisationConfirmationView>();
            Container.RegisterType<IQuanebexEditorNode, QuanebexDocumentsNode>("documents://ErtsInventory");
            Container.RegisterType<IQuanebexDocumentsView, QuanebexDocumentsView>();

            // Proof of delivery brings its own presenter and view, plus a named entity grid
            // builder and grid pair for DeliveredReleaseNoteViewObject rows.
            Container.RegisterType<IQuanebexProofOfDeliveryPresenter, ProofOfDeliveryPresenter>();
            Container.RegisterType<IQuanebexProofOfDeliveryView, ProofOfDeliveryView>();
            Container.RegisterType<SequoiaEntityGrid.ISequoiaEntityGridBuilder, DeliveredReleaseNoteGridBuilder>(GridBuilderNames.DeliveredReleaseNotesGridBuilderName);
            Container.RegisterType<SequoiaEntityGrid.ISequoiaEntityGridPresenter<DeliveredReleaseNoteViewObject>, SequoiaEntityGrid.SequoiaEntityGridPresenter<DeliveredReleaseNoteViewObject>>();
            Container.RegisterType<SequoiaEntityGrid.IGridView<DeliveredReleaseNoteViewObject>, SequoiaEntityGrid.GridViewControl<DeliveredReleaseNoteViewObject>>();
            
            #endregion
        }
    }
}
