/*
 * Sets up the UK customs feature area when the composite application loads it. The constructor
 * stores twelve shared services. Initialize then fills the Unity container with the area's views,
 * presenters, grid builders, creators, deletors, service clients and change handlers, mostly as
 * named mappings that other code resolves by string key. Next it resolves the area's singleton
 * controller and wires its commands into the navigation tree, menus and toolbar. Query-editor
 * fields, search providers, global events and filter providers follow. Initialize's order matters:
 * mappings exist before the controller is resolved, and the controller exists before anything
 * reads its commands.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
    using CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.AuthorisationProviders;
    using CYRETIX.Sequoia.Client.Customs.UK.C21Editor;
    using CYRETIX.Sequoia.Client.Customs.UK.CfspDeclarationMainPage;
    using CYRETIX.Sequoia.Client.Customs.UK.Constants;
    using CYRETIX.Sequoia.Client.Customs.UK.Controllers;
    using CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList;
    using CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList;
    using CYRETIX.Sequoia.Client.Customs.UK.CrmAccountTemplateList;
    using CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults;
    using CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites;
    using CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff;
    using CYRETIX.Sequoia.Client.Customs.UK.DataModel;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationDeletor;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationErrors;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationFindPage;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Contracts;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Implementations;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts;
    using CYRETIX.Sequoia.Client.Customs.UK.EdiMessageViewer;
    using CYRETIX.Sequoia.Client.Customs.UK.Events;
    using CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel;
    using CYRETIX.Sequoia.Client.Customs.UK.FilterProvider;
    using CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation;
    using CYRETIX.Sequoia.Client.Customs.UK.FsdManagement;
    using CYRETIX.Sequoia.Client.Customs.UK.FsdReport;
    using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders;
    using CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl;
    using CYRETIX.Sequoia.Client.Customs.UK.JobBuilderProvider;
    using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmAiStatements;
    using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments;
    using CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage;
    using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
    using CYRETIX.Sequoia.Client.Customs.UK.OleEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
    using CYRETIX.Sequoia.Client.Customs.UK.Printing;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Customs.UK.QueryEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.SelectTaxlines;
    using CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises;
    using CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation;
    using CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor;
    using CYRETIX.Sequoia.Client.Customs.UK.TemplateMainPage;
    using CYRETIX.Sequoia.Client.Customs.UK.ValueBuildupEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
    using CYRETIX.Sequoia.Client.Interface.Declaration;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Navigation;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Tariff.Client;

    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Unity module for the UK Customs Master Feature Area
    /// </summary>
    public class UKCustomsModule : IModule
    {
        #region Private Fields

        /// <summary>
        /// The m_ controller
        /// </summary>
        private UKCustomsModuleController m_Controller;
        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UKCustomsModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="cueCommandService">The cue command service.</param>
        /// <param name="menuService">The menu service.</param>
        /// <param name="listConverterService">The list converter service.</param>
        /// <param name="resourceService">The resource service.</param>
        /// <param name="queryEditorFieldRepository">The query editor field repository.</param>
        /// <param name="persistenceControllerService">The persistence controller service.</param>
        /// <param name="referenceSearchService">The reference search service.</param>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        /// <param name="eventPublicationService">The event publication service.</param>
        /// <param name="authorisationService">The authorisation service.</param>
        public UKCustomsModule(
                               IUnityContainer container, 
                               IRegionManager regionManager, 
                               ICueCommandService cueCommandService, 
                               IToolbarAndMenuService menuService, 
                               IListConverterService listConverterService, 
                               IResourceService resourceService, 
                               IQueryEditorFieldRepository queryEditorFieldRepository, 
                               IPersistenceControllerService persistenceControllerService, 
                               IReferenceSearchService referenceSearchService, 
                               ILookupDialogService lookupDialogService, 
                               IEventPublicationService eventPublicationService, 
                               IAuthorisationService authorisationService)
        {
            // Keeps each injected service in a property so the registration steps run by
            // Initialize can reach them. Nothing is resolved or registered here, so a module that
            // is constructed but not yet initialised has touched neither the container nor any
            // service. The reference search service arrives ninth among the parameters but is
            // stored last; the order of these assignments has no effect, since none of them reads
            // another.
            this.Container = container;
            this.RegionManager = regionManager;
            this.CommandService = cueCommandService;
            this.ToolbarAndMenuService = menuService;
            this.ListConverterService = listConverterService;
            this.ResourceService = resourceService;
            this.QueryEditorFieldRepository = queryEditorFieldRepository;
            this.PersistenceControllerService = persistenceControllerService;
            this.LookupDialogService = lookupDialogService;
            this.EventPublicationService = eventPublicationService;
            this.AuthorisationService = authorisationService;
            this.ReferenceSearchService = referenceSearchService;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the container.
        /// </summary>
        /// <value>The container.</value>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Gets or sets the region manager.
        /// </summary>
        /// <value>The region manager.</value>
        protected IRegionManager RegionManager { get; private set; }

        /// <summary>
        /// Gets or sets the command service.
        /// </summary>
        /// <value>The command service.</value>
        protected ICueCommandService CommandService { get; private set; }

        /// <summary>
        /// Gets or sets the toolbar and menu service.
        /// </summary>
        /// <value>The toolbar and menu service.</value>
        protected IToolbarAndMenuService ToolbarAndMenuService { get; private set; }

        /// <summary>
        /// Gets or sets the list converter service.
        /// </summary>
        /// <value>The list converter service.</value>
        protected IListConverterService ListConverterService { get; private set; }

        /// <summary>
        /// Gets or sets the resource service.
        /// </summary>
        /// <value>The resource service.</value>
        protected IResourceService ResourceService { get; set; }

        /// <summary>
        /// Gets or sets the query editor field service.
        /// </summary>
        /// <value>The query editor field service.</value>
        protected IQueryEditorFieldRepository QueryEditorFieldRepository { get; private set; }

        /// <summary>
        /// Gets or sets the persistence controller service.
        /// </summary>
        /// <value>The persistence controller service.</value>
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }

        /// <summary>
        /// Gets or sets the lookup dialog service.
        /// </summary>
        /// <value>The lookup dialog service.</value>
        public ILookupDialogService LookupDialogService { get; set; }

        /// <summary>
        /// Gets or sets the event publication service.
        /// </summary>
        /// <value>The event publication service.</value>
        protected IEventPublicationService EventPublicationService { get; set; }

        /// <summary>
        /// Gets the authorisation service.
        /// </summary>
        /// <value>The authorisation service.</value>
        protected IAuthorisationService AuthorisationService { get; set; }
        
        /// <summary>
        /// Gets or sets the reference search service.
        /// </summary>
        /// <value>
        /// The reference search service.
        /// </value>
        protected IReferenceSearchService ReferenceSearchService { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Notifies the module that it has be initialized.
        /// </summary>
        public void Initialize()
        {
            // Authorisation providers go in first. By the time RegisterViewsAndServices calls
            // IsAuthorised to decide which account pages to map, the custom providers are already
            // in the authorisation service.
            this.RegisterAuthorisationProviders();
            // Registration has to come before CreateController. RegisterViewsAndServices makes the
            // controller a container-controlled singleton. Resolving it earlier would build a
            // separate transient instance, and later resolutions would then get a different object
            // from the one held in the field.
            this.RegisterViewsAndServices();
            this.RegisterConfirmationActions();

            // m_Controller stays null until this call runs. ConfigureNavigation and
            // RegisterCommands both read commands from it, so moving either of them above this
            // line would make them dereference null.
            this.CreateController();
            // Builds the navigation tree entry for the area, using the controller's main-page
            // command resolved just above.
            this.ConfigureNavigation();

            // Adds this assembly's resource manager to the shared resource service. The captions
            // passed in RegisterCommands are read directly from the Resources class properties,
            // not looked up through this service.
            this.ResourceService.RegisterResourceManager(Resources.ResourceManager);

            // Commands, query fields, search providers and global events each go to a different
            // service. They all run once the controller is set, because only RegisterCommands and
            // ConfigureNavigation need it and the rest use only the container and injected
            // services.
            this.RegisterCommands();
            this.RegisterQueryEditorFields();
            this.RegisterSearchProviders();
            this.RegisterGlobalEvents();
            // The startable-module service is resolved from the container on demand rather than
            // injected through the constructor. The entry passed to it uses the same text,
            // Customs, for both of its arguments.
            var startableModuleService = this.Container.Resolve<IStartableModuleService>();
            startableModuleService.Register(new StartableModuleInfo("Customs", "Customs"));
            // Filter context providers are added last, after every type mapping in this module is
            // in place. Their constructor dependencies can therefore resolve against anything
            // registered above.
            this.RegisterFilterContextProviders();
        }

        #endregion

        #region Methods

        private void RegisterFilterContextProviders()
        {
            // Both providers are resolved as concrete classes, which Unity can build without a
            // prior mapping, and neither is mapped in this module. Each is handed to the
            // IContextFilterProvider returned by that Resolve call. Offline entries and
            // declarations each get their own provider.
            this.Container.Resolve<IContextFilterProvider>().Register(this.Container.Resolve<OfflineEntryFilterProvider>());
            this.Container.Resolve<IContextFilterProvider>().Register(this.Container.Resolve<DeclarationFilterContextProvider>());
        }

        private void RegisterGlobalEvents()
        {
            // Each global event is bound to a URI string and a payload type. Only the
            // new-declaration event uses NullArgument.Allow, and its payload is a sequence of
            // objects. The open event carries a single object and the duty-and-VAT report event
            // carries IReportNotificationArgs, both with Disallow. The report event's URI is not
            // under the customsUk path used by the other two.
            this.EventPublicationService.RegisterEvent<NewDeclarationEvent, IEnumerable<object>>("event://customsUk/newDeclaration", NullArgument.Allow);
            this.EventPublicationService.RegisterEvent<OpenDeclarationEvent, object>("event://customsUk/openDeclaration", NullArgument.Disallow);
            this.EventPublicationService.RegisterEvent<PrintDutyVatReportEvent, IReportNotificationArgs>("event://dutyAndVatReportGenerated", NullArgument.Disallow);
        }

        /// <summary>
        /// Registers the authorisation providers.
        /// </summary>
        private void RegisterAuthorisationProviders()
        {
            // One persistence controller is created here and handed to every type-based provider
            // and to the open-declaration provider, sixteen providers in all, which share it for
            // the module's lifetime. The four mode-and-type providers take only an action URI and
            // no controller.
            IPersistenceController controller = this.PersistenceControllerService.CreatePersistenceController();

            #region ListSummary Button Authorisation

            // The C21 group and the group after it register the same seven actions under c21 and
            // non-c21 paths: send, save, delete, copy, unlock, viewErrors and print. In both
            // groups, send alone is checked by the mode-and-type provider and the other six by the
            // type-based provider with the shared controller.
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationModeAndTypeAuthorisationProvider("action://declaration/uk/c21/send"));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/c21/save", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/c21/delete", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/c21/copy", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/c21/unlock", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/c21/viewErrors", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/c21/print", controller));

            // Non-C21 send mirrors C21 send: it takes the controller-free mode-and-type provider,
            // while the following actions in this group use the shared controller.
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationModeAndTypeAuthorisationProvider("action://declaration/uk/send"));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/save", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/delete", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/copy", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/unlock", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/viewErrors", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/print", controller));
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("actions://declaration/uk/setManualClearance", controller));
            // Revenue calculation and the manual clearance entry above it are the two actions this
            // group has beyond the seven it shares with the C21 group. Both use the type-based
            // provider.
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://declaration/uk/calcRevenue", controller));
            // OpenDeclarationAuthorisationProvider receives the shared controller but no action
            // URI, unlike every other provider constructed in this method.
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new OpenDeclarationAuthorisationProvider(controller));


            // The worksheet create action lies outside the declaration/uk path, yet it is checked
            // by the same type-based provider and shared controller as the declaration actions.
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationAuthorisationTypeProvider("action://worksheets/declaration/create", controller));

            // The user-created send action and the template-use action below both take the
            // controller-free mode-and-type provider, the same kind used for the two send actions
            // above.
            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationModeAndTypeAuthorisationProvider("action://declaration/userCreated/uk/send"));

            this.AuthorisationService.RegisterCustomAuthorisationProvider(new DeclarationModeAndTypeAuthorisationProvider("action://declaration/uk/useTemplates"));
            #endregion
        }

        /// <summary>
        /// Registers the query editor fields.
        /// </summary>
        private void RegisterQueryEditorFields()
        {
            this.QueryEditorFieldRepository.FilterQueries.Add("presenter://ukCustomsMainPage", new DeclarationsQueryEditorFilterFields(this.QueryEditorFieldRepository.EditControlRepository, this.PersistenceControllerService, this.LookupDialogService, typeof(ListDeclarationViewObject)));
        }

        /// <summary>
        /// Creates a controller for this module.
        /// </summary>
        private void CreateController()
        {
            // Resolved after RegisterViewsAndServices, so this returns the container-controlled
            // singleton. The field and any later resolution of UKCustomsModuleController share one
            // instance and therefore the same command objects.
            this.m_Controller = this.Container.Resolve<UKCustomsModuleController>();
        }

        /// <summary>
        /// Configures the navigation.
        /// </summary>
        private void ConfigureNavigation()
        {
            // Intialise, spelled as it stands, receives four values. They are the area title, the
            // module URI that also names the region entry below, the popup menu key, and the
            // controller command that activates the main page.
            var navigator = this.Container.Resolve<ITreeNavigationPanelPresenter>();
            navigator.Intialise("Customs", "module://ukCustoms", "popupMenu://ukCustomsNavigationMenu", this.m_Controller.ActivateMainPageCommand);

            this.RegionManager.Regions["region://navigationOptions"].Add(navigator.View, "module://ukCustoms");
            
            navigator.RefreshNodes();
        }

        /// <summary>
        /// Registers the commands.
        /// </summary>
        private void RegisterCommands()
        {
            // The new-declaration command is the only one in this method placed in two targets,
            // the new submenu and the toolbar. Its numeric argument is written as a float literal,
            // 0f, where the other calls pass integer literals.
            this.CommandService.RegisterCommand(
                "action://declaration/uk/createDeclarationDialog", 
                Resources.NewDeclarationMenuCaption, 
                null, 
                Resources.DeclarationMenuDeclarationCategory, 
                0f, 
                Resources.NewDeclarationMenuDescription, 
                this.m_Controller.CreateDeclarationCommand, 
                "subMenu://newMenu", "bar://toolbar");
            this.ToolbarAndMenuService.AddSubMenu("subMenu://customsMenu", Resources.CustomsMenuCaption, 10, "Main Menu", "bar://mainMenu");
            this.CommandService.RegisterCommand("action://declaration/uk/viewTemplateList", Resources.FullTemplateListCaption, null, "Full Templates Menu", 10, Constants.ActionCommandNames.FullTemplatesListName, this.m_Controller.ShowFullTemplatesListCommand, "subMenu://customsMenu");
            this.CommandService.RegisterCommand("action://declaration/uk/viewTemplateList", Resources.ItemTemplateListCaption, null, "Item Templates Menu", 20, Constants.ActionCommandNames.ItemTemplatesListName, this.m_Controller.ShowItemTemplatesListCommand, "subMenu://customsMenu");
            // This arrive-declarations entry and the find entry below pass null where the other
            // calls pass an action URI. This one is placed on the road import job list context
            // menu with the controller's pre-arrival command.
            this.CommandService.RegisterCommand(null, Resources.ArriveDeclarationsRoadImportJobListCaption, null, "CCS-UK Agent", 1000, Constants.ActionCommandNames.ArriveDeclarationsListName, this.m_Controller.ArrivePreArrivalDeclarationsCommand, "contextMenu://roadImportJobListContextMenu");
            this.CommandService.RegisterCommand("action://declaration/uk/openDeclaration", Resources.DeclarationContextMenuCaption, "res://declarationInventoryLinkedImage", "CCS-UK Agent", 6, Constants.ActionCommandNames.OpenDeclarationName, this.m_Controller.OpenDeclarationFromInventoryCommand, "contextMenu://torroVikListContextMenu");
            // The tariff browser entry goes into the customs submenu created above and runs the
            // controller's tariff browser command.
            this.CommandService.RegisterCommand(
                "action://declaration/uk/viewTariff", 
                Resources.CustomsTariffMenuCaption, 
                null, 
                "Customs Tariff Browser", 
                0, 
                ActionCommandNames.CustomTariffBrowserName, 
                this.m_Controller.ShowCustomsTariffBrowserCommand, 
                "subMenu://customsMenu");
            this.CommandService.RegisterCommand(
                null, 
                Resources.FindDeclarationMenuCaption, 
                null, 
                "DeclarationList", 
                5, 
                Constants.ActionCommandNames.DeclarationQueryBuilderName, 
                this.m_Controller.ShowQueryBuilderCommand, 
                "subMenu://findMenu");
        }

        /// <summary>
        /// Registers the presenters.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // ContainerControlledLifetimeManager gives one shared controller instance per
            // container. Every mapping in this method without a lifetime manager yields a new
            // object on each Resolve.
            this.Container.RegisterType<UKCustomsModuleController>(new ContainerControlledLifetimeManager());

            #region DeclarationTypeEditors
            // The four editors are named IDeclarationEditor mappings, and their names are the
            // exact strings a caller must pass to pick one. The factory is the unnamed default
            // mapping for its interface.
            this.Container.RegisterType<IDeclarationEditor, C21DeclarationTypeEditor>("C21DeclarationEditor");
            this.Container.RegisterType<IDeclarationEditor, OleDeclarationTypeEditor>("OleDeclarationEditor");
            this.Container.RegisterType<IDeclarationEditor, OliDeclarationTypeEditor>("OliDeclarationEditor");
            this.Container.RegisterType<IDeclarationEditor, MainDeclarationEditor>("MainDeclarationEditor");
            this.Container.RegisterType<IDeclarationEditorFactory, DeclarationEditorFactory>();
            #endregion

            #region Declaration Deletor

            // The deletor types are written with their namespace path relative to
            // CYRETIX.Sequoia.Client, which fixes which IDeclarationDeletor these mappings use.
            // Business-object and offline-import deletors sit under two names beside an unnamed
            // delete factory.
            this.Container.RegisterType<Client.Customs.UK.DeclarationDeletor.IDeclarationDeletor, Client.Customs.UK.DeclarationDeletor.BusinessObjectDeclarationDeletor>("BusinessObjectDeclarationDeletor");
            this.Container.RegisterType<Client.Customs.UK.DeclarationDeletor.IDeclarationDeletor, Client.Customs.UK.DeclarationDeletor.OfflineImportDeclarationDeletor>("OfflineImportDeclarationDeletor");
            this.Container.RegisterType<Client.Customs.UK.DeclarationDeletor.IDeclarationDeleteFactory, Client.Customs.UK.DeclarationDeletor.DeclarationDeleteFactory>();

            #endregion

            #region ListSummary View

            this.Container.RegisterType<IListSummaryHostView, ListSummaryHostView>();

            #endregion

            #region Main Page

            // SplitViewControl is closed over each presenter interface, so the ordinary and CFSP
            // main pages each get their own split view mapping.
            this.Container.RegisterType<ISplitViewControl<IDeclarationMainPagePresenter>, SplitViewControl<IDeclarationMainPagePresenter>>();
            this.Container.RegisterType<ISplitViewControl<ICfspDeclarationMainPagePresenter>, SplitViewControl<ICfspDeclarationMainPagePresenter>>();

            this.Container.RegisterType<IDeclarationSummaryView, DeclarationSummaryView>();
            this.Container.RegisterType<IDeclarationSummaryPresenter, DeclarationSummaryPresenter>();
            this.Container.RegisterType<IGridBuilder, ListDeclarationGridBuilder>("grid://ukDeclarationsList");
            this.Container.RegisterType<IGridBuilder, CfspListDeclarationGridBuilder>("grid://ukCfspDeclarationsGrid");
            // Grid presenter and view generics are unnamed mappings keyed by their row type. Each
            // row type, such as DeclarationListViewObject, can have only one GridPresenter and one
            // GridViewControl mapping at a time.
            this.Container.RegisterType<IGridPresenter<DeclarationListViewObject>, GridPresenter<DeclarationListViewObject>>();
            this.Container.RegisterType<IGridPresenter<CfspDeclarationListViewObject>, GridPresenter<CfspDeclarationListViewObject>>();
            this.Container.RegisterType<IGridView<DeclarationListViewObject>, GridViewControl<DeclarationListViewObject>>();
            this.Container.RegisterType<IGridView<CfspDeclarationListViewObject>, GridViewControl<CfspDeclarationListViewObject>>();

            this.Container.RegisterType<IDeclarationMainPagePresenter, ListDeclarationMainPagePresenter>("presenter://ukCustomsMainPage");
            this.Container.RegisterType<ICfspDeclarationMainPagePresenter, ListCfspDeclarationMainPagePresenter>("presenter://ukCustomsCfspMainPage");
            this.Container.RegisterType<IGridBuilder, CfspListDeclarationGridBuilder>("grid://ukCfspDeclarationsGrid");
            this.Container.RegisterType<IGridPresenter<CfspDeclarationListViewObject>, GridPresenter<CfspDeclarationListViewObject>>();
            #endregion

            #region Find Page
            // The find page uses the query-host split view rather than the plain split view. Its
            // grid is a status-bar presenter and view over DeclarationSearch rows instead of the
            // generic GridPresenter.
            this.Container.RegisterType<IQueryHostSplitViewControl<IFindDeclarationMainPagePresenter>, QueryHostSplitViewControl<IFindDeclarationMainPagePresenter>>();
            this.Container.RegisterType<IDeclarationFindSummaryView, DeclarationFindSummaryView>();
            this.Container.RegisterType<IDeclarationFindSummaryPresenter, DeclarationFindSummaryPresenter>();
            this.Container.RegisterType<IGridBuilder, DeclarationSearchGridBuilder>("grid://ukSearchDeclarationsList");
            this.Container.RegisterType<IStatusBarGridPresenter<DeclarationSearch>, StatusBarGridPresenter<DeclarationSearch>>();
            this.Container.RegisterType<IStatusBarGridView<DeclarationSearch>, StatusBarGridView<DeclarationSearch>>();

            this.Container.RegisterType<IFindDeclarationMainPagePresenter, FindDeclarationMainPagePresenter>("presenter://ukCustomSearchMainPage");
            
            #endregion

            #region OfflineEntry Page

            // The offline entry page follows the main-page pattern: a split view, a named
            // presenter, a summary view and presenter, and a grid over OfflineEntryListViewObject.
            // It also registers the unnamed delete-declaration controller.
            this.Container.RegisterType<ISplitViewControl<IOfflineEntryMainPagePresenter>, SplitViewControl<IOfflineEntryMainPagePresenter>>();
            this.Container.RegisterType<IOfflineEntryMainPagePresenter, OfflineEntryMainPagePresenter>("presenter://oleDeclarationsMainPage");
            this.Container.RegisterType<IOfflineEntrySummaryView, OfflineEntrySummaryView>();
            this.Container.RegisterType<IOfflineEntrySummaryPresenter, OfflineEntrySummaryPresenter>();
            this.Container.RegisterType<IGridBuilder, OfflineEntryDeclarationListGridBuilder>("grid://offlineDeclarationsList");
            this.Container.RegisterType<IGridPresenter<OfflineEntryListViewObject>, GridPresenter<OfflineEntryListViewObject>>();
            this.Container.RegisterType<IGridView<OfflineEntryListViewObject>, GridViewControl<OfflineEntryListViewObject>>();
            this.Container.RegisterType<IDeleteDeclarationController, DeleteDeclarationController>();
            #endregion

            #region OfflineImport Page

            this.Container.RegisterType<ISplitViewControl<IOfflineImportMainPagePresenter>, SplitViewControl<IOfflineImportMainPagePresenter>>();
            this.Container.RegisterType<IOfflineImportMainPagePresenter, OfflineImportMainPagePresenter>("presenter://oliCustomsMainPage");
            this.Container.RegisterType<IOfflineImportSummaryView, OfflineImportSummaryView>();
            this.Container.RegisterType<IOfflineImportSummaryPresenter, OfflineImportSummaryPresenter>();
            this.Container.RegisterType<IGridBuilder, OfflineImportListGridBuilder>("grid://offlineImportDeclarationsList");
            this.Container.RegisterType<IGridPresenter<OfflineImportListViewObject>, GridPresenter<OfflineImportListViewObject>>();
            this.Container.RegisterType<IGridView<OfflineImportListViewObject>, GridViewControl<OfflineImportListViewObject>>();
            
            #endregion

            #region Declaration Editor Host

            // The declaration editor host presenter and view are unnamed transient mappings, so
            // each resolution yields a fresh host.
            this.Container.RegisterType<IDeclarationEditorHostPresenter, DeclarationEditorHostPresenter>();
            this.Container.RegisterType<IDeclarationEditorHostView, DeclarationEditorHostView>();

            #endregion

            #region Declaration Party Management

            // AiStatements and Documents, together with the four defaulters in the declaration
            // defaults region, are the six named IDeclarationPartyManager mappings in this method.
            // The buildup manager is a separate interface with a single unnamed mapping.
            this.Container.RegisterType<IDeclarationPartyManager, AutoInsertAiStatementManager>("res://AiStatements");
            this.Container.RegisterType<IDeclarationPartyManager, AutoInsertDocumentManager>("res://Documents");

            this.Container.RegisterType<IDeclarationPartyBuildupManager, DeclarationPartyBuildupManager>();

            #endregion

            #region Declaration Header Editor

            // Import and export headers get separate builders for AI statements and for documents.
            // Only one toolbar presenter and one toolbar view mapping exist for each of the
            // AIStatement and Document row types.
            this.Container.RegisterType<IDeclarationHeaderPresenter, DeclarationHeaderPresenter>();
            this.Container.RegisterType<IDeclarationHeaderView, DeclarationHeaderView>();
            this.Container.RegisterType<IGridBuilder, ImportHeaderAiStatementGridBuilder>("grid://importHeaderAiStatementsList");
            this.Container.RegisterType<IGridBuilder, ExportHeaderAiStatementGridBuilder>("grid://exportHeaderAiStatementsList");
            this.Container.RegisterType<IToolbarGridPresenter<AIStatement>, ToolbarGridPresenter<AIStatement>>();
            this.Container.RegisterType<IToolbarGridView<AIStatement>, ToolbarGridView<AIStatement>>();
            this.Container.RegisterType<IGridBuilder, ImportHeaderDocumentGridBuilder>("grid://importHeaderDocumentsList");
            this.Container.RegisterType<IGridBuilder, ExportHeaderDocumentGridBuilder>("grid://exportHeaderDocumentsList");
            this.Container.RegisterType<IToolbarGridPresenter<Document>, ToolbarGridPresenter<Document>>();
            this.Container.RegisterType<IToolbarGridView<Document>, ToolbarGridView<Document>>();

            #endregion

            #region Declaration Item Editor

            // Five item list builders are named: import, simplified import, export, supplementary
            // export and ELP/ESP export. There is only one DeclarationItem toolbar presenter and
            // one view mapping.
            this.Container.RegisterType<IDeclarationItemView, DeclarationItemView>();
            this.Container.RegisterType<IDeclarationItemPresenter, DeclarationItemPresenter>();
            this.Container.RegisterType<IGridBuilder, ImportDeclarationItemsGridBuilder>("grid://ukImportDeclarationItemsList");
            this.Container.RegisterType<IGridBuilder, ImportSimplifiedDeclarationItemsGridBuilder>("grid://ukImportSimplifiedDeclarationItemsList");
            this.Container.RegisterType<IGridBuilder, ExportDeclarationItemsGridBuilder>("grid://ukExportDeclarationItemsList");
            this.Container.RegisterType<IGridBuilder, ExportSupplementaryDeclarationItemsGridBuilder>("grid://ukExportSupplementaryDeclarationItemsList");
            this.Container.RegisterType<IToolbarGridPresenter<DeclarationItem>, ToolbarGridPresenter<DeclarationItem>>();
            this.Container.RegisterType<IToolbarGridView<DeclarationItem>, ToolbarGridView<DeclarationItem>>();
            this.Container.RegisterType<IGridBuilder, ExportElpEspDeclarationItemsGridBuilder>("grid://ukExportElpEspDeclarationItemsList");
            this.Container.RegisterType<IGridBuilder, PreferenceCodeLookupGridBuilder>("grid://PreferenceCodeLookupGrid");
            this.Container.RegisterType<IGridPresenter<PreferenceCode>, GridPresenter<PreferenceCode>>();
            this.Container.RegisterType<IGridView<PreferenceCode>, GridViewControl<PreferenceCode>>();
            // The CRM document and AI statement lookups each add their own presenter and view
            // mappings next to the code lookup grids.
            this.Container.RegisterType<ILookupCrmDocumentsPresenter, LookupCrmDocumentsPresenter>();
            this.Container.RegisterType<ILookupCrmDocumentView, LookupCrmDocumentView>();
            this.Container.RegisterType<IGridBuilder, DocumentCodeLookupGridBuilder>("grid://DocumentCodeLookupGrid");
            this.Container.RegisterType<IGridPresenter<DocumentCode>, GridPresenter<DocumentCode>>();
            this.Container.RegisterType<IGridView<DocumentCode>, GridViewControl<DocumentCode>>();
            this.Container.RegisterType<IGridBuilder, DocumentStatusLookupGridBuilder>("grid://DocumentStatusLookupGrid");
            this.Container.RegisterType<IGridPresenter<DocumentStatus>, GridPresenter<DocumentStatus>>();
            this.Container.RegisterType<IGridView<DocumentStatus>, GridViewControl<DocumentStatus>>();
            this.Container.RegisterType<IGridBuilder, AiStatementCodeLookupGridBuilder>("grid://AIStatementCodeLookupGrid");
            this.Container.RegisterType<IGridPresenter<AIStatementCode>, GridPresenter<AIStatementCode>>();
            this.Container.RegisterType<IGridView<AIStatementCode>, GridViewControl<AIStatementCode>>();
            this.Container.RegisterType<ILookupCrmAiStatementPresenter, LookupCrmAiStatementPresenter>();
            this.Container.RegisterType<ILookupCrmAiStatementView, LookupCrmAiStatementView>();
            this.Container.RegisterType<IGridBuilder, PreviousDocumentTypeLookupGridBuilder>("grid://PreviousDocumentTypeLookupGrid");
            this.Container.RegisterType<IGridPresenter<PreviousDocumentType>, GridPresenter<PreviousDocumentType>>();
            this.Container.RegisterType<IGridView<PreviousDocumentType>, GridViewControl<PreviousDocumentType>>();
            this.Container.RegisterType<IGridBuilder, PreviousDocumentClassLookupGridBuilder>("grid://PreviousDocumentClassLookupGrid");
            this.Container.RegisterType<IGridPresenter<PreviousDocumentClass>, GridPresenter<PreviousDocumentClass>>();
            this.Container.RegisterType<IGridView<PreviousDocumentClass>, GridViewControl<PreviousDocumentClass>>();
            this.Container.RegisterType<IGridBuilder, PackageKindLookupGridBuilder>("grid://PackageKindLookupGrid");
            this.Container.RegisterType<IGridPresenter<PackageKind>, GridPresenter<PackageKind>>();
            this.Container.RegisterType<IGridView<PackageKind>, GridViewControl<PackageKind>>();
            this.Container.RegisterType<IGridBuilder, TaxTypeLookupGridBuilder>("grid://TaxTypeLookupGrid");
            this.Container.RegisterType<IGridPresenter<TaxType>, GridPresenter<TaxType>>();
            this.Container.RegisterType<IGridView<TaxType>, GridViewControl<TaxType>>();
            this.Container.RegisterType<IGridBuilder, TaxRateLookupGridBuilder>("grid://TaxRateLookupGrid");
            this.Container.RegisterType<IGridPresenter<TaxRate>, GridPresenter<TaxRate>>();
            this.Container.RegisterType<IGridView<TaxRate>, GridViewControl<TaxRate>>();
            this.Container.RegisterType<IGridBuilder, TaxPaymentMethodLookupGridBuilder>("grid://TaxPaymentMethodLookupGrid");
            this.Container.RegisterType<IGridPresenter<TaxPaymentMethod>, GridPresenter<TaxPaymentMethod>>();
            this.Container.RegisterType<IGridView<TaxPaymentMethod>, GridViewControl<TaxPaymentMethod>>();
            this.Container.RegisterType<IGridBuilder, TaxOverrideCodeLookupGridBuilder>("grid://TaxOverrideCodeLookupGrid");
            this.Container.RegisterType<IGridPresenter<TaxOverrideCode>, GridPresenter<TaxOverrideCode>>();
            this.Container.RegisterType<IGridView<TaxOverrideCode>, GridViewControl<TaxOverrideCode>>();
            this.Container.RegisterType<IGridBuilder, WarehousePremisesLookupGridBuilder>("grid://WarehousePremisesLookupGrid");
            this.Container.RegisterType<IGridPresenter<WarehousePremises>, GridPresenter<WarehousePremises>>();
            this.Container.RegisterType<IGridView<WarehousePremises>, GridViewControl<WarehousePremises>>();
            // The item AI statement and item document grids get only builders here. The
            // AIStatement and Document toolbar mappings from the header editor region are the only
            // ones for those row types.
            this.Container.RegisterType<IGridBuilder, ImportItemAiStatementGridBuilder>("grid://aiStatementCodeImportItemList");
            this.Container.RegisterType<IGridBuilder, PreviousDocumentsGridBuilder>("grid://previousDocumentsList");
            this.Container.RegisterType<IToolbarGridPresenter<PreviousDocument>, ToolbarGridPresenter<PreviousDocument>>();
            this.Container.RegisterType<IToolbarGridView<PreviousDocument>, ToolbarGridView<PreviousDocument>>();
            // Here Container is a type brought in by the using directives and used as a row type.
            // Type-name lookup does not consider properties, so the module's IUnityContainer
            // property is not involved.
            this.Container.RegisterType<IGridBuilder, ContainerGridBuilder>("grid://containerList");
            this.Container.RegisterType<IToolbarGridPresenter<Container>, ToolbarGridPresenter<Container>>();
            this.Container.RegisterType<IToolbarGridView<Container>, ToolbarGridView<Container>>();
            this.Container.RegisterType<IGridBuilder, PackagesGridBuilder>("grid://packagesList");
            this.Container.RegisterType<IToolbarGridPresenter<Package>, ToolbarGridPresenter<Package>>();
            this.Container.RegisterType<IToolbarGridView<Package>, ToolbarGridView<Package>>();
            // Import and export tax lines have separate builders but share one Taxline toolbar
            // presenter and view mapping.
            this.Container.RegisterType<IGridBuilder, ImportTaxlinesGridBuilder>("grid://importTaxlinesList");
            this.Container.RegisterType<IGridBuilder, ExportTaxLinesGridBuilder>("grid://exportTaxlinesList");
            this.Container.RegisterType<IToolbarGridPresenter<Taxline>, ToolbarGridPresenter<Taxline>>();
            this.Container.RegisterType<IToolbarGridView<Taxline>, ToolbarGridView<Taxline>>();
            this.Container.RegisterType<IGridBuilder, ImportItemDocumentGridBuilder>("grid://importItemDocumentsList");
            // The value build-up view and presenter are registered as an unnamed transient pair.
            this.Container.RegisterType<IValueBuildUpView, ValueBuildUpView>();
            this.Container.RegisterType<IValueBuildUpPresenter, ValueBuildUpPresenter>();
            #endregion

            #region C21 View

            // C21 statements and documents use their own row types, C21AIStatement and
            // C21Document, so their toolbar mappings do not replace the non-C21 ones above. The
            // two C21 tax line builders have no toolbar presenter mapping in this region.
            this.Container.RegisterType<IC21DeclarationPresenter, C21DeclarationPresenter>();
            this.Container.RegisterType<IC21DeclarationView, C21DeclarationView>();
            this.Container.RegisterType<IGridBuilder, ImportC21AiStatementGridBuilder>("grid://importC21AiStatementCodeList");
            this.Container.RegisterType<IGridBuilder, ExportC21AiStatementGridBuilder>("grid://exportC21AiStatementCodeList");
            this.Container.RegisterType<IToolbarGridPresenter<C21AIStatement>, ToolbarGridPresenter<C21AIStatement>>();
            this.Container.RegisterType<IToolbarGridView<C21AIStatement>, ToolbarGridView<C21AIStatement>>();
            this.Container.RegisterType<IGridBuilder, ImportC21DocumentGridBuilder>("grid://importC21DocumentsList");
            this.Container.RegisterType<IGridBuilder, ExportC21DocumentGridBuilder>("grid://exportC21DocumentsList");
            this.Container.RegisterType<IToolbarGridPresenter<C21Document>, ToolbarGridPresenter<C21Document>>();
            this.Container.RegisterType<IToolbarGridView<C21Document>, ToolbarGridView<C21Document>>();
            this.Container.RegisterType<IGridBuilder, ImportC21TaxLineGridBuilder>("grid://C21TaxLinesList");
            this.Container.RegisterType<IGridBuilder, ExportC21TaxLineGridBuilder>("grid://exportC21TaxLinesList");

            // C21 party managers use a separate interface, IC21DeclarationPartyManager. Together
            // with the two C21 defaulters in the defaults region, that interface has four named
            // mappings.
            this.Container.RegisterType<IC21DeclarationPartyManager, C21AutoInsertAiStatementManager>("res://C21AiStatements");
            this.Container.RegisterType<IC21DeclarationPartyManager, C21AutoInsertDocumentManager>("res://C21Documents");

            this.Container.RegisterType<IC21DeclarationPartyBuildUpManager, C21DeclarationPartyBuildUpManager>();
            #endregion

            #region OLE View

            // The OLE declaration view has only a presenter and view pair, with no grid builder of
            // its own.
            this.Container.RegisterType<IOleDeclarationPresenter, OleDeclarationPresenter>();
            this.Container.RegisterType<IOleDeclarationView, OleDeclarationView>();

            #endregion

            #region Declaration Creation

            this.Container.RegisterType<IDeclarationCreationView, DeclarationCreationView>();
            this.Container.RegisterType<IDeclarationCreationPresenter, DeclarationCreationPresenter>();
            this.Container.RegisterType<IDeclarationCreationDeclarationTypeView, DeclarationCreationDeclarationTypeView>();
            this.Container.RegisterType<IDeclarationCreationPagePresenter, DeclarationCreationDeclarationTypePresenter>("view://declarationCreationDialog/declarationList/");
            this.Container.RegisterType<IDeclarationCreationFromTemplateView, DeclarationCreationFromTemplateView>();
            this.Container.RegisterType<IDeclarationCreationPagePresenter, DeclarationCreationFromTemplatePresenter>("view://declarationCreationDialog/templateList/");
            this.Container.RegisterType<IGridBuilder, DeclarationCreationTemplateListGridBuilder>("grid://declarationCreationTemplatesList");

            // The UCR creation form and presenter sit beside the creation dialog as an unnamed
            // pair.
            this.Container.RegisterType<IDeclarationUcrCreationView, DeclarationUcrCreationForm>();
            this.Container.RegisterType<IDeclarationUcrCreationPresenter, DeclarationUcrCreationPresenter>();

            #endregion

            #region SupervisingOfficeAndPremises
            // Supervising office and premises controls each come with their own presenter mapping.
            this.Container.RegisterType<ISupervisingOfficeControl, SupervisingOfficeControl>();
            this.Container.RegisterType<ISupervisingOfficePresenter, SupervisingOfficePresenter>();
            this.Container.RegisterType<IPremisesSupervisingOfficeControl, PremisesSupervisingOfficeControl>();
            this.Container.RegisterType<IPremisesSupervisingOfficePresenter, PremisesSupervisingOfficePresenter>();

            #endregion

            #region Declaration Creator

            this.Container.RegisterType<IDeclarationCreationInfo, IfdDeclarationCreator>("res://DeclarationCreator/IFD");
            this.Container.RegisterType<IDeclarationCreationInfo, IfwDeclarationCreator>("res://DeclarationCreator/IFW");
            this.Container.RegisterType<IDeclarationCreationInfo, IsdDeclarationCreator>("res://DeclarationCreator/ISD");
            this.Container.RegisterType<IDeclarationCreationInfo, IswDeclarationCreator>("res://DeclarationCreator/ISW");
            this.Container.RegisterType<IDeclarationCreationInfo, IcrDeclarationCreator>("res://DeclarationCreator/ICR");
            this.Container.RegisterType<IDeclarationCreationInfo, SfdDeclarationCreator>("res://DeclarationCreator/SFD");
            this.Container.RegisterType<IDeclarationCreationInfo, EfdDeclarationCreator>("res://DeclarationCreator/EFD");
            this.Container.RegisterType<IDeclarationCreationInfo, ElpDeclarationCreator>("res://DeclarationCreator/ELP");
            this.Container.RegisterType<IDeclarationCreationInfo, EspDeclarationCreator>("res://DeclarationCreator/ESP");
            this.Container.RegisterType<IDeclarationCreationInfo, EsdDeclarationCreator>("res://DeclarationCreator/ESD");
            this.Container.RegisterType<IDeclarationCreationInfo, EcrDeclarationCreator>("res://DeclarationCreator/ECR");
            this.Container.RegisterType<IDeclarationCreationInfo, OleDeclarationCreator>("res://DeclarationCreator/OLE");
            this.Container.RegisterType<IDeclarationCreationInfo, OliDeclarationCreator>("res://DeclarationCreator/OLI");
            this.Container.RegisterType<IDeclarationCreationInfo, EidrDeclarationCreator>("res://DeclarationCreator/EID");
            #endregion

            #region Template Main Page

            // Full and item template pages are two named implementations of the same generic list
            // presenter over Template. They share one StaticDataListView, grid builder, grid
            // presenter and grid view mapping.
            this.Container.RegisterType<IStaticDataListPresenter<Template>, FullTemplatePagePresenter<Template>>("presenter://ukCustomsFullTemplatesPage");
            this.Container.RegisterType<IStaticDataListPresenter<Template>, ItemTemplatePagePresenter<Template>>("presenter://ukCustomsItemTemplatesPage");
            this.Container.RegisterType<IStaticDataListView<Template>, StaticDataListView<Template>>();
            this.Container.RegisterType<IGridBuilder, TemplateListGridBuilder>("grid://templatesList");
            this.Container.RegisterType<IGridPresenter<Template>, GridPresenter<Template>>();
            this.Container.RegisterType<IGridView<Template>, GridViewControl<Template>>();

            // The template editor host and the template save presenter are unnamed transient
            // mappings.
            this.Container.RegisterType<ITemplateEditorHostPresenter, TemplateEditorHostPresenter>();
            this.Container.RegisterType<ITemplateEditorHostView, TemplateEditorHostView>();

            this.Container.RegisterType<ITemplateSavePresenter, TemplateSavePresenter>();

            #endregion

            #region Template Creation

            this.Container.RegisterType<ITemplateCreationView, TemplateCreationView>();
            this.Container.RegisterType<ITemplateCreationPresenter, TemplateCreationPresenter>();
            this.Container.RegisterType<ITemplateCreationInfo, IfdTemplateCreator>("res://TemplateCreator/IFD");
            this.Container.RegisterType<ITemplateCreationInfo, IfwTemplateCreator>("res://TemplateCreator/IFW");
            this.Container.RegisterType<ITemplateCreationInfo, IsdTemplateCreator>("res://TemplateCreator/ISD");
            this.Container.RegisterType<ITemplateCreationInfo, IswTemplateCreator>("res://TemplateCreator/ISW");
            this.Container.RegisterType<ITemplateCreationInfo, SfdTemplateCreator>("res://TemplateCreator/SFD");
            this.Container.RegisterType<ITemplateCreationInfo, ImportItemTemplateCreator>("res://TemplateCreator/ImportItem");
            this.Container.RegisterType<ITemplateCreationInfo, EfdTemplateCreator>("res://TemplateCreator/EFD");
            this.Container.RegisterType<ITemplateCreationInfo, ElpTemplateCreator>("res://TemplateCreator/ELP");
            this.Container.RegisterType<ITemplateCreationInfo, EspTemplateCreator>("res://TemplateCreator/ESP");
            this.Container.RegisterType<ITemplateCreationInfo, EsdTemplateCreator>("res://TemplateCreator/ESD");
            this.Container.RegisterType<ITemplateCreationInfo, ExportItemTemplateCreator>("res://TemplateCreator/ExportItem");

            #endregion

            #region Misc Factories

            // DeclarationBuilderService is a container singleton, so any state it keeps is shared
            // by every consumer. NewDeclarationCreator and the template delete controller are
            // transient.
            this.Container.RegisterType<IDeclarationBuilderService, DeclarationBuilderService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<INewDeclarationCreator, NewDeclarationCreator>();

            this.Container.RegisterType<IDeleteTemplateController, DeleteTemplateController>();

            #endregion Misc Factories

            #region CRM Account Template List

            // This block and the four gated blocks below each ask the authorisation service once,
            // while the module initialises. A user without the right never gets these mappings,
            // and nothing in this module checks the right again afterwards.
            string templateAuthorised = "action://declaration/uk/viewCrmTemplates";
            if (this.AuthorisationService.IsAuthorised(templateAuthorised, null, true))
            {
                this.Container.RegisterType<IGridBuilder, AccountSpecificTemplateListGridBuilder>("grid://accountSpecificTemplateList");

                // Template toolbar mappings exist only inside this gated block. The template main
                // page above uses the plain grid presenter mapping for Template instead.
                this.Container.RegisterType<IToolbarGridPresenter<Template>, ToolbarGridPresenter<Template>>();
                this.Container.RegisterType<IToolbarGridView<Template>, ToolbarGridView<Template>>();

                this.Container.RegisterType<IAccountPagePresenter, AccountSpecificTemplateListPresenter>("node://accountSpecificTemplateNodeName");
                this.Container.RegisterType<IAccountSpecificTemplateListView, AccountSpecificTemplateListView>();
            }

            #endregion

            #region Item Template Lookup

            // Item template lookup mappings are registered without an authorisation check, unlike
            // the account template list above.
            this.Container.RegisterType<IItemTemplateLookupPresenter, ItemTemplateLookupPresenter>();
            this.Container.RegisterType<IItemTemplateLookupDialog, ItemTemplateLookupDialog>();
            
            this.Container.RegisterType<IGridBuilder, ItemTemplatesLookupGridBuilder>("grid://itemTemplateList");
            this.Container.RegisterType<IGridPresenter<ItemTemplateDataRow>, GridPresenter<ItemTemplateDataRow>>();
            this.Container.RegisterType<IGridView<ItemTemplateDataRow>, GridViewControl<ItemTemplateDataRow>>();

            #endregion

            #region Crm Account Ai Statement List

            // The CRM AI statement pages are registered only when the viewCrmAiStatements right is
            // granted at start-up. They include a list presenter, an editor presenter and a
            // dialog.
            string aiStatementAuthorised = "action://declaration/uk/viewCrmAiStatements";
            if (this.AuthorisationService.IsAuthorised(aiStatementAuthorised, null, true))
            {
                this.Container.RegisterType<IGridBuilder, AccountSpecificAiStatementListGridBuilder>("grid://accountSpecificAiStatementList");
                this.Container.RegisterType<IToolbarGridPresenter<CrmAiStatement>, ToolbarGridPresenter<CrmAiStatement>>();
                this.Container.RegisterType<IToolbarGridView<CrmAiStatement>, ToolbarGridView<CrmAiStatement>>();

                this.Container.RegisterType<IAccountPagePresenter, AccountSpecificAiStatementListPresenter>("node://accountSpecificAiStatementNodeName");
                this.Container.RegisterType<IAccountSpecificAiStatementEditorPresenter, AccountSpecificAiStatementEditorPresenter>();
                this.Container.RegisterType<IAccountSpecificAiStatementDialog, AccountSpecificAiStatementDialog>();
                this.Container.RegisterType<IAccountSpecificAiStatementListView, AccountSpecificAiStatementListView>();
                
            }

            #endregion

            #region Crm Account Document List

            // The CRM document pages follow the same gating, with a produced-document editor
            // presenter and view.
            string documentAuthorised = "action://declaration/uk/viewCrmDocuments";
            if (this.AuthorisationService.IsAuthorised(documentAuthorised, null, true))
            {
                this.Container.RegisterType<IGridBuilder, AccountSpecificCrmDocumentListGridBuilder>("grid://accountSpecificCrmDocumentList");
                this.Container.RegisterType<IToolbarGridPresenter<CrmDocument>, ToolbarGridPresenter<CrmDocument>>();
                this.Container.RegisterType<IToolbarGridView<CrmDocument>, ToolbarGridView<CrmDocument>>();

                this.Container.RegisterType<IAccountPagePresenter, AccountSpecificCrmDocumentListPresenter>("node://accountSpecificCrmDocumentNodeName");
                this.Container.RegisterType<IProducedDocumentEditorPresenter, ProducedDocumentEditorPresenter>();
                this.Container.RegisterType<IProducedDocumentEditorView, ProducedDocumentEditorView>();
                this.Container.RegisterType<IAccountSpecificCrmDocumentListView, AccountSpecificCrmDocumentListView>();
                
            }

            #endregion

            #region Crm Item Favourite List

            // The favourites block registers toolbar mappings for CrmItemFavourite but no grid
            // builder. The CRM favourite lookup region registers a builder and a plain
            // GridPresenter for that row type without any check.
            string favouriteAuthorised = "action://declaration/uk/viewFavourites";
            if (this.AuthorisationService.IsAuthorised(favouriteAuthorised, null, true))
            {
                this.Container.RegisterType<IToolbarGridPresenter<CrmItemFavourite>, ToolbarGridPresenter<CrmItemFavourite>>();
                this.Container.RegisterType<IToolbarGridView<CrmItemFavourite>, ToolbarGridView<CrmItemFavourite>>();

                this.Container.RegisterType<IAccountPagePresenter, AccountSpecificFavouritesListPresenter>("node://accountSpecificFavouritesNodeName");
                this.Container.RegisterType<ICrmFavouriteEditorPresenter, AccountSpecificFavouriteEditorPresenter>();
                this.Container.RegisterType<IAccountFavouriteEditorView, AccountSpecificFavouriteEditorView>();
                this.Container.RegisterType<IAccountSpecificFavouritesListView, AccountSpecificFavouritesListView>();
            }

            #endregion

            #region Controllers

            // The inventory-linked declaration controller is the only mapping in this region.
            this.Container.RegisterType<IInventoryLinkedDeclarationController, InventoryLinkedDeclarationController>();

            #endregion

            #region Declaration Defaults
            
            // The account declaration defaults page is gated by its own right, but the defaulters
            // below are registered regardless of it.
            string defaultAuthorised = "action://declaration/uk/viewCrmDeclarationDefaults";
            if (this.AuthorisationService.IsAuthorised(defaultAuthorised, null, true))
            {
                this.Container.RegisterType<IAccountPagePresenter, AccountSpecificDeclarationDefaultEditorPresenter>("node://accountSpecificDeclarationDefaultsNodeName");
                this.Container.RegisterType<IAccountSpecificDeclarationDefaultEditorView, AccountSpecificDeclarationDefaultEditorView>();
            }

            // The country, representation, deferment and CPC defaulters are registered outside the
            // authorisation check. Only representation and deferment have C21 counterparts, whose
            // names add /C21 to the base name.
            this.Container.RegisterType<IDeclarationPartyManager, DefaultCountryDefaulter>("res://defaultCountryDefaulter");
            this.Container.RegisterType<IDeclarationPartyManager, DefaultRepresentationDefaulter>("res://defaultRepresentationDefaulter");
            this.Container.RegisterType<IDeclarationPartyManager, DefaultDefermentDefaulter>("res://defaultDefermentDefaulter");
            this.Container.RegisterType<IDeclarationPartyManager, DefaultCpcDefaulter>("res://defaultCpcDefaulter");
            this.Container.RegisterType<IC21DeclarationPartyManager, C21DefaultRepresentationDefaulter>("res://defaultRepresentationDefaulter/C21");
            this.Container.RegisterType<IC21DeclarationPartyManager, C21DefaultDefermentDefaulter>("res://defaultDefermentDefaulter/C21");
            
            #endregion
            // The goods location port lookup follows the builder, presenter and view triple over
            // GoodsLocation.
            this.Container.RegisterType<IGridBuilder, GoodsLocationPortLookupGridBuilder>("grid://goodsLocationPortLookupGrid");
            this.Container.RegisterType<IGridPresenter<GoodsLocation>, GridPresenter<GoodsLocation>>();
            this.Container.RegisterType<IGridView<GoodsLocation>, GridViewControl<GoodsLocation>>();

            #region Declaration Errors

            // Besides the errors presenter and view, this region also registers C21 lookup grid
            // builders for AI statement codes and document codes.
            this.Container.RegisterType<IDeclarationErrorsPresenter, DeclarationErrorsPresenter>();
            this.Container.RegisterType<IDeclarationErrorsView, DeclarationErrorsView>();
            this.Container.RegisterType<IGridBuilder, C21AiStatementCodeLookupGridBuilder>("grid://C21AiStatementCodeLookupGrid");
            this.Container.RegisterType<IGridBuilder, C21DocumentCodeLookupGridBuilder>("grid://C21DocumentCodeLookupGrid");
            #endregion

            #region ExportHeaderPanel
            // The export header panel adds seals with a named builder and a Seal toolbar presenter
            // and view.
            this.Container.RegisterType<IExportHeaderPanelView, ExportHeaderPanelView>();
            this.Container.RegisterType<IExportHeaderPanelPresenter, ExportHeaderPanelPresenter>();
            this.Container.RegisterType<IGridBuilder, SealsGridBuilder>("grid://sealsList");
            this.Container.RegisterType<IToolbarGridPresenter<Seal>, ToolbarGridPresenter<Seal>>();
            this.Container.RegisterType<IToolbarGridView<Seal>, ToolbarGridView<Seal>>();
            #endregion
            #region ItineraryDialogBoxControl

            this.Container.RegisterType<IGridBuilder, ItineraryGridBuilder>("grid://itinerariesList");
            this.Container.RegisterType<IToolbarGridPresenter<ItineraryViewObject>, ToolbarGridPresenter<ItineraryViewObject>>();
            this.Container.RegisterType<IToolbarGridView<ItineraryViewObject>, ToolbarGridView<ItineraryViewObject>>();
            this.Container.RegisterType<IGridBuilder, ItineraryCountryLookupGridBuilder>("grid://itinerariesList/lookupGrid");
            #endregion

            #region Suppl Dec

            // Export item AI statement and document lists get builders only. They rely on the
            // AIStatement and Document toolbar mappings registered earlier.
            this.Container.RegisterType<IGridBuilder, ExportItemAiStatementGridBuilder>("grid://exportItemAiStatementsList");
            this.Container.RegisterType<IGridBuilder, ExportItemDocumentGridBuilder>("grid://exportItemDocumentsList");

            #endregion
            #region Printing
            
            this.Container.RegisterType<IReprintEntryReportPresenter, ReprintEntryReportPresenter>();
            this.Container.RegisterType<IReprintEntryReportView, ReprintEntryReportView>();
            this.Container.RegisterType<ISequoiaEntityGridBuilder, EntryReportsGridBuilder>("view://declarationEditor/reprintDocument/list");
            
            #endregion

            #region FsdReport

            // The FSD report controller is a single unnamed transient mapping.
            this.Container.RegisterType<IFsdReportController, FsdReportController>();

            #endregion

            // The fully qualified names pick the entity-grid-builder versions of IGridView and
            // GridViewControl. The unqualified names used elsewhere in this method bind through
            // the using directives inside the namespace, which C# searches before the directive
            // written above it.
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<ReportEntryViewObject>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<ReportEntryViewObject>>();
            this.Container.RegisterType<ISequoiaEntityGridPresenter<ReportEntryViewObject>, SequoiaEntityGridPresenter<ReportEntryViewObject>>();

            #region Job

            this.Container.RegisterType<IJobBuilderProvider, DeclarationJobBuilderProvider>("builder://jobbuilderProvider/Declaration");
            this.Container.RegisterType <IJobBuilderProvider, CdsDeclarationJobBuilderProvider>("builder://jobbuilderProvider/CdsDeclaration");
            this.Container.RegisterType<IJobBuilderProvider, SafetyAndSecurityDeclarationJobBuilderProvider>("builder://jobbuilderProvider/SafetyAndSecurityJobOpenerDetailsWrapper");

            #endregion

            #region CRM Favourite Lookup

            this.Container.RegisterType<IGridBuilder, CrmFavouritesGridBuilder>("grid://crmFavouritesList");
            this.Container.RegisterType<ILookupContentPresenter, CrmFavouriteLookupPresenter>("presenter://crmFavouritesLookupPresenter");
            this.Container.RegisterType<IGridPresenter<CrmItemFavourite>, GridPresenter<CrmItemFavourite>>();
            this.Container.RegisterType<IGridView<CrmItemFavourite>, GridViewControl<CrmItemFavourite>>();
            #endregion
            #region Predictive Text
            this.Container.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<Cpc>>("predictiveText://cpcCode");
            this.Container.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<PreferenceCode>>("predictiveText://preferenceCode");
            this.Container.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<PreviousDocumentType>>("predictiveText://previousDocuments/type");
            this.Container.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<TaxType>>("predictiveText://taxLines/type");
            this.Container.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<PackageKind>>("predictiveText://packagesAndMarks/kind");
            this.Container.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<AIStatementCode>>("predictiveText://aiStatementCode");
            this.Container.RegisterType<IPredictiveTextProvider, PredictiveTextProvider<DocumentCode>>("predictiveText://documentCode");
            // The CPC code predictive text manager is registered separately as an unnamed mapping,
            // beside the seven named providers.
            this.Container.RegisterType<ISequoiaEntityCpcCodePredictiveTextManager, SequoiaEntityCpcCodePredictiveTextManager>();
#endregion
            // The declaration country lookup builder and the manual clearance controller are
            // registered outside any region.
            this.Container.RegisterType<IGridBuilder, DeclarationCountryLookupGridBuilder>("grid://declarationCountryLookupList");
            this.Container.RegisterType<ISetManualClearanceController, ManualClearanceController>();

            #region WCF Declaration Service
            // The credential service is resolved during registration, and GetCredential is called
            // once for each of the three service clients. Every client later built from these
            // mappings receives the credential obtained now, not one fetched when the client is
            // created.
            var credentialService = this.Container.Resolve<ICredentialService>();
            
            // InjectionConstructor fixes the client's constructor arguments to the endpoint name
            // string and that credential. The proxy mapped next is left to ordinary constructor
            // injection.
            this.Container.RegisterType<IDeclarationServiceClient, DeclarationServiceClient>(new InjectionConstructor("endPointDeclarationServiceNetTcp", credentialService.GetCredential()));
            this.Container.RegisterType<IClientDeclarationServiceProxy, ClientDeclarationServiceProxy>();
            #endregion

            #region WCF Entity Linking Service
            // The entity linking client takes its arguments as a dictionary keyed by
            // configurationEndPointName and credential, passed to
            // AutoResolvingConstructorInjectionFactory instead of InjectionConstructor.
            this.Container.RegisterType<IEntityLinkingServiceClient, EntityLinkingServiceClient>(
                new AutoResolvingConstructorInjectionFactory(
                    new Dictionary<string, object>
                    {
                        { "configurationEndPointName", "endPointEntityLinkingServiceNetTcp" }, 
                        { "credential", credentialService.GetCredential() }
                    }));
            #endregion
            
            #region Entity Grid Builder

            // Declaration report and FSD report rows each get an entity grid presenter, view and
            // named builder, using the qualified entity-grid types.
            this.Container.RegisterType<ISequoiaEntityGridPresenter<IDeclarationReport>, SequoiaEntityGridPresenter<IDeclarationReport>>();
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<IDeclarationReport>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<IDeclarationReport>>();
            this.Container.RegisterType<ISequoiaEntityGridBuilder, DeclarationReportGridBuilder>("grid://declaration/declarationreport");
            this.Container.RegisterType<ISequoiaEntityGridBuilder, FsdDeclarationReportGridBuilder>("grid://FsdDeclarationReportGrid");
            this.Container.RegisterType<ISequoiaEntityGridPresenter<IFsdDeclarationReportRow>, SequoiaEntityGridPresenter<IFsdDeclarationReportRow>>();
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<IFsdDeclarationReportRow>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<IFsdDeclarationReportRow>>();

            #endregion

            #region WCF Tariff Service
            // The tariff service client uses the same InjectionConstructor pattern as the
            // declaration client, with its own endpoint name and a freshly requested credential.
            this.Container.RegisterType<ICustomsTariffServiceClient, CustomsTariffServiceClient>(new InjectionConstructor("endPointCustomsTariffServiceNetTcp", credentialService.GetCredential()));
            this.Container.RegisterType<IClientCustomsTariffService, ClientCustomsTariffService>();

            #endregion

            // The tariff proxy facade and the supplementary units setter are unnamed transient
            // mappings.
            this.Container.RegisterType<ICustomsTariffServiceClientProxyFacade, CustomsTariffServiceClientProxyFacade>();
            this.Container.RegisterType<ICommoditySupplementaryUnitsSetter, CommoditySupplementaryUnitsSetter>();
            #region Tariff Browser
            // The browser, its presenter, both host presenters and the selected commodity code
            // controller are container singletons. Whatever they hold is shared by everything that
            // resolves them, while the two host views are transient.
            this.Container.RegisterType<ITariffBrowser, TariffBrowser>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ITariffBrowserPresenter, TariffBrowserPresenter>(new ContainerControlledLifetimeManager());

            this.Container.RegisterType<ICustomsTariffBrowserPresenter, CustomsTariffBrowserHostPresenter>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ICustomsTariffBrowserHostView, CustomsTariffBrowserHostView>();
            
            this.Container.RegisterType<ICustomsTariffDialogPresenter, CustomsTariffDialogHostPresenter>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ICustomsTariffDialogHostView, CustomsTariffDialogHostView>();

            this.Container.RegisterType<ISelectedCommodityCodeController, SelectedCommodityCodeController>(new ContainerControlledLifetimeManager());
            #endregion

            #region Offline Import Editor

            // The offline import editor adds its view, presenter, CPC code defaulter, custom
            // validator and declaration provider as unnamed mappings.
            this.Container.RegisterType<IOliDeclarationEditorView, OliDeclarationEditorView>();
            this.Container.RegisterType<IOliDeclarationPresenter, OliDeclarationPresenter>();
            this.Container.RegisterType<IOliDeclarationCpcCodeDefaulter, OliDeclarationCpcCodeDefaulter>();
            this.Container.RegisterType<IOliDeclarationCustomValidator, OliDeclarationCustomValidator>();
            this.Container.RegisterType<IOliDeclarationProvider, OliDeclarationProvider>();

            #endregion
            

            #region Warehouse Premises

            this.Container.RegisterType<ISequoiaEntityGridPresenter<IWarehousePremisesLookup>, SequoiaEntityGridPresenter<IWarehousePremisesLookup>>();
            this.Container.RegisterType<ISequoiaEntityGridBuilder, WarehousePremesisPocoLookupGridBuilder>("grid://IWarehousePremisesLookupSequoiaEntityLookupGrid");
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<IWarehousePremisesLookup>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<IWarehousePremisesLookup>>();

            #endregion

            #region Fsd Management

            // The FSD controller is a single unnamed transient mapping.
            this.Container.RegisterType<IFsdController, FsdController>();

            #endregion

            #region Fsd Calculation

            // FSD calculation registers its view, presenter and running total calculator, followed
            // by a qualified toolbar grid over IFsdCalculationGridViewObject.
            this.Container.RegisterType<IFsdCalculationView, FsdCalculationView>();
            this.Container.RegisterType<IFsdCalculationViewPresenter, FsdCalculationViewPresenter>();
            this.Container.RegisterType<IFsdRunningTotalCalculator, FsdRunningTotalCalculator>();

            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridPresenter<IFsdCalculationGridViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridPresenter<IFsdCalculationGridViewObject>>();
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridView<IFsdCalculationGridViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridView<IFsdCalculationGridViewObject>>();
            this.Container.RegisterType<ISequoiaEntityGridBuilder, FsdCalculationGridBuilder>("grid://unreportedDeclarations/fsdCalculationGrid");

            #endregion
            #region Quasalix Supervising Offices            
            // Supervising office lookup uses the plain grid triple over QuasalixSupervisingOffice
            // plus its editor view and presenter.
            this.Container.RegisterType<IGridBuilder, SupervisingOfficeLookupGridBuilder>("grid://QuasalixSupervisingOfficeLookupGrid");
            this.Container.RegisterType<IGridPresenter<QuasalixSupervisingOffice>, GridPresenter<QuasalixSupervisingOffice>>();
            this.Container.RegisterType<IGridView<QuasalixSupervisingOffice>, GridViewControl<QuasalixSupervisingOffice>>();
            this.Container.RegisterType<IQuasalixSupervisingOfficeEditorView, QuasalixSupervisingOfficeEditorView>();
            this.Container.RegisterType<IQuasalixSupervisingOfficeEditorPresenter, QuasalixSupervisingOfficeEditorPresenter>();
            #endregion 

            #region Declaration Smarts

            // Handler providers are keyed by bare declaration type codes with no URI prefix. ICR
            // and ECR map to the C21 provider and eleven other codes to the C88 one, so IFD
            // resolves C88DeclarationPropertyChangedHandlerProvider. OLE and OLI have no entry,
            // and FSD has one although it has no creator above.
            this.Container.RegisterType<IDeclarationPropertyChangedController, DeclarationPropertyChangedController>();
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C21DeclarationPropertyChangedHandlerProvider>("ICR");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C21DeclarationPropertyChangedHandlerProvider>("ECR");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("IFD");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("ISD");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("ISW");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("IFW");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("SFD");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("EFD");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("ESP");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("ELP");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("ESD");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("FSD");
            this.Container.RegisterType<IDeclarationPropertyChangedHandlerProvider, C88DeclarationPropertyChangedHandlerProvider>("EID");

            // The handler names are regular string literals. Each \\\\ becomes two backslashes and
            // each \\ becomes one, so the stored name here is
            // declaration:\\smarts\propertyChangedHandlerProvider\c21\cpc\aiStatements, and a
            // lookup must produce exactly that text.
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnC21CpcCodeChangedUpdateAiStatements>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c21\\cpc\\aiStatements");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnC21CpcCodeChangedUpdateDocuments>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c21\\cpc\\documents");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnC21CpcCodeChangedUpdateWarehousePremises>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c21\\cpc\\warehousePremises");
            // Eight handlers sit under the c88 path. Four react to CPC code changes and four to
            // invoice currency code, invoice amount, valuation adjustment code and consignee
            // party. The c21 path above has three CPC handlers.
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnC88CpcCodeChangedUpdateAiStatements>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\cpc\\aiStatements");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnC88CpcCodeChangedUpdateDocuments>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\cpc\\documents");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnC88CpcCodeChangedUpdateQuasalixSupervisingOffice>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\cpc\\quasalixSupervisorOffice");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnC88CpcCodeChangedUpdateWarehousePremises>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\cpc\\warehousePremises");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnInvoiceCurrencyCodeChanged>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\invoiceCurrencyCode");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnInvoiceAmountChanged>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\invoiceAmount");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnValuationAdjustmentCodeChanged>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\valuationAdjustmentCode");
            this.Container.RegisterType<IDeclarationPropertyChangedHandler, OnConsigneePartyChanged>("declaration:\\\\smarts\\propertyChangedHandlerProvider\\c88\\consigneeParty");

            // The consignee warehouse premises defaulter is an unnamed mapping alongside the named
            // change handlers.
            this.Container.RegisterType<IConsigneeWarehousePremisesDefaulter, ConsigneeWarehousePremisesDefaulter>();
            #endregion
            #region Account Specific Declaration Item Defaults

            // The CPC default list uses qualified toolbar grid types over CrmCpcDefaultViewObject.
            // Its account page is registered without an authorisation check, unlike the other
            // account pages.
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridPresenter<CrmCpcDefaultViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridPresenter<CrmCpcDefaultViewObject>>();
            this.Container.RegisterType<ISequoiaEntityGridBuilder, AccountSpecificCpcDefaultGridBuilder>("grid://accountSpecificCpcDefaultList");
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridView<CrmCpcDefaultViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridView<CrmCpcDefaultViewObject>>();

            this.Container.RegisterType<IAccountSpecificCrmCpcDefaultListHostView, AccountSpecificCrmCpcDefaultListHostView>();
            this.Container.RegisterType<IAccountPagePresenter, AccountSpecificCrmCpcDefaultListPresenter>("node://accountSpecificCpcDefaultNodeName");
            this.Container.RegisterType<ICrmCpcDefaultView, CrmCpcDefaultView>();
            this.Container.RegisterType<ICrmCpcDefaultPresenter, CrmCpcDefaultPresenter>();

            // CFSP default branch references get a named entity grid builder and qualified toolbar
            // presenter and view mappings.
            this.Container.RegisterType<ISequoiaEntityGridBuilder, CrmCfspDefaultBranchReferenceGridBuilder>("grid://crmCfspDefaultBranchReferenceList");
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridPresenter<CrmCfspDefaultBranchReferenceViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridPresenter<CrmCfspDefaultBranchReferenceViewObject>>();
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridView<CrmCfspDefaultBranchReferenceViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridView<CrmCfspDefaultBranchReferenceViewObject>>();

            #endregion

            #region Edi Message Viewer

            // The EDI message viewer is an unnamed presenter and view pair.
            this.Container.RegisterType<IEdiMessagePresenter, EdiMessagePresenter>();
            this.Container.RegisterType<IEdiMessageView, EdiMessageView>();
            #endregion
            #region AncilliaryChargesExplanation

            // The ancillary charges explanation view and presenter are registered as an unnamed
            // pair.
            this.Container.RegisterType<IAncilliaryChargesExplanationView, AncilliaryChargesExplanationView>();
            this.Container.RegisterType<IAncilliaryChargesExplanationPresenter, AncilliaryChargesExplanationPresenter>();
            #endregion

            #region Select Taxlines Grid

            // The taxline selection grid pairs a named entity grid builder with a qualified grid
            // view, and the selector view and presenter are registered after it.
            this.Container.RegisterType<ISequoiaEntityGridBuilder, SelectTaxlinesGridBuilder>("grid://selectTaxlinesGrid");
            this.Container.RegisterType<ISequoiaEntityGridPresenter<SelectTaxlinesViewObject>, SequoiaEntityGridPresenter<SelectTaxlinesViewObject>>();
            this.Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<SelectTaxlinesViewObject>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<SelectTaxlinesViewObject>>();

            this.Container.RegisterType<ITaxlinesSelectorView, TaxlinesSelectorView>();
            this.Container.RegisterType<ITaxlinesSelectorPresenter, TaxlinesSelectorPresenter>();
            #endregion

            #region ArrivePreArrivalRoadDeclarationsEditorView

            // The pre-arrival road declarations view and presenter are unnamed mappings.
            this.Container.RegisterType<IArrivePreArrivalRoadDeclarationsView, ArrivePreArrivalRoadDeclarationsView>();
            this.Container.RegisterType<IArrivePreArrivalRoadDeclarationsPresenter, ArrivePreArrivalRoadDeclarationsPresenter>();
            #endregion

            #region DeclarationItemPopulators
            // Item populators are named after their classes, Gen53AiStatementPopulator and its
            // ex-warehouse variant, beside an unnamed factory mapping.
            this.Container.RegisterType<IDeclarationItemPopulatorFactory, DeclarationItemPopulatorFactory>();
            this.Container.RegisterType<IDeclarationItemPopulator, Gen53AiStatementPopulator>("Gen53AiStatementPopulator");
            this.Container.RegisterType<IDeclarationItemPopulator, Gen53ExWarehouseAiStatementPopulator>("Gen53ExWarehouseAiStatementPopulator");
            #endregion

            
        }
        private void RegisterConfirmationActions()
        {
            this.Container.RegisterType<IActionToConfirm, DefaultDeclarationDeletorConfirmationAction>("actionToConfirm://defaultDeletionAction");
            this.Container.RegisterType<IActionToConfirm, ReasonForDeletionConfirmationAction>("actionToConfirm://reasonForDeletionAction");
        }

        private void RegisterSearchProviders()
        {
            // Each search provider is built by Unity from its concrete class, none of which is
            // mapped in this module. They are handed to the reference search service in the order
            // UCR, trader reference, entry number.
            this.ReferenceSearchService.RegisterSearchProvider(this.Container.Resolve<DeclarationUcrSearchProvider>());
            this.ReferenceSearchService.RegisterSearchProvider(this.Container.Resolve<DeclarationTraderReferenceSearchProvider>());
            this.ReferenceSearchService.RegisterSearchProvider(this.Container.Resolve<DeclarationEntryNumberSearchProvider>());
        }

        #endregion
    }
}
