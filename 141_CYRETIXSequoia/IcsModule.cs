/*
 * Wires the ICS client module into a Unity container and the host shell when the module is loaded.
 * Initialize first checks a user setting. If the module is enabled, it runs a fixed series of
 * private steps that register types in the container, fill module-level registries (lookup
 * information, view object populators, expandable lists, lookup behaviours, grid lookups),
 * register global events, add a search provider and place menu commands. The container given to
 * the constructor is the shared state: later steps resolve factories or the controller that
 * earlier steps registered, so the order of the steps matters.
 */
namespace CYRETIX.Sequoia.Client.Ics
{
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Threading;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports;
    using CYRETIX.Sequoia.Client.Ics.LookupManagement;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
    using CYRETIX.Sequoia.Client.Ics.DeclarationCreation;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization.Factories;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories.ViewObjectPopulators.Implementations;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Header;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Item;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjectBuilder;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
    using CYRETIX.Sequoia.Client.Ics.ExpandableLists;
    using CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration;
    using CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup;
    using CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup.Operator;
    using CYRETIX.Sequoia.Client.Ics.FindIcsDeclarationTemplate;
    using CYRETIX.Sequoia.Client.Ics.GlobalSearchProviders;
    using CYRETIX.Sequoia.Client.Ics.GridBuilders;
    using CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor;
    using CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor.MessageInfoProviders;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3A50;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3F50;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N01;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N03;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N09;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N10;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N99;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3Q02;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3Q04;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3R01;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3R02;
    using CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3R07;
    using CYRETIX.Sequoia.Client.Ics.Job;
    using CYRETIX.Sequoia.Client.Ics.TemplateEditor;
    using CYRETIX.Sequoia.Client.Ics.TemplateManagers;
    using CYRETIX.Sequoia.Client.Ics.TemplateSaveDialog;
    using CYRETIX.Sequoia.Client.Ics.Validation;
    using CYRETIX.Sequoia.Client.Ics.ConsignmentTask;
    using CYRETIX.Sequoia.Client.Ics.ConsignmentTask.IcsDeclarationTask;
    using CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using ExpandableItemListController = CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.ConsignmentTask;
    using CYRETIX.Sequoia.Client.Interface.Declaration;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Ics.DeclarationReplicator;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;
    using CYRETIX.Sequoia.ValidationRulesEngine;
    using CYRETIX.Sequoia.Server.Client.IcsDeclarationBuilderService;
    using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
    using CYRETIX.Sequoia.Server.Client.LookupService;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using GridBuilderNames = CYRETIX.Sequoia.Client.Ics.Constants.GridBuilderNames;

    /// <summary>
    /// Implements the composite framework's IModule contract, so the framework creates this class
    /// through the container and then calls Initialize. The constructor only stores its
    /// dependencies. All registration work waits until Initialize, which keeps construction free of
    /// side effects on the shared container.
    /// </summary>
    public class IcsModule : IModule
    {
        /// <summary>
        /// The logger is keyed by the type that declares this static initializer, found through
        /// reflection, which is IcsModule itself. Because the field is static, one logging service
        /// instance is shared by every IcsModule object.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The services below arrive through constructor injection and are kept read-only. Each is
        /// used by exactly one registration step: commands, event publication, reference search,
        /// the user-setting check and menus.
        /// </summary>
        private readonly CYRETIX.Sequoia.Client.Interface.Services.ICueCommandService m_CueCommandService;
        private readonly CYRETIX.Sequoia.Client.Interface.Services.IEventPublicationService m_EventPublicationService;
        private readonly CYRETIX.Sequoia.Client.Interface.Services.IReferenceSearchService m_ReferenceSearchService;
        private readonly CYRETIX.Sequoia.Composite.WinForms.Services.IUserInfoService m_UserInfoService;
        private readonly IRegionManager m_RegionManager;
        /// <summary>
        /// Not read-only, because it is assigned in CreateModuleController after construction. It
        /// stays null until that step runs inside Initialize, and RegisterCommands reads three
        /// command objects from it, so the controller must be created before commands are
        /// registered.
        /// </summary>
        private IcsModuleController m_IcsModuleController;
        /// <summary>
        /// The Unity container that receives every mapping made here. Other modules resolve from
        /// the same container, so names and lifetimes chosen below are visible to them.
        /// </summary>
        private readonly IUnityContainer m_Container;
        private readonly IToolbarAndMenuService m_ToolbarAndMenuService;

        /// <summary>
        /// Takes every collaborator from the container that builds the module. Nothing is validated
        /// here; a null service would surface only when Initialize or a registration step first
        /// uses it.
        /// </summary>
        public IcsModule(IUnityContainer container,
            IRegionManager regionManager,
            CYRETIX.Sequoia.Client.Interface.Services.IEventPublicationService eventPublicationService,
            CYRETIX.Sequoia.Client.Interface.Services.ICueCommandService cueCommandService,
            CYRETIX.Sequoia.Composite.WinForms.Services.IUserInfoService userInfoService,
            CYRETIX.Sequoia.Client.Interface.Services.IReferenceSearchService referenceSearchService,
            IToolbarAndMenuService toolbarAndMenuService)
        {
            m_Container = container;
            m_UserInfoService = userInfoService;
            m_RegionManager = regionManager;
            m_CueCommandService = cueCommandService;
            m_ReferenceSearchService = referenceSearchService;
            m_EventPublicationService = eventPublicationService;
            m_ToolbarAndMenuService = toolbarAndMenuService;

        }

        /// <summary>
        /// Runs the registration steps in a set order. RegisterViewsAndServices must come before
        /// CreateModuleController, because the controller is resolved as the singleton mapped
        /// there. CreateModuleController must come before RegisterCommands, because the commands
        /// read members of the controller. The later steps each resolve or fill their own
        /// factories.
        /// </summary>
        public void Initialize()
        {
            // When the user setting says the ICS2 module is off, Initialize returns before any
            // step. None of this module's container mappings, events, search providers or menu
            // entries then exist for the rest of the session.
            if (!m_UserInfoService.IsIcs2ModuleEnabled())
            {
                return;
            }

            // Registers the container mappings, including the controller singleton and the service
            // clients, that the steps after it resolve.
            RegisterViewsAndServices();
            // Resolves and keeps the module controller; RegisterCommands depends on it being set.
            CreateModuleController();
            RegisterCommands();
            RegisterSearchProviders();
            RegisterGlobalEvents();
            RegisterGridBuilders();
            RegisterExpandableLists();
            RegisterDeclarationEditorFactories();
            RegisterLookupBehaviours();
            RegisterLookupInformation();
            RegisterGridLookupInformation();
            

        }

