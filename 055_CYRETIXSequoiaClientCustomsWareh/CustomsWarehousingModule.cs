/*
 * Plugs the customs warehousing features into the client shell when the module loads. Initialize
 * runs fixed stages against a shared Unity container. It resolves the module controller, puts a
 * tree node in the navigation region, and registers the service client and the views, presenters
 * and grid builders. It then adds menu and toolbar commands that call the controller's commands,
 * fills the lookup-behaviour and expandable-list factories, and finally registers the module with
 * the startable-module service. The registrations are mostly name-keyed, so later resolves by
 * those names find the types recorded here.
 */
using System;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationDeletion;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ImportWarehouseRemovalDataEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetails;
using CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetailsMainPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours;
using CYRETIX.Sequoia.Client.CustomsWarehousing.LookupController;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ProcessRemovalDeclarations;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockAdjustmentEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor.LookupManager;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.LookupManager;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptions;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptionsMainPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing
{
    /// <summary>
    /// Module entry point for the Composite application library. The loader constructs it, with
    /// Unity supplying the four constructor arguments, and then calls Initialize once.
    /// </summary>
    public class CustomsWarehousingModule : IModule
    {
        /// <summary>
        /// Shared container that every stage registers into and resolves from. Registrations made
        /// here are visible to the rest of the client through the same container.
        /// </summary>
        private readonly IUnityContainer m_Container;
        /// <summary>
        /// Used only to reach the navigation region when the tree panel's view is placed.
        /// </summary>
        private readonly IRegionManager m_RegionManager;
        /// <summary>
        /// Creates the two submenus that some of the commands are placed into.
        /// </summary>
        private readonly IToolbarAndMenuService m_ToolbarAndMenuService;
        /// <summary>
        /// Registers each menu command, binding a caption and target submenu to one of the
        /// controller's commands.
        /// </summary>
        private readonly ICueCommandService m_CommandService;
        /// <summary>
        /// Not readonly because it is filled by CreateController rather than the constructor. It
        /// stays null until Initialize has run that first stage.
        /// </summary>
        private CustomsWarehousingModuleController m_Controller;

        /// <summary>
        /// Only stores the injected services. No container work happens here, so nothing is
        /// registered until Initialize runs.
        /// </summary>
        public CustomsWarehousingModule(IUnityContainer container, ICueCommandService cueCommandService, IRegionManager regionManager, IToolbarAndMenuService toolbarAndMenuService)
        {
            m_Container = container;
            m_CommandService = cueCommandService;
            m_RegionManager = regionManager;
            m_ToolbarAndMenuService = toolbarAndMenuService;
        }

        /// <summary>
        /// Notification that is called when the module is loaded
        /// </summary>
        public void Initialize()
        {
            // Must come first: ConfigureNavigation and RegisterCommands read command properties
            // off m_Controller and would hit a null reference if it were still unset. Because the
            // controller is resolved before RegisterViewsAndServices, its constructor dependencies
            // must be resolvable without this module's own registrations.
            CreateController();
            ConfigureNavigation();
            RegisterViewsAndServices();
            RegisterCommands();
            RegisterLookupBehaviours();
            RegisterExpandableGrids();
            RegisterGridLookupInformation();

            // Resolved only after every registration stage has finished.
            IStartableModuleService aStartableModuleService = m_Container.Resolve<IStartableModuleService>();

            // The module name with each space turned into an underscore serves as the first
            // argument, with the unmodified name as the second; a name such as "A B" gives "A_B"
            // and "A B".
            aStartableModuleService.Register(new StartableModuleInfo(Resources.ModuleName.Replace(" ", "_"), Resources.ModuleName));

            
        }

        /// <summary>
        /// Tells the shared grid lookup factory, under this module's name, how a column of
        /// IStockDeclarationAdditionsDeductions rows is backed by ICurrencyLookup.
        /// </summary>
        private void RegisterGridLookupInformation()
        {
            IGridLookupInformationFactory aGridLookupInformationFactory = m_Container.Resolve<IGridLookupInformationFactory>();

            // The entity type matches the item type registered in RegisterExpandableGrids and the
            // grid key in RegisterLookupBehaviours. The two strings are passed as they stand for
            // the factory to interpret.
            aGridLookupInformationFactory.Register(Resources.ModuleName, typeof(IStockDeclarationAdditionsDeductions), typeof(ICurrencyLookup), "Code", "Currency");
        }

        /// <summary>
        /// Sets up the list factory used by the additions-and-deductions grid on the stock
        /// declaration screen.
        /// </summary>
        private void RegisterExpandableGrids()
        {
            // A named registration with ContainerControlledLifetimeManager makes the container
            // hand back one instance for this name. The item-list registration made just below
            // therefore survives to every later resolve of the same name.
            m_Container.RegisterType<IExpandableListFactory, ExpandableListFactory>("listFactory://StockRecordDeclaration", new ContainerControlledLifetimeManager());

            // The name must match the one on the line above exactly. A different name would not
            // return the configured singleton.
            IExpandableListFactory aListFactory = m_Container.Resolve<IExpandableListFactory>("listFactory://StockRecordDeclaration");

            // Pairs the entity interface with the view object used to show its rows. The same pair
            // appears in the ExpandableListControllerPresenter registration at the end of
            // RegisterViewsAndServices.
            aListFactory.RegisterItemList<IStockDeclarationAdditionsDeductions, StockDeclatationAdditionsAndDeductionsViewObject>();
        }

        /// <summary>
        /// Fills two singleton lookup-behaviour factories, one per editor view object, with a
        /// behaviour class per looked-up field.
        /// </summary>
        private void RegisterLookupBehaviours()
        {
            // As with the list factory, the singleton lifetime is what lets the Register calls
            // below reach the same instance the declaration editor later resolves.
            m_Container.RegisterType<ILookupBehaviourFactory<StockDeclarationCombinedDeclarationTypeViewObject>,StockDeclarationLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            var aLookupFactory = m_Container.Resolve<ILookupBehaviourFactory<StockDeclarationCombinedDeclarationTypeViewObject>>();

            // Each key is the lookup interface name, a hyphen and a field suffix, for example
            // "ICurrencyLookup-InvoiceCurrency". The suffix keeps keys distinct even though six
            // currency fields share ICurrencyLookup.
            aLookupFactory.Register<StockDeclarationInvoiceCurrencyLookupBehaviour>(String.Format("{0}-InvoiceCurrency", "ICurrencyLookup"));
            aLookupFactory.Register<StockDeclarationDispatchCountryLookupBehaviour>(String.Format("{0}-DispatchCountry", "ICountryLookup"));
            aLookupFactory.Register<StockDeclarationDeliveryTermLookupBehaviour>(String.Format("{0}-DeliveryTerms", "ICdsDeliveryTermLookup"));
            aLookupFactory.Register<StockDeclarationDeliveryTermLoCodeLookupBehaviour>(String.Format("{0}-DeliveryTermsLoCode", "IUnLocationLookup"));
            aLookupFactory.Register<StockDeclarationBorderTransportCountryLookupBehaviour>(String.Format("{0}-BordertransportCountry", "ICountryLookup"));
            aLookupFactory.Register<StockDeclarationAirportOfLoadingLookupBehaviour>(String.Format("{0}-AirportOfLoading", "IUnLocationLookup"));
            aLookupFactory.Register<StockDeclarationTotalFreightChargesCurrencyLookupBehaviour>(String.Format("{0}-FreightChargesCurrency", "ICurrencyLookup"));
            aLookupFactory.Register<StockDeclarationAllowableDiscountAmountCurrencyLookupBehaviour>(String.Format("{0}-AllowableDiscountCurrency", "ICurrencyLookup"));
            aLookupFactory.Register<StockDeclarationInsuranceCurrencyLookupBehaviour>(String.Format("{0}-InsuranceCurrency", "ICurrencyLookup"));
            aLookupFactory.Register<StockDeclarationOtherChargesCurrencyLookupBehaviour>(String.Format("{0}-OtherChargesCurrency", "ICurrencyLookup"));
            aLookupFactory.Register<StockDeclarationVatAdjustmentCurrencyLookupBehaviour>(String.Format("{0}-VatAdjustmentCurrency", "ICurrencyLookup"));

            // RegisterGrid is keyed by the row entity's interface name rather than a lookup-field
            // pair. This ties the behaviour to the additions-and-deductions grid as a whole.
            aLookupFactory.RegisterGrid<StockDeclarationAdditionsDeductionsLookupBehaviour>("IStockDeclarationAdditionsDeductions");

            // A separate factory instance, typed on the stock item editor's view object, so its
            // keys cannot collide with the declaration factory's keys even where they share a
            // lookup interface.
            m_Container.RegisterType<ILookupBehaviourFactory<StockItemRecordEditorViewObject>, StockItemRecordLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            var aLookupItemFactory = m_Container.Resolve<ILookupBehaviourFactory<StockItemRecordEditorViewObject>>();

            // Same key form as above, for example "ICurrencyLookup-Currency".
            aLookupItemFactory.Register<StockItemRecordCurrencyLookupBehaviour>(string.Format("{0}-Currency", "ICurrencyLookup"));

            aLookupItemFactory.Register<StockItemRecordOriginCountryLookupBehaviour>(string.Format("{0}-OriginCountry", "ICountryLookup"));

            aLookupItemFactory.Register<StockItemRecordPreferentialOriginCountryLookupBehaviour>(string.Format("{0}-PreferentialOriginCountry", "ICountryLookup"));

            aLookupItemFactory.Register<StockItemRecordPreferenceLookupBehaviour>(string.Format("{0}-Preference", "ICdsPreferenceLookup"));

            // Uses String.Format where the neighbouring lines use string.Format. Both name the
            // same method, so the key is built the same way, giving "IVatRateLookup-VatRate".
            aLookupItemFactory.Register<StockItemRecordVatRateLookupBehaviour>(String.Format("{0}-VatRate", "IVatRateLookup"));
        }

        /// <summary>
        /// Registers nearly everything without a lifetime manager, so Unity builds a new instance
        /// on each resolve. Many registrations of the same interface, such as
        /// ISequoiaEntityGridBuilder, carry distinct names; an unnamed second registration would
        /// replace the first.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // ICredentialService must already be registered in the container before this module
            // initializes, or this resolve fails.
            ICredentialService aCredentialService = m_Container.Resolve<ICredentialService>();

            // Service
            m_Container.RegisterType<ICustomsWarehousingServiceClient, CustomsWarehousingServiceClient>(new InjectionConstructor("endPointCustomsWarehousingServiceNetTcp", aCredentialService.GetCredential(), m_Container.Resolve<IDomainEntitiesProvider>()));

            //Stock Record Find Page
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FindWarehouseStockGridBuilder>("grid://warehouseStockSearchList");
            // Generic presenter and view pairs are registered per view object type. A closed
            // generic registration like this only answers resolves for that exact type argument.
            m_Container.RegisterType<IStatusBarGridPresenter<FindWarehouseStockViewObject>, StatusBarGridPresenter<FindWarehouseStockViewObject>>();
            m_Container.RegisterType<IStatusBarGridView<FindWarehouseStockViewObject>, StatusBarGridView<FindWarehouseStockViewObject>>();

            m_Container.RegisterType<IQueryHostSplitViewControl<IFindWarehouseStockRecordPresenter>, QueryHostSplitViewControl<IFindWarehouseStockRecordPresenter>>();
            m_Container.RegisterType<IStockRecordSummaryView, StockRecordSummaryView>();
            m_Container.RegisterType<IStockRecordSummaryPresenter, StockRecordSummaryPresenter>();
            // The presenter name is how other code selects this page, so renaming it must be
            // matched wherever that string is used.
            m_Container.RegisterType<IFindWarehouseStockRecordPresenter, FindWarehouseStockRecordPresenter>("presenter://findWarehouseStockRecord");

            //Incomplete Stock List Page
            m_Container.RegisterType<ISplitViewControl<IIncompleteStockDetailsMainPagePresenter>, SplitViewControl<IIncompleteStockDetailsMainPagePresenter>>();
            // Named so it can be resolved by key alongside the other main-page presenters.
            m_Container.RegisterType<IIncompleteStockDetailsMainPagePresenter, IncompleteStockDetailsMainPagePresenter>("presenter://incompleteStock");

            //Incomplete Stock Summary Page View
            m_Container.RegisterType<IIncompleteStockDetailsSummaryView, IncompleteStockDetailsSummaryView>();
            m_Container.RegisterType<IIncompleteStockDetailsSummaryPresenter, IncompleteStockDetailsSummaryPresenter>();

            //Incomplete Stock List Page
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IncompleteStockItemViewObject>, SequoiaEntityGridPresenter<IncompleteStockItemViewObject>>();
            // The grid view implementation is bound to the incomplete stock view object, matching
            // the presenter on the line above.
            m_Container.RegisterType<IGridView<IncompleteStockItemViewObject>, GridViewControl<IncompleteStockItemViewObject>>();

            // The first type argument appears twice in the implementation, giving it three type
            // arguments where the interface has two.
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IStockDetailsIncompleteListItem, IncompleteStockItemViewObject>, RecordIdentifierObjectDeletedBehaviour<IStockDetailsIncompleteListItem, IStockDetailsIncompleteListItem, IncompleteStockItemViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockDetailsIncompleteListGridBuilder>("grid://incompleteStockDetailsList");

            m_Container.RegisterType<IToolbarGridPresenter<StockRecordItemViewObject>, ToolbarGridPresenter<StockRecordItemViewObject>>();
            m_Container.RegisterType<IToolbarGridView<StockRecordItemViewObject>, ToolbarGridView<StockRecordItemViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockItemGridBuilder>("grid://stockItemsList");

            // Two lookup controllers share one interface and are told apart only by their names.
            m_Container.RegisterType<IStockRecordItemLookupController, StockOwnerLookupController>("lookupController://stockItemOwner");
            m_Container.RegisterType<IStockRecordItemLookupController, WarehouseSiteLookupController>("lookupController://stockItemWarehouseSite");

            m_Container.RegisterType<IStockRecordEditorHostView, StockRecordEditorHostView>();
            m_Container.RegisterType<IStockRecordEditorHostPresenter, StockRecordEditorHostPresenter>();

            m_Container.RegisterType<IStockDetailsView, StockDetailsView>();
            m_Container.RegisterType<IStockDetailsPresenter, StockDetailsPresenter>();

            m_Container.RegisterType<IStockItemRowLookupManager, StockItemRowLookupManager>();

            m_Container.RegisterType<IStockDeclarationCombinedDeclarationTypeView, StockDeclarationCombinedDeclarationTypeView>();
            m_Container.RegisterType<IStockDeclarationCombinedDeclarationTypePresenter, StockDeclarationCombinedPresenter>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IWarehouseSiteLookup>, SequoiaEntityGridPresenter<IWarehouseSiteLookup>>();
            m_Container.RegisterType<IGridView<IWarehouseSiteLookup>, GridViewControl<IWarehouseSiteLookup>>();

            // The grid name embeds the lookup interface name, unlike the other grid keys.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WarehouseSiteLookupGridBuilder>("grid://IWarehouseSiteLookupSequoiaEntityLookupGrid");

            m_Container.RegisterType<IRemoveFromSingleStockItemPresenter, RemoveFromSingleStockItemPresenter>();
            m_Container.RegisterType<IRemoveFromSingleStockItemView, RemoveFromSingleStockItemView>();

            m_Container.RegisterType<IToolbarGridPresenter<AiStatementViewObject>, ToolbarGridPresenter<AiStatementViewObject>>();
            m_Container.RegisterType<IToolbarGridView<AiStatementViewObject>, ToolbarGridView<AiStatementViewObject>>();

            // Each toolbar grid pair is followed by the named builder that lays out that grid's
            // columns.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockRecordItemAiStatementGridBuilder>("grid://stockItemRecordAiStatementList");

            m_Container.RegisterType<IToolbarGridPresenter<DocumentViewObject>, ToolbarGridPresenter<DocumentViewObject>>();
            m_Container.RegisterType<IToolbarGridView<DocumentViewObject>, ToolbarGridView<DocumentViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockRecordItemDocumentGridBuilder>("grid://stockItemRecordDocumentList");

            m_Container.RegisterType<IToolbarGridPresenter<RemovalViewObject>, ToolbarGridPresenter<RemovalViewObject>>();
            m_Container.RegisterType<IToolbarGridView<RemovalViewObject>, ToolbarGridView<RemovalViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockRecordItemRemovalGridBuilder>("grid://stockItemRecordRemovalList");
            // A second removal grid builder under its own name, so both removal layouts can be
            // resolved side by side.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockRecordItemRemovalForCdsGridBuilder>("grid://stockItemRecordRemovalForCdsList");

            m_Container.RegisterType<IToolbarGridPresenter<StockEventViewObject>, ToolbarGridPresenter<StockEventViewObject>>();
            m_Container.RegisterType<IToolbarGridView<StockEventViewObject>, ToolbarGridView<StockEventViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockEventListGridBuilder>("grid://stockEventList");

            m_Container.RegisterType<IStockItemRecordEditorView, StockItemRecordEditorView>();
            m_Container.RegisterType<IStockItemRecordEditorPresenter, StockItemRecordEditorPresenter>();

            m_Container.RegisterType<IStockItemRecordAiStatementLookupManager, StockItemRecordAiStatementLookupManager>();

            m_Container.RegisterType<IStockItemRecordDocumentLookupManager, StockItemRecordDocumentLookupManager>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<StockRemovalExceptionsListViewObject>, SequoiaEntityGridPresenter<StockRemovalExceptionsListViewObject>>();
            m_Container.RegisterType<IGridView<StockRemovalExceptionsListViewObject>, GridViewControl<StockRemovalExceptionsListViewObject>>();
                
            // Same deleted-record behaviour pattern as the incomplete stock list, here for stock
            // removal exceptions.
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IStockRemovalListItem, StockRemovalExceptionsListViewObject>, RecordIdentifierObjectDeletedBehaviour<IStockRemovalListItem, IStockRemovalListItem, StockRemovalExceptionsListViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockRemovalExceptionGridBuilder>("grid://stockRemovalExceptionsList");

            m_Container.RegisterType<IStockRemovalExceptionsSummaryView, StockRemovalExceptionsSummaryView>();
            m_Container.RegisterType<IStockRemovalExceptionsSummaryPresenter, StockRemovalExceptionsSummaryPresenter>();
                        
            m_Container.RegisterType<ISplitViewControl<IStockRemovalExceptionsMainPagePresenter>, SplitViewControl<IStockRemovalExceptionsMainPagePresenter>>();
            m_Container.RegisterType<IStockRemovalExceptionsMainPagePresenter, StockRemovalExceptionsMainPagePresenter>("presenter://stockRemovalExceptions");

            m_Container.RegisterType<IProcessRemovalDeclarationsDialog, ProcessRemovalDeclarationsDialog>();
            m_Container.RegisterType<IProcessRemovalDeclarationsPresenter, ProcessRemovalDeclarationsPresenter>();

            m_Container.RegisterType<IStockAdjustmentEventPresenter, StockAdjustmentEventPresenter>();
            m_Container.RegisterType<IStockAdjustmentEventView, StockAdjustmentEventView>();

            m_Container.RegisterType<IChangeOwnerEventPresenter, ChangeOwnerEventPresenter>();
            m_Container.RegisterType<IChangeOwnerEventView, ChangeOwnerEventView>();

            m_Container.RegisterType<ICreateStockEventView, CreateStockEventView>();
            m_Container.RegisterType<ICreateStockEventDialogPresenter, CreateStockEventDialogPresenter>();
            // Two stock event creators are registered under the keys "SA" and "CO". Resolving
            // IStockEventCreator by any other name finds no registration here.
            m_Container.RegisterType<IStockEventCreator, StockAdjustmentEventCreator>("SA");
            m_Container.RegisterType<IStockEventCreator, ChangeOwnerEventCreator>("CO");

            //Remove Find Page
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FindWarehouseRemovalsGridBuilder>("grid://warehouseRemovalsSearchList");
            m_Container.RegisterType<IStatusBarGridPresenter<FindWarehouseRemovalsViewObject>, StatusBarGridPresenter<FindWarehouseRemovalsViewObject>>();
            m_Container.RegisterType<IStatusBarGridView<FindWarehouseRemovalsViewObject>, StatusBarGridView<FindWarehouseRemovalsViewObject>>();

            m_Container.RegisterType<IQueryHostSplitViewControl<IFindStockRemovalsPresenter>, QueryHostSplitViewControl<IFindStockRemovalsPresenter>>();
            m_Container.RegisterType<IFindStockRemovalSummaryView, FindStockRemovalSummaryView>();
            m_Container.RegisterType<IFindStockRemovalSummaryPresenter, FindStockRemovalSummaryPresenter>();
            m_Container.RegisterType<IFindStockRemovalsPresenter, FindStockRemovalsPresenter>("presenter://findWarehouseStockRemoval");

            m_Container.RegisterType<IRemovalListView, RemovalListView>();
            m_Container.RegisterType<IRemovalListPresenter, RemovalListPresenter>();

            m_Container.RegisterType<IToolbarGridPresenter<RemovalListViewObject>, ToolbarGridPresenter<RemovalListViewObject>>();
            m_Container.RegisterType<IToolbarGridView<RemovalListViewObject>, ToolbarGridView<RemovalListViewObject>>();

            // Named so a confirmation step can pick this action by its key.
            m_Container.RegisterType<IActionToConfirm, StockRemovalUnlinkFromDeclarationConfirmationAction>("actionToConfirm://stockRemovalDeclarationDeletionAction");

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IDutyVatLiabilityReportRow>, SequoiaEntityGridPresenter<IDutyVatLiabilityReportRow>>();
            m_Container.RegisterType<IGridView<IDutyVatLiabilityReportRow>, GridViewControl<IDutyVatLiabilityReportRow>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, DutyVatLiabilityReportGridBuilder>("grid://dutyVatLiabilityReportGrid");

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IAuditReportRow>, SequoiaEntityGridPresenter<IAuditReportRow>>();
            m_Container.RegisterType<IGridView<IAuditReportRow>, GridViewControl<IAuditReportRow>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockRecordAuditReportGridBuilder>("grid://auditReportGrid");

            m_Container.RegisterType<ISplitViewControl<IDeclarationsAwaitingAcceptanceMainPagePresenter>, SplitViewControl<IDeclarationsAwaitingAcceptanceMainPagePresenter>>();
            // The presenter key differs from the builder key two lines below, which ends in
            // "GridBuilderName".
            m_Container.RegisterType<IDeclarationsAwaitingAcceptanceMainPagePresenter, DeclarationsAwaitingAcceptanceMainPagePresenter>("presenter://declarationsAwaitingAcceptance");
            m_Container.RegisterType<ISequoiaEntityGridPresenter<DeclarationAwaitingAcceptanceListViewObject>, SequoiaEntityGridPresenter<DeclarationAwaitingAcceptanceListViewObject>>();
            m_Container.RegisterType<IGridView<DeclarationAwaitingAcceptanceListViewObject>, GridViewControl<DeclarationAwaitingAcceptanceListViewObject>>();
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IDeclarationAwaitingAcceptanceListItem, DeclarationAwaitingAcceptanceListViewObject>, RecordIdentifierObjectDeletedBehaviour<IDeclarationAwaitingAcceptanceListItem, IDeclarationAwaitingAcceptanceListItem, DeclarationAwaitingAcceptanceListViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, DeclarationsAwaitingAcceptanceGridBuilder>("grid://declarationsAwaitingAcceptanceGridBuilderName");
            m_Container.RegisterType<IDeclarationsAwaitingAcceptanceSummaryPresenter, DeclarationsAwaitingAcceptanceSummaryPresenter>();
            m_Container.RegisterType<IDeclarationsAwaitingAcceptanceSummaryView, DeclarationsAwaitingAcceptanceSummaryView>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IStockRemovalReportItem>, SequoiaEntityGridPresenter<IStockRemovalReportItem>>();
            m_Container.RegisterType<IGridView<IStockRemovalReportItem>, GridViewControl<IStockRemovalReportItem>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WarehouseRemovalReportGridBuilder>("grid://removalReportGridBuilderName");

            // Registered under a presenter key so the product code lookup can be resolved by name.
            m_Container.RegisterType<ILookupContentPresenter, ProductCodeLookupPresenter>("presenter://productCodeLookupPresenter");

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IStockItemProductCode>, SequoiaEntityGridPresenter<IStockItemProductCode>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, SequoiaProductCodeLookupGridBuilder>("grid://IStockItemProductCodeSequoiaEntityLookupGrid");
            m_Container.RegisterType<IGridView<IStockItemProductCode>, GridViewControl<IStockItemProductCode>>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<AvailableStockItemViewObject>, SequoiaEntityGridPresenter<AvailableStockItemViewObject>>();
            m_Container.RegisterType<IGridView<AvailableStockItemViewObject>, GridViewControl<AvailableStockItemViewObject>>();
            // Builder for the grid of stock items offered for removal.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AvailableStockItemsForRemovalGridBuilder>("grid://stockItemsAvailableForRemovalGrid");

            m_Container.RegisterType<IRemoveByProductCodeView, RemoveByProductCodeView>();
            m_Container.RegisterType<IRemoveByProductCodePresenter, RemoveStockByProductCodePresenter>();            

            m_Container.RegisterType<ISequoiaEntityGridBuilder, ExternalRemovalDataListGridBuilder>("grid://externalRemovalDataListGridBuilder");
            m_Container.RegisterType<ISplitViewControl<IExternalRemovalDataMainPagePresenter>, SplitViewControl<IExternalRemovalDataMainPagePresenter>>();
            // The key names external stock removals processing, not the main page type name.
            m_Container.RegisterType<IExternalRemovalDataMainPagePresenter, ExternalRemovalDataMainPagePresenter>("presenter://externalStockRemovalsProcessing");

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IExternalRemovalDataListItem>, SequoiaEntityGridPresenter<IExternalRemovalDataListItem>>();
            m_Container.RegisterType<IGridView<IExternalRemovalDataListItem>, GridViewControl<IExternalRemovalDataListItem>>();
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IExternalRemovalDataListItem, ExternalRemovalDataListItemViewObject>, RecordIdentifierObjectDeletedBehaviour<IExternalRemovalDataListItem, IExternalRemovalDataListItem, ExternalRemovalDataListItemViewObject>>();

            m_Container.RegisterType<IExternalRemovalDataSummaryPresenter, ExternalRemovalDataSummaryPresenter>();
            m_Container.RegisterType<IExternalRemovalDataSummaryView, ExternalRemovalDataSummaryView>();

            m_Container.RegisterType<IImportWarehouseRemovalDataView, ImportWarehouseRemovalDataView>();
            m_Container.RegisterType<IImportWarehouseRemovalDataView, ImportWarehouseRemovalDataView>();
            // Import removal data presenter, paired with its view above.
            m_Container.RegisterType<IImportWarehouseRemovalDataPresenter, ImportWarehouseRemovalDataPresenter>();

            m_Container.RegisterType<IImportedRemovalsView, ImportedRemovalsView>();
            m_Container.RegisterType<IImportedRemovalsPresenter, ImportedRemovalsPresenter>();

            m_Container.RegisterType<IStockDeclarationValueBuildUpManager, StockDeclarationValueBuildUpManager>();

            // Closes the expandable list presenter over the same entity and view object pair that
            // RegisterExpandableGrids gave to the list factory.
            m_Container.RegisterType<IExpandableListControllerPresenter<IStockDeclarationAdditionsDeductions, StockDeclatationAdditionsAndDeductionsViewObject>, ExpandableListControllerPresenter<IStockDeclarationAdditionsDeductions, StockDeclatationAdditionsAndDeductionsViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<StockDeclatationAdditionsAndDeductionsViewObject>, SequoiaEntityGridPresenter<StockDeclatationAdditionsAndDeductionsViewObject>>();
            m_Container.RegisterType<IGridView<StockDeclatationAdditionsAndDeductionsViewObject>, GridViewControl<StockDeclatationAdditionsAndDeductionsViewObject>>();
            // Builder used for the additions-and-deductions grid handled by the list factory and
            // lookup behaviours above.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, StockDeclarationAdditionsAndDeductionsGridBuilder>("grid://additionsAndDeductionsGridBuilder");

        }

        /// <summary>
        /// Resolves the concrete controller class. Unity can build a concrete type without an
        /// explicit registration.
        /// </summary>
        private void CreateController()
        {
            m_Controller = m_Container.Resolve<CustomsWarehousingModuleController>();
        }

        /// <summary>
        /// Initialises the tree panel with the module name, the module key, a popup menu name and
        /// the controller's activate command, then shows its view in the navigation region.
        /// </summary>
        private void ConfigureNavigation()
        {
            ITreeNavigationPanelPresenter aTreeNavigationPanelPresenter = m_Container.Resolve<ITreeNavigationPanelPresenter>();

            aTreeNavigationPanelPresenter.Intialise(Resources.ModuleName, "module://customsWarehousing", "popupMenu://customsWarehousingNavigationMenu", m_Controller.ActivateMainPageCommand);
            m_RegionManager.Regions["region://navigationOptions"].Add(aTreeNavigationPanelPresenter.View, "module://customsWarehousing");

            // Runs after the view is in the region.
            aTreeNavigationPanelPresenter.RefreshNodes();
        }

        /// <summary>
        /// Each RegisterCommand call takes a caption from resources, a submenu key and one of the
        /// controller's commands. The controller must therefore be set before this runs.
        /// </summary>
        private void RegisterCommands()
        {
            m_CommandService.RegisterCommand(null, Resources.FindStockRecordMenuCaption, null, "CustomsWarehousingList", 10, "Find Stock Record", m_Controller.FindStockRecordCommand, "subMenu://findMenu");
            m_CommandService.RegisterCommand(null, Resources.FindStockRemovalMenuCaption, null, "CustomsWarehousingList", 11, "Find Stock Removal", m_Controller.FindStockRemovalCommand, "subMenu://findMenu");

            m_ToolbarAndMenuService.AddSubMenu("subMenu://customsWarehousingMenu", Resources.CustomsWarehousingMainMenuCaption, 15, "Main Menu", "bar://mainMenu");
            m_CommandService.RegisterCommand(null, Resources.ProcessRemovalDeclarationsMenuCaption, null, "CustomsWarehousingList", 0, "Process Removal Declarations", m_Controller.ProcessRemovalDeclarationsCommand, "subMenu://customsWarehousingMenu");

            // Same rule: this toolbar submenu is created before the three commands that target it.
            m_ToolbarAndMenuService.AddSubMenu("subMenu://newCustomsWarehousingMenu", Resources.CustomsWarehousingToolbarCaption, 20, "CustomsWarehousingList", "subMenu://newMenu", "bar://toolbar");
            m_CommandService.RegisterCommand(null, Resources.CreateDutyPaidStockMenuCaption, null, "CustomsWarehousingList", 0, "Create Duty Paid Stock", m_Controller.CreateDutyPaidStockCommand, "subMenu://newCustomsWarehousingMenu");
            // Unlike the lines above, this call passes the resource caption where they pass a
            // literal description string.
            m_CommandService.RegisterCommand(null, Resources.RemoveGoodsByProductCodeMenuCaption, null, "CustomsWarehousingList", 1, Resources.RemoveGoodsByProductCodeMenuCaption, m_Controller.RemoveGoodsByProductCodeCommand, "subMenu://newCustomsWarehousingMenu");

            // Last command placed in the new customs warehousing submenu. It binds the import
            // command that reads removal data from a file.
            m_CommandService.RegisterCommand(null, Resources.ImportDataFromFileMenuCaption, null, "CustomsWarehousingList", 2, Resources.ImportDataFromFileMenuCaption, m_Controller.ImportRemovalDataFromFileCommand, "subMenu://newCustomsWarehousingMenu");
        }
    }
}