        /// <summary>
        /// Fills the lookup information factory with one information object per lookup field. Each
        /// call pairs a lookup interface type, used as the key, with a new information instance.
        /// ILookupInfoFactory is resolved here, not registered, so it must already be resolvable
        /// from the container before Initialize reaches this step.
        /// </summary>
        private void RegisterLookupInformation()
        {
            // Resolved once and used for every call below. The registrations only persist if the
            // container returns the same factory instance to later callers.
            var lookupInfoFactory = m_Container.Resolve<ILookupInfoFactory>();

            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsCustomsOfficeOfFirstEntryLookup),
                new IcsCustomsOfficeFirstArrivalLookupCodeInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsDocumentTypeCommonLookup),
                new IcsDocumentTypeLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsTypeOfMeansOfTransportLookup),
                new IcsTypeOfMeansOfTransportLookupCodeInformation());
            // The transport-means lookup type is used as a key twice, once with a code information
            // object and once with a grid code information object. The type alone therefore does
            // not tell these two entries apart.
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsTypeOfMeansOfTransportLookup),
                new IcsTypeOfMeansOfTransportLookupGridCodeInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsKindOfPackagesLookup),
                new IcsPackageLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsUnDangerousGoodsCodeLookup),
                new IcsUnDangerousGoodsCodeLookupInformation());
            // Six information objects share the key IUnLocationLookup: places of loading,
            // delivery, acceptance and unloading, plus the house-level acceptance and delivery
            // places. How the factory keeps or chooses among entries with the same key is decided
            // inside RegisterLookupInformation.
            lookupInfoFactory.RegisterLookupInformation(typeof(IUnLocationLookup),
                new IcsPlaceOfLoadingUnlocationLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IUnLocationLookup),
                new IcsPlaceOfDeliveryUnlocationLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IUnLocationLookup),
                new IcsPlaceOfAcceptanceUnlocationLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IUnLocationLookup),
                new IcsHousePlaceOfAcceptanceUnlocationLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IUnLocationLookup),
                new IcsHousePlaceOfDeliveryUnlocationLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IUnLocationLookup),
                new IcsPlaceOfUnloadingUnlocationLookupInformation());

            // The five container and supply-chain related entries below each use a distinct lookup
            // interface as their key.
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsAdditionalInformationCodeLookup),
                new IcsAdditionalInformationCodeLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsAdditionalSupplyChainActorRoleCodeLookup),
                                                        new IcsAdditionalSupplyChainActorsRoleLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsContainerSizeAndTypeIdentificationLookup),
                                                        new IcsContainerSizeAndTypeIdentificationLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsContainerSupplierTypeCodeLookup),
                                                        new IcsContainerSupplierTypeCodeLookupInformation());
            lookupInfoFactory.RegisterLookupInformation(typeof(IIcsContainerPackedStatusLookup),
                                                        new IcsContainerPackedStatusLookupInformation());

        }

        private void RegisterDeclarationEditorFactories()
        {
            // Registered with ContainerControlledLifetimeManager so the container hands out one
            // shared instance. Without it, the Resolve on the next line would build a throwaway
            // factory, and the populators registered on it would be missing from every later
            // resolve.
            m_Container.RegisterType<DeclarationEditor.Factories.IViewObjectPopulatorFactory,
                DeclarationEditor.Factories.ViewObjectPopulatorFactory>(new ContainerControlledLifetimeManager());
            var populatorFactory = m_Container.Resolve<DeclarationEditor.Factories.IViewObjectPopulatorFactory>();
            // Only the populator type is passed, as a generic argument, so the factory decides
            // when to create instances. All eight keys here are distinct.
            populatorFactory.RegisterPopulator<ReEntryIndicatorViewObjectPopulator>("viewObjectPopulatorFactory://icsReEntryIndicatorViewObjectPopulatorUri");
            populatorFactory.RegisterPopulator<RepresentativeStatusCodeViewObjectPopulator>("viewObjectPopulatorFactory://icsRepresentativeStatusCodeViewObjectPopulatorUri");
            populatorFactory.RegisterPopulator<TransportModeViewObjectPopulator>("viewObjectPopulatorFactory://icsTransportModeViewObjectPopulatorUri");
            populatorFactory.RegisterPopulator<TypeOfIdentificationOfMeansOfTransportViewObjectPopulator>("viewObjectPopulatorFactory://icsTypeOfIdentificationOfMeansOfTransportViewObjectPopulatorUri");
            populatorFactory.RegisterPopulator<TypeOfMeansOfTransportViewObjectPopulator>("viewObjectPopulatorFactory://icsTypeOfMeansOfTransportViewObjectPopulatorUri");
            populatorFactory.RegisterPopulator<TransportChargesMethodOfPaymentViewObjectPopulator>("viewObjectPopulatorFactory://icsTransportChargesMethodOfPaymentViewObjectPopulatorUri");
            populatorFactory.RegisterPopulator<TransportDocumentTypeViewObjectPopulator>("viewObjectPopulatorFactory://icsTransportDocumentTypeViewObjectPopulatorUri");
            populatorFactory.RegisterPopulator<SpecificCircumstanceIndicatorViewObjectPopulator>("viewObjectPopulatorFactory://icsSpecificCircumstanceIndicatorViewObjectPopulatorUri");
        }

        /// <summary>
        /// Registers the module's global events with the publication service, each under a string
        /// name and with a payload type. The open and template-find events carry a string payload;
        /// the create event carries a CreateIcsDeclarationEventPayload.
        /// </summary>
        private void RegisterGlobalEvents()
        {
            m_EventPublicationService.RegisterEvent<Events.OpenIcsDeclarationEvent, string>("event://ics/openDeclaration");
            m_EventPublicationService.RegisterEvent<CreateIcsDeclarationEvent, CreateIcsDeclarationEventPayload>("event://ics/createDeclaration");
            m_EventPublicationService.RegisterEvent<Events.ShowIcsDeclarationTemplateFindEvent, string>("event://presenter://findIcsDeclarationTemplate");
        }

        /// <summary>
        /// Adds the LRN search provider to the reference search service. The provider is built by
        /// the container, so its constructor dependencies are resolved from mappings made earlier
        /// in Initialize.
        /// </summary>
        private void RegisterSearchProviders()
        {
            m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<IcsDeclarationLrnSearchProvider>());            
        }

        /// <summary>
        /// Sets up two list factories. The first is the header expandable list factory, with one
        /// view object type per header collection. The second is a named item list factory, with
        /// view object types for the house and item levels. Both are made singletons before being
        /// filled, so the entries survive for later resolves.
        /// </summary>
        private void RegisterExpandableLists()
        {
            // Singleton lifetime keeps the three RegisterList calls below attached to the instance
            // that consumers resolve later.
            m_Container.RegisterType<IIcsDeclarationHeaderExpandableListFactory, IcsDeclarationHeaderExpandableListFactory>(new ContainerControlledLifetimeManager());
            var expandableListFactory = m_Container.Resolve<IIcsDeclarationHeaderExpandableListFactory>();

            // Each call maps a declaration entity interface to the header view object used to show
            // rows of that collection.
            expandableListFactory.RegisterList<IIcsRoutingCountry, IcsDeclarationHeaderRoutingCountriesViewObject>();
            expandableListFactory.RegisterList<IIcsSupportingDocument, IcsDeclarationHeaderSupportingDocumentViewObject>();
            expandableListFactory.RegisterList<IIcsAdditionalSupplyChainActor, IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject>();

            m_Container.RegisterType<ExpandableItemListController.IExpandableListFactory, ExpandableItemListController.ExpandableListFactory>("listFactory://IcsDeclaration", new ContainerControlledLifetimeManager());

            // The name here must match the registration above character for character, or Unity
            // would resolve a different (or no) instance.
            var expandableItemListFactory = m_Container.Resolve<ExpandableItemListController.IExpandableListFactory>("listFactory://IcsDeclaration");

            // The optional string separates entries that share an entity interface. For example,
            // IIcsSupportingDocument is mapped to a house view object under House and to an item
            // view object under Item.
            expandableItemListFactory.RegisterItemList<IIcsSupportingDocument, IcsDeclarationHouseSupportingDocumentViewObject>("House");
            expandableItemListFactory.RegisterItemList<IIcsAdditionalInformation, IcsDeclarationHouseAdditionalInformationViewObject>("House");
            expandableItemListFactory.RegisterItemList<IIcsAdditionalSupplyChainActor, IcsDeclarationHouseAdditionalSupplyChainActorsViewObject>("House");
            // Routing countries, packages and dangerous goods are registered without a qualifier;
            // each of these interfaces appears only once in this factory.
            expandableItemListFactory.RegisterItemList<IIcsRoutingCountry, IcsDeclarationHouseRoutingCountriesViewObject>();
            expandableItemListFactory.RegisterItemList<IIcsPassiveBorderTransportMeans, IcsDeclarationHousePassiveBorderTransportMeansViewObject>("House");
            expandableItemListFactory.RegisterItemList<IIcsTransportEquipment, IcsDeclarationHouseTransportEquipmentViewObject>("House");
            expandableItemListFactory.RegisterItemList<IIcsPackage, IcsDeclarationPackageViewObject>();
            expandableItemListFactory.RegisterItemList<IIcsSupportingDocument, IcsDeclarationHouseItemSupportingDocumentsViewObject>("Item");
            expandableItemListFactory.RegisterItemList<IIcsAdditionalInformation, IcsDeclarationHouseItemAdditionalInformationViewObject>("Item");
            expandableItemListFactory.RegisterItemList<IIcsAdditionalSupplyChainActor, IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject>("Item");
            expandableItemListFactory.RegisterItemList<IIcsDangerousGoods, IcsDeclarationHouseItemDangerousGoodsViewObject>();
            expandableItemListFactory.RegisterItemList<IIcsPassiveBorderTransportMeans, IcsDeclarationHouseItemPassiveBorderTransportMeansObject>("Item");
            expandableItemListFactory.RegisterItemList<IIcsTransportEquipment, IcsDeclarationHouseItemTransportEquipmentViewObject>("Item");
        }

        /// <summary>
        /// Registers views, presenters, services, sanitisers and message handlers in the container.
        /// Most mappings are transient and unnamed. Named mappings are used where several
        /// implementations share one interface, and singleton lifetime is used for the module
        /// controller, the message information provider factory and the validation controllers.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // Maps the concrete controller to itself with singleton lifetime.
            // CreateModuleController and any other code resolving IcsModuleController therefore
            // get the same instance and the same command objects.
            m_Container.RegisterType<IcsModuleController, IcsModuleController>(
                new ContainerControlledLifetimeManager());


            // The credential service is resolved once and then asked for a credential for each of
            // the four service clients below.
            ICredentialService credentialService = m_Container.Resolve<ICredentialService>();

            // GetCredential is called here, while registering, not when a client is built. The
            // object it returns is stored in the dictionary handed to the injection factory,
            // together with the configuration endpoint name for this client.
            m_Container.RegisterType<ILookupServiceClient, LookupServiceClient>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointLookupServiceNetTcp" }, { "credential", credentialService.GetCredential() } }));

            // Same pattern as the lookup client: a separate endpoint name and a credential taken
            // at registration time.
            m_Container.RegisterType<IIcsDeclarationBuilderServiceClient, IcsDeclarationBuilderServiceClient>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointIcsDeclarationBuilderServiceNetTcp" }, { "credential", credentialService.GetCredential() } }));

            m_Container.RegisterType<IIcsDeclarationServiceClient, IcsDeclarationServiceClient>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointIcsDeclarationServiceNetTcp" }, { "credential", credentialService.GetCredential() } }));

            // Message processing client, with its own endpoint name and the same credential
            // pattern as the three clients above.
            m_Container.RegisterType<IIcsMessageProcessingServiceClient,IcsMessageProcessingServiceClient>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointIcsMessageProcessingServiceNetTcp" }, { "credential", credentialService.GetCredential() } }));


            // The find-template screen needs a grid builder named by a constant, and split view,
            // status bar presenter and view types closed over the template find view object. The
            // presenter itself is named so it can be found by that string.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FindIcsDeclarationTemplateGridBuilder>(GridBuilderNames.FindIcsDeclarationTemplateGridBuilderName);
            m_Container.RegisterType<IQuerySplitViewControl<IFindIcsDeclarationTemplatePresenter>, QuerySplitViewControl<IFindIcsDeclarationTemplatePresenter>>();
            m_Container.RegisterType<IStatusBarGridPresenter<IcsDeclarationTemplateFindViewObject>, StatusBarGridPresenter<IcsDeclarationTemplateFindViewObject>>();
            m_Container.RegisterType<IStatusBarGridView<IcsDeclarationTemplateFindViewObject>, StatusBarGridView<IcsDeclarationTemplateFindViewObject>>();
            m_Container.RegisterType<IFindIcsDeclarationTemplatePresenter, FindIcsDeclarationTemplatePresenter>("presenter://findIcsDeclarationTemplate");

            // Mirror of the template registrations above, for finding declarations rather than
            // templates.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FindIcsDeclarationGridBuilder>(GridBuilderNames.FindIcsDeclarationGridBuilderName);
            m_Container.RegisterType<IQuerySplitViewControl<IFindIcsDeclarationPresenter>, QuerySplitViewControl<IFindIcsDeclarationPresenter>>();
            m_Container.RegisterType<IStatusBarGridPresenter<IcsDeclarationFindViewObject>, StatusBarGridPresenter<IcsDeclarationFindViewObject>>();
            m_Container.RegisterType<IStatusBarGridView<IcsDeclarationFindViewObject>, StatusBarGridView<IcsDeclarationFindViewObject>>();
            m_Container.RegisterType<IFindIcsDeclarationPresenter, FindIcsDeclarationPresenter>("presenter://findIcsDeclaration");

            // Regular string literals: each \\ becomes a single backslash, so the registered name
            // is inputPresenter:\CYRETIX... Callers must resolve with that exact text.
            m_Container.RegisterType<IQueryInputPresenter, IcsStatusInputPresenter>("inputPresenter:\\CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup.IcsStatusInputPresenter");
            m_Container.RegisterType<IQueryInputView, IcsStatusInputPresenterView>("inputView:\\CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup.IcsStatusInputPresenterView");
            // Verbatim literals: @"operator:\\icsStatus\equals" keeps both backslashes, giving two
            // backslashes after the colon and one before equals. This differs from the input
            // presenter names above.
            m_Container.RegisterType<IQueryOperator, IcsStatusEqualsOperator>(@"operator:\\icsStatus\equals");
            m_Container.RegisterType<IQueryOperator, IcsStatusDoesNotEqualOperator>(@"operator:\\icsStatus\doesNotEqual");

            m_Container.RegisterType<IDeclarationCreationInfo, IcsDeclarationCreator>("res://DeclarationCreator/SafetyAndSecurity/Export");

            // Transient mappings: each resolve of these editor interfaces builds a new presenter
            // or view.
            m_Container.RegisterType<IIcsDeclarationEditorHostPresenter, IcsDeclarationEditorHostPresenter>();
            m_Container.RegisterType<IIcsDeclarationEditorHostView, IcsDeclarationEditorHostView>();
            m_Container.RegisterType<IIcsDeclarationHeaderPresenter, IcsDeclarationHeaderPresenter>();
            m_Container.RegisterType<IIcsDeclarationHeaderView, IcsDeclarationHeaderView>();

            m_Container.RegisterType<IIcsMessageLogViewerPresenter, IcsMessageLogViewerPresenter>();
            m_Container.RegisterType<IIcsMessageLogViewerView, IcsMessageLogViewerView>();
            m_Container.RegisterType<IIcsXmlMessageContentView, IcsXmlMessageContentView>();
            m_Container.RegisterType<IIcsXmlMessageContentPresenter, IcsXmlMessageContentPresenter>();
            
            m_Container.RegisterType<IIcsDeclarationViewObjectBuilder, IcsDeclarationViewObjectBuilder>();

            // The sanitisers below share one interface and are told apart only by name. An unnamed
            // Resolve of IIcsDeclarationSanitiser will not return any of them; they are reached by
            // name or by resolving all named mappings.
            m_Container.RegisterType<IIcsDeclarationSanitiserFactory, IcsDeclarationSanitiserFactory>();
            m_Container.RegisterType<IIcsDeclarationSanitiser, BlankRowRemovalSanitizer>("BlankRowRemovalSanitizer");
            m_Container.RegisterType<IIcsDeclarationSanitiser, IcsTransportEquipmentSanitiser>("IcsTransportEquipmentSanitiser");
            m_Container.RegisterType<IIcsDeclarationSanitiser, IcsPassiveBorderTransportMeansSanitiser>("IcsPassiveBorderTransportMeansSanitiser");
            m_Container.RegisterType<IIcsDeclarationSanitiser, IcsRoutingCountriesSanitiser>("IcsRoutingCountriesSanitiser");
            
            m_Container.RegisterType<IIcsDeclarationItemPresenter, IcsDeclarationItemPresenter>();
            m_Container.RegisterType<IIcsDeclarationItemView, IcsDeclarationItemView>();

            m_Container.RegisterType<IIcsPartyPresenter, IcsPartyPresenter>();
            m_Container.RegisterType<IIcsPartyControl, IcsPartyControl>();

            m_Container.RegisterType<IIcsPartyLookupManager, IcsPartyLookupManager>();

            // Singleton lifetime gives all message views the same information provider factory
            // instance.
            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProviderFactory, IcsMessage.IcsMessageInformationProviderFactory>(
                new ContainerControlledLifetimeManager());

            // Providers are keyed by message code names; TEMP maps to the unknown-message
            // provider. Information providers are named for seven message codes plus TEMP, while
            // the detail presenter and view pairs below cover a wider set of codes.
            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProvider, IcsUnknownMessageInformationProvider>
                ("TEMP");

            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProvider, MessageInformationProviderIe3A50>
                ("IE3A50");

            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProvider, MessageInformationProviderIe3F50>
                ("IE3F50");

            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProvider, MessageInformationProviderIe3N01>
                ("IE3N01");

            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProvider, MessageInformationProviderIe3N99>
                ("IE3N99");

            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProvider, MessageInformationProviderIe3R01>
                ("IE3R01");

            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProvider, MessageInformationProviderIe3Q04>
                ("IE3Q04");

            m_Container.RegisterType<IcsMessage.IIcsMessageInformationProvider, MessageInformationProviderIe3N10>
                ("IE3N10");
            
            // Each message code registers a detail presenter and a detail view under the same
            // name. Resolving both interfaces with one code therefore yields a matching pair.
            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3F50>("IE3F50");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3F50>("IE3F50");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3A50>("IE3A50");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3A50>("IE3A50");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3N01>("IE3N01");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3N01>("IE3N01");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3N99>("IE3N99");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3N99>("IE3N99");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3R07>("IE3R07");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3R07>("IE3R07");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3R01>("IE3R01");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3R01>("IE3R01");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3Q02>("IE3Q02");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3Q02>("IE3Q02");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3R02>("IE3R02");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3R02>("IE3R02");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3N03>("IE3N03");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3N03>("IE3N03");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3N09>("IE3N09");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3N09>("IE3N09");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3Q04>("IE3Q04");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3Q04>("IE3Q04");

            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsMessageDetailPresenterIe3N10>("IE3N10");
            m_Container.RegisterType<IIcsMessageDetailView, IcsMessageDetailViewIe3N10>("IE3N10");
            
            // TEMP pairs the temporary detail presenter and view, matching the TEMP name used for
            // the unknown-message information provider.
            m_Container.RegisterType<IIcsMessageDetailPresenter, IcsTemporaryMessageDetailPresenter>("TEMP");
            m_Container.RegisterType<IIcsMessageDetailView, IcsTemporaryMessageDetailView>("TEMP");
            

            // Information request host, plus amendment, document and clarification request
            // presenter and view pairs, all transient.
            m_Container.RegisterType<IIcsInformationRequestHostPresenter, IcsInformationRequestHostPresenter>();
            m_Container.RegisterType<IIcsInformationRequestHostView, IcsInformationRequestHostView>();
            m_Container.RegisterType<IIcsAmendmentRequestPresenter, IcsAmendmentRequestPresenter>();
            m_Container.RegisterType<IIcsAmendmentRequestView, IcsAmendmentRequestView>();
            m_Container.RegisterType<IIcsDocumentRequestPresenter, IcsDocumentRequestPresenter>();
            m_Container.RegisterType<IIcsDocumentRequestView, IcsDocumentRequestView>();
            m_Container.RegisterType<IIcsClarificationRequestPresenter, IcsClarificationRequestPresenter>();
            m_Container.RegisterType<IIcsClarificationRequestView, IcsClarificationRequestView>();

            m_Container.RegisterType<IShowAdditionalTextDialogPresenter, ShowAdditionalTextDialogPresenter>();
            m_Container.RegisterType<IShowAdditionalTextDialogView, ShowAdditionalTextDialogView>();

            // Singleton: every consumer shares one validation rule controller.
            m_Container.RegisterType<IValidationRuleController, ValidationRuleController>(new ContainerControlledLifetimeManager());

            // The declaration validation controller is also a singleton, while its view and
            // presenter stay transient, so each new view and presenter works with the one shared
            // controller.
            m_Container.RegisterType<IIcsDeclarationValidationController, IcsDeclarationValidationController>(new ContainerControlledLifetimeManager());
            m_Container.RegisterType<IIcsDeclarationValidationView, IcsDeclarationValidationView>();
            m_Container.RegisterType<IIcsDeclarationValidationPresenter, IcsDeclarationValidationPresenter>();
            // Transient mapping; each resolve creates a new ThreadPoolWrapper.
            m_Container.RegisterType<IThreadPoolWrapper, ThreadPoolWrapper>();
            m_Container.RegisterType<ISaveIcsDeclarationTemplateManager, SaveIcsDeclarationTemplateManager>();
            m_Container.RegisterType<IIcsSaveTemplateDialog, IcsSaveTemplateDialog>();
            m_Container.RegisterType<IIcsSaveTemplateDialogPresenter, IcsSaveTemplateDialogPresenter>();

            m_Container.RegisterType<IIcsDeclarationTemplateEditorHostPresenter, IcsDeclarationTemplateEditorHostPresenter>();
            m_Container.RegisterType<IIcsDeclarationTemplateEditorHostView, IcsDeclarationTemplateEditorHostView>();

            // Fully qualified so the replicator interface from the domain layer is named
            // unambiguously.
            m_Container.RegisterType<CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Ics.DeclarationReplicator.IIcsDeclarationReplicator, IcsDeclarationReplicator>();

            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridPresenter<IIcsDeclarationTemplateLookup>, SequoiaEntityGridPresenter<IIcsDeclarationTemplateLookup>>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridView<IIcsDeclarationTemplateLookup>, GridViewControl<IIcsDeclarationTemplateLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CreateIcsDeclarationFromTemplateGridBuilder>(GridBuilderNames.CreateDeclarationFromTemplateGridBuilder);
            m_Container.RegisterType<ISequoiaEntityDefaultLookupPresenter, IcsDeclarationTemplateLookupPresenter>("presenter://icsDeclarationTemplateLookupPresenter");

            // Message box service with a configurable check box, transient.
            m_Container.RegisterType<IConfigurableCheckBoxMessageBoxService, ConfigurableCheckBoxMessageBoxService>();

            m_Container.RegisterType<IIcsDeclarationReportsDialogView, IcsDeclarationReportsDialogView>();
            m_Container.RegisterType<IIcsDeclarationReportsDialogPresenter, IcsDeclarationReportsDialogPresenter>();
        }

        /// <summary>
        /// Registers grid builders under names taken from GridBuilderNames, each with the presenter
        /// and view types closed over the row type the grid shows. Builders are named so many can
        /// share ISequoiaEntityGridBuilder. Presenters and views are unnamed, keyed only by their
        /// generic argument, so there is one mapping per row type.
        /// </summary>
        private void RegisterGridBuilders()
        {
            #region House Grid Registration

            // Each block follows the same triple: a named builder, then an unnamed presenter and
            // view for the builder's view object type.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseConsignmentsGridBuilder>(GridBuilderNames.IcsHouseConsignmentGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsHouseConsignmentViewObject>, SequoiaEntityGridPresenter<IcsHouseConsignmentViewObject>>();
            m_Container.RegisterType<IGridView<IcsHouseConsignmentViewObject>, GridViewControl<IcsHouseConsignmentViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseConsignmentItemsGridBuilder>(GridBuilderNames.IcsHouseItemConsignmentGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsHouseConsignmentItemViewObject>, SequoiaEntityGridPresenter<IcsHouseConsignmentItemViewObject>>();
            m_Container.RegisterType<IGridView<IcsHouseConsignmentItemViewObject>, GridViewControl<IcsHouseConsignmentItemViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHeaderSupportingDocumentsGridBuilder>(GridBuilderNames.IcsDeclarationHeaderSupportingDocumentsGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHeaderSupportingDocumentViewObject>, SequoiaEntityGridPresenter<IcsDeclarationHeaderSupportingDocumentViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHeaderSupportingDocumentViewObject>, GridViewControl<IcsDeclarationHeaderSupportingDocumentViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHeaderRoutingCountriesGridBuilder>(GridBuilderNames.IcsDeclarationHeaderRoutingCountriesGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHeaderRoutingCountriesViewObject>, SequoiaEntityGridPresenter<IcsDeclarationHeaderRoutingCountriesViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHeaderRoutingCountriesViewObject>, GridViewControl<IcsDeclarationHeaderRoutingCountriesViewObject>>();


            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHeaderAdditionalSupplyChainActorsGridBuilder>(GridBuilderNames.IcsDeclarationHeaderAdditionalSupplyChainActorsGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject>, SequoiaEntityGridPresenter<IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject>, GridViewControl<IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject>>();


            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseItemAdditionalInformationGridBuilder>(GridBuilderNames.IcsDeclarationHouseItemAdditionalInformationGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHouseItemAdditionalInformationViewObject>, SequoiaEntityGridPresenter<IcsDeclarationHouseItemAdditionalInformationViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseItemAdditionalInformationViewObject>, GridViewControl<IcsDeclarationHouseItemAdditionalInformationViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseAdditionalInformationGridBuilder>(GridBuilderNames.IcsDeclarationHouseAdditionalInformationGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHouseAdditionalInformationViewObject>, SequoiaEntityGridPresenter<IcsDeclarationHouseAdditionalInformationViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseAdditionalInformationViewObject>, GridViewControl<IcsDeclarationHouseAdditionalInformationViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseSupportingDocumentsGridBuilder>(GridBuilderNames.IcsDeclarationHouseSupportingDocumentsGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHouseSupportingDocumentViewObject>, SequoiaEntityGridPresenter<IcsDeclarationHouseSupportingDocumentViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseSupportingDocumentViewObject>, GridViewControl<IcsDeclarationHouseSupportingDocumentViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHousePassiveBorderTransportMeansGridBuilder>(GridBuilderNames.IcsDeclarationHousePassiveBorderTransportMeansGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHousePassiveBorderTransportMeansViewObject>, SequoiaEntityGridPresenter<IcsDeclarationHousePassiveBorderTransportMeansViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHousePassiveBorderTransportMeansViewObject>, GridViewControl<IcsDeclarationHousePassiveBorderTransportMeansViewObject>>();
            
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseAdditionalSupplyChainActorsGridBuilder>(GridBuilderNames.IcsDeclarationHouseSupplyChainActorsGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHouseAdditionalSupplyChainActorsViewObject>, SequoiaEntityGridPresenter<IcsDeclarationHouseAdditionalSupplyChainActorsViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseAdditionalSupplyChainActorsViewObject>, GridViewControl<IcsDeclarationHouseAdditionalSupplyChainActorsViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseItemSupportingDocumentsGridBuilder>(
                GridBuilderNames.IcsDeclarationHouseItemSupportingDocumentsGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHouseItemSupportingDocumentsViewObject>,
                SequoiaEntityGridPresenter<IcsDeclarationHouseItemSupportingDocumentsViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseItemSupportingDocumentsViewObject>,
                GridViewControl<IcsDeclarationHouseItemSupportingDocumentsViewObject>>();

            // Seal grids use the toolbar grid presenter and view instead of the plain grid pair,
            // plus a list dialog presenter closed over the seal view object.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseItemSealsGridBuilder>(
                GridBuilderNames.IcsDeclarationHouseItemSealsGridBuilderName);
            m_Container.RegisterType<IToolbarGridPresenter<IcsDeclarationHouseItemSealsViewObject>,
                ToolbarGridPresenter<IcsDeclarationHouseItemSealsViewObject>>();
            m_Container.RegisterType<IToolbarGridView<IcsDeclarationHouseItemSealsViewObject>,
                ToolbarGridView<IcsDeclarationHouseItemSealsViewObject>>();
            m_Container.RegisterType<IShowAdditionalListDialogPresenter<IcsDeclarationHouseItemSealsViewObject>,
                ShowAdditionalListDialogPresenter<IcsDeclarationHouseItemSealsViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseSealsGridBuilder>(
                GridBuilderNames.IcsDeclarationHouseSealsGridBuilderName);
            m_Container.RegisterType<IToolbarGridPresenter<IcsDeclarationHouseSealsViewObject>,
                ToolbarGridPresenter<IcsDeclarationHouseSealsViewObject>>();
            m_Container.RegisterType<IToolbarGridView<IcsDeclarationHouseSealsViewObject>,
                ToolbarGridView<IcsDeclarationHouseSealsViewObject>>();
            m_Container.RegisterType<IShowAdditionalListDialogPresenter<IcsDeclarationHouseSealsViewObject>,
                ShowAdditionalListDialogPresenter<IcsDeclarationHouseSealsViewObject>>();
            // The dialog view is not generic, so one mapping serves both the house-item and house
            // seal dialog presenters above.
            m_Container.RegisterType<IShowAdditionalListDialogView, ShowAdditionalListDialogView>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseItemTransportEquipmentGridBuilder>(
                GridBuilderNames.IcsDeclarationHouseItemTransportEquipmentGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter
                <IcsDeclarationHouseItemTransportEquipmentViewObject>, SequoiaEntityGridPresenter
                <IcsDeclarationHouseItemTransportEquipmentViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseItemTransportEquipmentViewObject>,
                GridViewControl<IcsDeclarationHouseItemTransportEquipmentViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseTransportEquipmentGridBuilder>(
                GridBuilderNames.IcsDeclarationHouseTransportEquipmentGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter
                <IcsDeclarationHouseTransportEquipmentViewObject>, SequoiaEntityGridPresenter
                <IcsDeclarationHouseTransportEquipmentViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseTransportEquipmentViewObject>,
                GridViewControl<IcsDeclarationHouseTransportEquipmentViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseItemPackagesGridBuilder>(
                GridBuilderNames.IcsDeclarationHouseItemPackagingGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationPackageViewObject>,
                SequoiaEntityGridPresenter<IcsDeclarationPackageViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationPackageViewObject>,
                GridViewControl<IcsDeclarationPackageViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseItemDangerousGoodsGridBuilder>(
                GridBuilderNames.IcsDeclarationHouseItemDangerousGoodsGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHouseItemDangerousGoodsViewObject>,
                SequoiaEntityGridPresenter<IcsDeclarationHouseItemDangerousGoodsViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseItemDangerousGoodsViewObject>,
                GridViewControl<IcsDeclarationHouseItemDangerousGoodsViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationHouseRoutingCountriesGridBuilder>(
                 GridBuilderNames.IcsDeclarationHouseRoutingCountriesGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter
                <IcsDeclarationHouseRoutingCountriesViewObject>, SequoiaEntityGridPresenter
                <IcsDeclarationHouseRoutingCountriesViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseRoutingCountriesViewObject>,
                GridViewControl<IcsDeclarationHouseRoutingCountriesViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder,
                IcsDeclarationHouseItemPassiveBorderTransportMeansGridBuilder>(
                    GridBuilderNames.
                        IcsDeclarationHouseItemPassiveBorderTransportMeansGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationHouseItemPassiveBorderTransportMeansObject>,
                SequoiaEntityGridPresenter
                <IcsDeclarationHouseItemPassiveBorderTransportMeansObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationHouseItemPassiveBorderTransportMeansObject>,
                GridViewControl<IcsDeclarationHouseItemPassiveBorderTransportMeansObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder,
                IcsDeclarationHouseItemAdditionalSupplyChainActorsGridBuilder>(
                    GridBuilderNames.
                        IcsDeclarationHouseItemAdditionalSupplyChainActorsGridBuilderName);
            m_Container.RegisterType
                <ISequoiaEntityGridPresenter<IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject>,
                    SequoiaEntityGridPresenter<IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject>>();
            m_Container.RegisterType
                <IGridView<IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject>,
                    GridViewControl<IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject>>();


            // Party contact details also use the toolbar grid pair rather than
            // SequoiaEntityGridPresenter.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationPartyContactDetailsGridBuilder>(GridBuilderNames.IcsDeclarationPartyContactDetailsGridBuilderName);
            m_Container.RegisterType<IToolbarGridPresenter<IcsPartyContactDetailsViewObject>, ToolbarGridPresenter<IcsPartyContactDetailsViewObject>>();
            m_Container.RegisterType<IToolbarGridView<IcsPartyContactDetailsViewObject>, ToolbarGridView<IcsPartyContactDetailsViewObject>>();
            
            // From here the row types are lookup interfaces. Each lookup gets a grid presenter, a
            // grid view and a named builder used by the lookup dialogs.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsCustomsOfficeOfFirstEntryLookup>, SequoiaEntityGridPresenter<IIcsCustomsOfficeOfFirstEntryLookup>>();
            m_Container.RegisterType<IGridView<IIcsCustomsOfficeOfFirstEntryLookup>, GridViewControl<IIcsCustomsOfficeOfFirstEntryLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsCustomsOfficeOfFirstArrivalGridBuilder>(GridBuilderNames.IcsCustomsOfficeFirstEntryGridBuilderName);
            
            // The same three document type mappings are repeated further down with identical types
            // and name. In Unity a later registration with the same type and name replaces the
            // earlier one, so the repeat leaves the same mapping in place.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsDocumentTypeCommonLookup>, SequoiaEntityGridPresenter<IIcsDocumentTypeCommonLookup>>();
            m_Container.RegisterType<IGridView<IIcsDocumentTypeCommonLookup>, GridViewControl<IIcsDocumentTypeCommonLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDocumentTypeCommonLookupGridBuilder>(GridBuilderNames.IcsDocumentTypeCommonLookupGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsTypeOfMeansOfTransportLookup>, SequoiaEntityGridPresenter<IIcsTypeOfMeansOfTransportLookup>>();
            m_Container.RegisterType<IGridView<IIcsTypeOfMeansOfTransportLookup>, GridViewControl<IIcsTypeOfMeansOfTransportLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsTypeOfMeansOfTransportGridBuilder>(GridBuilderNames.IcsTypeOfMeansOfTransportBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsKindOfPackagesLookup>, SequoiaEntityGridPresenter<IIcsKindOfPackagesLookup>>();
            m_Container.RegisterType<IGridView<IIcsKindOfPackagesLookup>, GridViewControl<IIcsKindOfPackagesLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsPackageLookupGridBuilder>(GridBuilderNames.IcsPackageLookupGridBuilderName);

            // The six UN location blocks register the same unnamed presenter and view mapping each
            // time. Only the builder type and builder name change between them, so all six
            // builders share one presenter and view type.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IUnLocationLookup>, SequoiaEntityGridPresenter<IUnLocationLookup>>();
            m_Container.RegisterType<IGridView<IUnLocationLookup>, GridViewControl<IUnLocationLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsPlaceOfLoadingUnlocationLookupGridBuilder>(GridBuilderNames.IcsPlaceOfLoadingUnlocationLookupGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IUnLocationLookup>, SequoiaEntityGridPresenter<IUnLocationLookup>>();
            m_Container.RegisterType<IGridView<IUnLocationLookup>, GridViewControl<IUnLocationLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsPlaceOfDeliveryUnlocationLookupGridBuilder>(GridBuilderNames.IcsPlaceOfDeliveryUnlocationLookupGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IUnLocationLookup>, SequoiaEntityGridPresenter<IUnLocationLookup>>();
            m_Container.RegisterType<IGridView<IUnLocationLookup>, GridViewControl<IUnLocationLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsPlaceOfAcceptanceUnlocationLookupGridBuilder>(GridBuilderNames.IcsPlaceOfAcceptanceUnlocationLookupGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IUnLocationLookup>, SequoiaEntityGridPresenter<IUnLocationLookup>>();
            m_Container.RegisterType<IGridView<IUnLocationLookup>, GridViewControl<IUnLocationLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsPlaceOfUnloadingUnlocationLookupGridBuilder>(GridBuilderNames.IcsPlaceOfUnloadingUnlocationLookupGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IUnLocationLookup>, SequoiaEntityGridPresenter<IUnLocationLookup>>();
            m_Container.RegisterType<IGridView<IUnLocationLookup>, GridViewControl<IUnLocationLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilder>(GridBuilderNames.IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IUnLocationLookup>, SequoiaEntityGridPresenter<IUnLocationLookup>>();
            m_Container.RegisterType<IGridView<IUnLocationLookup>, GridViewControl<IUnLocationLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsHousePlaceOfDeliveryUnlocationLookupGridBuilder>(GridBuilderNames.IcsHousePlaceOfDeliveryUnlocationLookupGridBuilderName);
            
            // Same types and name as the document type block earlier in this method.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsDocumentTypeCommonLookup>, SequoiaEntityGridPresenter<IIcsDocumentTypeCommonLookup>>();
            m_Container.RegisterType<IGridView<IIcsDocumentTypeCommonLookup>, GridViewControl<IIcsDocumentTypeCommonLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDocumentTypeCommonLookupGridBuilder>(GridBuilderNames.IcsDocumentTypeCommonLookupGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsUnDangerousGoodsCodeLookup>, SequoiaEntityGridPresenter<IIcsUnDangerousGoodsCodeLookup>>();
            m_Container.RegisterType<IGridView<IIcsUnDangerousGoodsCodeLookup>, GridViewControl<IIcsUnDangerousGoodsCodeLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsUnDangerousGoodsCodeLookupGridBuilder>(GridBuilderNames.IcsUnDangerousGoodsCodeLookupGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsTypeOfIdentificationOfMeansOfTransportLookup>, SequoiaEntityGridPresenter<IIcsTypeOfIdentificationOfMeansOfTransportLookup>>();
            m_Container.RegisterType<IGridView<IIcsTypeOfIdentificationOfMeansOfTransportLookup>, GridViewControl<IIcsTypeOfIdentificationOfMeansOfTransportLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsTypeOfIdentificationOfMeansOfTransportGridBuilder>(GridBuilderNames.IcsTypeOfIdentificationOfMeansOfTransportBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsAdditionalInformationCodeLookup>,
                SequoiaEntityGridPresenter<IIcsAdditionalInformationCodeLookup>>();
            m_Container.RegisterType<IGridView<IIcsAdditionalInformationCodeLookup>,
                GridViewControl<IIcsAdditionalInformationCodeLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsAdditionalInformationCodeLookupGridBuilder>(
                GridBuilderNames.IcsAdditionalInformationCodeLookupGridBuilderName);

            m_Container.RegisterType
                <ISequoiaEntityGridPresenter<IIcsContainerSizeAndTypeIdentificationLookup>,
                    SequoiaEntityGridPresenter
                    <IIcsContainerSizeAndTypeIdentificationLookup>>();
            m_Container.RegisterType<IGridView<IIcsContainerSizeAndTypeIdentificationLookup>,
                GridViewControl<IIcsContainerSizeAndTypeIdentificationLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder,
                IcsContainerSizeAndTypeIdentificationGridBuilder>(
                    GridBuilderNames.IcsContainerSizeAndTypeIdentificationGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsContainerSupplierTypeCodeLookup>,
                SequoiaEntityGridPresenter<IIcsContainerSupplierTypeCodeLookup>>();
            m_Container.RegisterType<IGridView<IIcsContainerSupplierTypeCodeLookup>,
                GridViewControl<IIcsContainerSupplierTypeCodeLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder,
                IcsContainerSupplierTypeCodeGridBuilder>(
                    GridBuilderNames.IcsContainerSupplierTypeCodeGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsContainerPackedStatusLookup>,
                SequoiaEntityGridPresenter<IIcsContainerPackedStatusLookup>>();
            m_Container.RegisterType<IGridView<IIcsContainerPackedStatusLookup>,
                GridViewControl<IIcsContainerPackedStatusLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder,
                IcsContainerPackedStatusGridBuilder>(
                    GridBuilderNames.IcsContainerPackedStatusGridBuilderName);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IIcsAdditionalSupplyChainActorRoleCodeLookup>,
                SequoiaEntityGridPresenter<IIcsAdditionalSupplyChainActorRoleCodeLookup>>();
            m_Container.RegisterType<IGridView<IIcsAdditionalSupplyChainActorRoleCodeLookup>,
                GridViewControl<IIcsAdditionalSupplyChainActorRoleCodeLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsAdditionalSupplyChainActorsRoleLookupGridBuilder>(
                GridBuilderNames.IcsAdditionalSupplyChainActorsRoleLookupGridBuilderName);

            // Message log grid, named by GridBuilderNames.MessagesGridBuilderName.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsMessageLogViewObject>,
                SequoiaEntityGridPresenter<IcsMessageLogViewObject>>();
            m_Container.RegisterType<IGridView<IcsMessageLogViewObject>,
                GridViewControl<IcsMessageLogViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsMessagesGridBuilder>(
                GridBuilderNames.MessagesGridBuilderName);

            // Amendment, clarification and document request grids each pair a named builder with a
            // presenter and view over their response view object.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AmendmentRequestsGridBuilder>(
                GridBuilderNames.AmendmentRequestLookupGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsAmendmentQueryAdditionalInformationViewObject>,
                SequoiaEntityGridPresenter<IcsAmendmentQueryAdditionalInformationViewObject>>();
            m_Container.RegisterType<IGridView<IcsAmendmentQueryAdditionalInformationViewObject>,
                GridViewControl<IcsAmendmentQueryAdditionalInformationViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, ClarificationRequestsGridBuilder>(
                GridBuilderNames.ClarificationRequestLookupGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ClarificationRequestResponseViewObject>,
                SequoiaEntityGridPresenter<ClarificationRequestResponseViewObject>>();
            m_Container.RegisterType<IGridView<ClarificationRequestResponseViewObject>,
                GridViewControl<ClarificationRequestResponseViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, DocumentRequestsGridBuilder>(
                GridBuilderNames.DocumentRequestLookupGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDocumentQueryAdditionalInformationViewObject>,
                SequoiaEntityGridPresenter<IcsDocumentQueryAdditionalInformationViewObject>>();
            m_Container.RegisterType<IGridView<IcsDocumentQueryAdditionalInformationViewObject>,
                GridViewControl<IcsDocumentQueryAdditionalInformationViewObject>>();

            // Grid for validation results, shown by the validation view registered in
            // RegisterViewsAndServices.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationValidationViewObject>,
                SequoiaEntityGridPresenter<IcsDeclarationValidationViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationValidationViewObject>,
                GridViewControl<IcsDeclarationValidationViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationValidationGridBuilder>(
                GridBuilderNames.IcsDeclarationValidationGridBuilder);

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IcsDeclarationReportsListViewObject>, SequoiaEntityGridPresenter<IcsDeclarationReportsListViewObject>>();
            m_Container.RegisterType<IGridView<IcsDeclarationReportsListViewObject>, GridViewControl<IcsDeclarationReportsListViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, IcsDeclarationReportsGridBuilder>("grid://icsDeclarationReportsGridBuilder");

            
            #endregion

            // Outside the grid region: consignment task, declaration creation and job summary
            // mappings.
            m_Container.RegisterType<ConsignmentTask.IcsDeclarationTask.IIcsConsignmentTaskHostView, ConsignmentTask.IcsDeclarationTask.IcsConsignmentTaskHostView>();
            // The presenter is named with ConsignmentTaskTypeNames.IcsDeclarationTaskName, so
            // consignment task code can pick the ICS presenter by task type name.
            m_Container.RegisterType<Interface.ConsignmentTask.IConsignmentTaskPresenter, ConsignmentTask.IcsDeclarationTask.IcsDeclarationConsignmentTaskPresenter>(ConsignmentTaskTypeNames.IcsDeclarationTaskName);
            m_Container.RegisterType<IIcsDeclarationSummaryTaskView, IcsDeclarationSummaryTaskView>();
            m_Container.RegisterType<IIcsDeclarationTaskView, IcsDeclarationTaskView>();

            m_Container.RegisterType<Interface.Declaration.IDeclarationCreationPagePresenter, DeclarationCreationFromIcsTemplatePresenter>("view://declarationCreationDialog/icsTemplateList/");
            m_Container.RegisterType<IDeclarationCreationFromTemplateView, DeclarationCreationFromIcsTemplateView>();

            m_Container.RegisterType<CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job.IExportCustomsActionSummaryView, CYRETIX.Sequoia.Client.Ics.Job.IcsDeclarationSummaryView>("view://icsExportDeclarationSummaryView/");
            
            m_Container.RegisterType<IIcsDeclarationJobBindingSourceProvider, IcsDeclarationJobBindingSourceProvider>();
        }

        /// <summary>
        /// Creates two lookup behaviour factories, one for party view objects and one for
        /// declaration view objects, and registers behaviour types under composite string keys.
        /// Each key is formatted as lookup interface name, a hyphen, then a handler name. For
        /// example, the nationality entry becomes ICountryLookup-IcsNationalityLookupHandler.
        /// </summary>
        private void RegisterLookupBehaviours()
        {
            // Singleton lifetime lets the Resolve that follows register CountryLookupBehaviour on
            // the same instance that party controls resolve later. That key formats to
            // ICountryLookup-IcsParty.
            m_Container.RegisterType<ILookupBehaviourFactory<IcsPartyViewObject>, IcsDeclarationPartyLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            //IcsParty Context Mapping Start


            m_Container.Resolve<ILookupBehaviourFactory<IcsPartyViewObject>>().Register<CountryLookupBehaviour>(
                string.Format("{0}-IcsParty", "ICountryLookup"));

            //IcsParty Context Mapping End

            //SafteyAndSecurity Context Mapping Start
            m_Container.RegisterType<ILookupBehaviourFactory<IcsDeclarationViewObject>, IcsDeclarationLookupBehaviourFactory >(new ContainerControlledLifetimeManager());
            // Resolves the declaration behaviour factory, registered as a singleton just before
            // this, so all the Register calls below stay on the shared instance.
            var factory = m_Container.Resolve<ILookupBehaviourFactory<IcsDeclarationViewObject>>();
            // Keys combine the lookup interface with a handler name. Several keys start with
            // ICountryLookup or IUnLocationLookup and differ only in the handler part, which is
            // what keeps them apart.
            factory.Register<IcsCustomsOfficeOfFirstEntryLookupBehaviour>(string.Format("{0}-IcsCustomsOfficeOfFirstEntryLookupHandler", "IIcsCustomsOfficeOfFirstEntryLookup"));
            factory.Register<IcsNationalityLookupBehaviour>(string.Format("{0}-IcsNationalityLookupHandler", "ICountryLookup"));
            factory.Register<IcsHousePlaceOfAcceptanceCountryLookupBehaviour>(string.Format("{0}-IcsHousePlaceOfAcceptanceCountryLookupHandler", "ICountryLookup"));
            factory.Register<IcsHousePlaceOfDeliveryCountryLookupBehaviour>(string.Format("{0}-IcsHousePlaceOfDeliveryCountryLookupHandler", "ICountryLookup"));
            factory.Register<IcsHousePlaceOfAcceptanceUnlocationLookupBehaviour>(string.Format("{0}-IcsHousePlaceOfAcceptanceUnlocationLookupHandler", "IUnLocationLookup"));
            factory.Register<IcsHousePlaceOfDeliveryUnlocationLookupBehaviour>(string.Format("{0}-IcsHousePlaceOfDeliveryUnlocationLookupHandler", "IUnLocationLookup"));
            factory.Register<IcsTypeOfMeansOfTransportLookupBehaviour>(string.Format("{0}-IcsTypeOfMeansOfTransportHandler", "IIcsTypeOfMeansOfTransportLookup"));
            factory.Register<IcsPlaceOfAcceptanceCountryLookupBehaviour>(string.Format("{0}-IcsPlaceOfAcceptanceCountryLookupHandler", "ICountryLookup"));
            factory.Register<IcsPlaceOfDeliveryCountryLookupBehaviour>(string.Format("{0}-IcsPlaceOfDeliveryCountryLookupHandler", "ICountryLookup"));
            factory.Register<IcsPlaceOfLoadingCountryLookupBehaviour>(string.Format("{0}-IcsPlaceOfLoadingCountryLookupHandler", "ICountryLookup"));
            factory.Register<IcsPlaceOfUnloadingCountryLookupBehaviour>(string.Format("{0}-IcsPlaceOfUnloadingCountryLookupHandler", "ICountryLookup"));
            factory.Register<IcsPlaceOfLoadingUnlocationLookupBehaviour>(string.Format("{0}-IcsPlaceOfLoadingUnlocationLookupHandler", "IUnLocationLookup"));
            factory.Register<IcsPlaceOfDeliveryUnlocationLookupBehaviour>(string.Format("{0}-IcsPlaceOfDeliveryUnlocationLookupHandler", "IUnLocationLookup"));
            factory.Register<IcsPlaceOfAcceptanceUnlocationLookupBehaviour>(string.Format("{0}-IcsPlaceOfAcceptanceUnlocationLookupHandler", "IUnLocationLookup"));
            factory.Register<IcsPlaceOfUnloadingUnlocationLookupBehaviour>(string.Format("{0}-IcsPlaceOfUnloadingUnlocationLookupHandler", "IUnLocationLookup"));
            // The commodity code entry is keyed by the plain string CommodityCode, with no
            // interface prefix or hyphen.
            factory.Register<IcsCommodityCodeLookupBehaviour>("CommodityCode");

            // RegisterGrid is used for grid-cell lookups instead of field lookups. This key
            // formats to IIcsTypeOfMeansOfTransportLookup-IIcsHouseTypeOfMeansOfTransportLookup.
            factory.RegisterGrid<IcsHousePassiveBorderTransportMeansLookupBehaviour>(string.Format("{0}-IIcsHouseTypeOfMeansOfTransportLookup", "IIcsTypeOfMeansOfTransportLookup"));
            factory.RegisterGrid<IcsItemPassiveBorderTransportMeansLookupBehaviour>(string.Format("{0}-IIcsItemTypeOfMeansOfTransportLookup", "IIcsTypeOfMeansOfTransportLookup"));
            // Both halves of this key are the same name, giving
            // IIcsTransportEquipment-IIcsTransportEquipment.
            factory.RegisterGrid<IcsItemTransportEquipmentLookupBehaviour>(string.Format("{0}-IIcsTransportEquipment", "IIcsTransportEquipment"));
        }

        /// <summary>
        /// Registers grid lookup entries in the shared grid lookup information factory, each tagged
        /// with this module's resource name. Each entry links a declaration entity interface to a
        /// lookup interface plus two strings. The factory is resolved, not registered, so it must
        /// already exist in the container.
        /// </summary>
        private void RegisterGridLookupInformation()
        {
            var gridLookupInformationFactory = m_Container.Resolve<CYRETIX.Sequoia.Client.Infrastructure.Lookup.IGridLookupInformationFactory>();
            // The module name comes from the resource file, so every entry here carries the same
            // first argument.
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsSupportingDocument), typeof(IIcsDocumentTypeCommonLookup), "Code", "Type");
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsPackage), typeof(IIcsKindOfPackagesLookup), "Code", "Type");
            
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsDangerousGoods), typeof(IIcsUnDangerousGoodsCodeLookup), "Code", "UnNumber");
            // Routing countries use IsoCode as the first string and the shared ICountryLookup
            // type; the other entries use Code.
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsRoutingCountry), typeof(ICountryLookup), "IsoCode", "Country");
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsAdditionalInformation), typeof(IIcsAdditionalInformationCodeLookup), "Code", "Code");
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsAdditionalSupplyChainActor), typeof(IIcsAdditionalSupplyChainActorRoleCodeLookup), "Code", "Role");
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsTypeOfMeansOfTransport), typeof(IIcsTypeOfMeansOfTransportLookup), "Code", "Code");
            // Transport equipment appears three times, with three lookup types; the last string
            // (ContainerSizeAndType, ContainerSupplierType, ContainerPackedStatus) differs on
            // each.
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsTransportEquipment), typeof(IIcsContainerSizeAndTypeIdentificationLookup), "Code", "ContainerSizeAndType");
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsTransportEquipment), typeof(IIcsContainerSupplierTypeCodeLookup), "Code", "ContainerSupplierType");
            gridLookupInformationFactory.Register(CYRETIX.Sequoia.Client.Ics.Properties.Resources.ModuleName, typeof(IIcsTransportEquipment), typeof(IIcsContainerPackedStatusLookup), "Code", "ContainerPackedStatus");
        }

        /// <summary>
        /// Adds menu entries through the cue command service and the toolbar and menu service.
        /// Every command object comes from m_IcsModuleController, so this must run after
        /// CreateModuleController.
        /// </summary>
        private void RegisterCommands()
        {
            m_CueCommandService.RegisterCommand(
                    null,
                    CYRETIX.Sequoia.Client.Ics.Properties.Resources.FindIcsDeclarationsCaption,
                    null,
                    "IcsDeclarationList",
                    7,
                    Constants.CommandTitles.FindIcsDeclarations,
                    m_IcsModuleController.FindIcsDeclarationCommand,
                    "subMenu://findMenu");

            // Shares the list name and find submenu with the entry above; its numeric argument is
            // 8.0f where the first one passes 7.
            m_CueCommandService.RegisterCommand(
                null,
                CYRETIX.Sequoia.Client.Ics.Properties.Resources.FindIcsDeclarationTemplatesCaption,
                null,
                "IcsDeclarationList",
                8.0f,
                Constants.CommandTitles.FindIcsDeclarationTemplates,
                m_IcsModuleController.FindIcsDeclarationTemplateCommand,
                "subMenu://findMenu");

            m_ToolbarAndMenuService.AddSubMenu("subMenu://newSafetyAndSecurityMenu", CYRETIX.Sequoia.Client.Ics.Properties.Resources.SafetyAndSecurityToolbarCaption, 40.0f, "SafetyAndSecurityList",
                                        "subMenu://newMenu");

            m_CueCommandService.RegisterCommand(
                    "command://IcsDeclarationTemplateCommand",
                    CYRETIX.Sequoia.Client.Ics.Properties.Resources.SafetyAndSecurityMenuCaption,
                    null,
                    "SafetyAndSecurityList",
                    0,
                    "Safety & Security",
                    m_IcsModuleController.IcsDeclarationTemplateCommand,
                    "subMenu://newSafetyAndSecurityMenu");
        }

        /// <summary>
        /// Resolves the controller once and keeps it for RegisterCommands. It relies on the
        /// singleton mapping made in RegisterViewsAndServices.
        /// </summary>
        private void CreateModuleController()
        {
            // Because the mapping uses ContainerControlledLifetimeManager, this is the same
            // instance any later resolve of IcsModuleController returns, so its command objects
            // are shared with other callers.
            m_IcsModuleController = this.m_Container.Resolve<IcsModuleController>();

        }


    }
}
