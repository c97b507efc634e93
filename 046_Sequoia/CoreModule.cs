/*
 * Registers the Sequoia client's core services, views, presenters, service clients, lookup grids
 * and query-builder parts in a shared Unity container, then builds the core controller and wires
 * menus, toolbars and commands to it. The Prism module loader constructs CoreModule with its
 * services and then calls Initialize, which runs a fixed sequence of private steps against
 * m_Container. Most mappings are transient, a set are container-wide singletons, and many
 * interfaces carry several mappings told apart by string names that callers must reproduce
 * exactly. Order matters: registrations come first because later steps resolve from them, and the
 * controller must exist before commands are bound to its members.
 */
namespace CYRETIX.Sequoia.Client.Core
{
  #region Using

  using System.Collections.Generic;

  using CYRETIX.Common;
  using CYRETIX.Sequoia.Client.Core.About;
  using CYRETIX.Sequoia.Client.Core.AuthorisationProviders;
  using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
  using CYRETIX.Sequoia.Client.Core.DeclarationParty;
  using CYRETIX.Sequoia.Client.Core.Events;
  using CYRETIX.Sequoia.Client.Core.Fhl;
  using CYRETIX.Sequoia.Client.Core.FilterContextProvider;
  using CYRETIX.Sequoia.Client.Core.FinaliseShipment;
  using CYRETIX.Sequoia.Client.Core.GridBuilders;
  using CYRETIX.Sequoia.Client.Core.GridBuilders.SafetyAndSecurity;
  using CYRETIX.Sequoia.Client.Core.Lookup;
  using CYRETIX.Sequoia.Client.Core.LoggedInUsers;
  using CYRETIX.Sequoia.Client.Core.PartySummary;
  using CYRETIX.Sequoia.Client.Core.ReferenceSearch;
  using CYRETIX.Sequoia.Client.Core.Services;
  using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
  using CYRETIX.Sequoia.Client.Core.ShowInformationDialogEditor;
  using CYRETIX.Sequoia.Client.Core.Views;
  using CYRETIX.Sequoia.Client.Crm.ServiceFacade;
  using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
  using CYRETIX.Sequoia.Client.Data.Spot;
  using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Adapters;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
  using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
  using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
  using CYRETIX.Sequoia.Client.Infrastructure.Formatters;
  using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
  using CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection;
  using CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection.Job;
  using CYRETIX.Sequoia.Client.Infrastructure.PartyControl;
  using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityNonSearchableLookupDialog;
  using CYRETIX.Sequoia.Client.Infrastructure.Services;
  using CYRETIX.Sequoia.Client.Infrastructure.ViewObjects;
  using CYRETIX.Sequoia.Client.Infrastructure.Views;
  using CYRETIX.Sequoia.Client.Interface.Events;
  using CYRETIX.Sequoia.Client.Interface.PartyControl;
  using CYRETIX.Sequoia.Client.Interface.PartySummary;
  using CYRETIX.Sequoia.Client.Interface.ShipmentCreatorFactory;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Interface.Views;
  using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
  using CYRETIX.Sequoia.Client.Session.SessionTimeoutDialogEditor;
  using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  using CYRETIX.Sequoia.Common.Domain.Validation;
  using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
  using CYRETIX.Sequoia.Common.EnterpriseLibrary;
  using CYRETIX.Sequoia.Common.Lookup;
  using CYRETIX.Sequoia.Composite.WinForms.Services;
  using CYRETIX.Sequoia.Controls.WinForms;
  using CYRETIX.Sequoia.Controls.WinForms.PartyControl;
  using CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl;
  using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
  using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
  using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.InputFormatters;
  using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.LineBuilders;
  using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;
  using CYRETIX.Sequoia.DevForce.Filtering.QueryTranslators;
  using CYRETIX.Sequoia.Server.Client;
  using CYRETIX.Sequoia.Server.Client.CrmService;
  using CYRETIX.Sequoia.Server.Client.DeclarationBuilderService;
  using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
  using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
  using CYRETIX.Sequoia.Server.Client.JobCostingService;
  using CYRETIX.Sequoia.Server.Client.LicenceService;
  using CYRETIX.Sequoia.Server.Client.ListService;
  using CYRETIX.Sequoia.Server.Client.LookupService;
  using CYRETIX.Sequoia.Server.Client.MessageLogService;
  using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
  using CYRETIX.Sequoia.Server.Client.UserService;
  using CYRETIX.Sequoia.Server.Client.VolumetricsService;

  using Microsoft.Practices.Composite.Modularity;
  using Microsoft.Practices.Unity;

  using DevForceGridBuilder = CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

  #endregion

  /// <summary>
  /// The core module.
  /// </summary>
  public class CoreModule : IModule
  {
    #region Constants and Fields

    /// <summary>
    /// Container shared with the rest of the client. Every registration below goes into it, and any
    /// singleton it creates lives as long as the container does. It is set once in the constructor
    /// and never replaced.
    /// </summary>
    private readonly IUnityContainer m_Container;

    /// <summary>
    /// Null until CreateControllers resolves it. RegisterCommands reads several of its members as
    /// command handlers, so reading this field earlier in Initialize would throw a
    /// NullReferenceException.
    /// </summary>
    private CoreModuleController m_ModuleController;

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CoreModule"/> class.
    /// </summary>
    public CoreModule(
        IUnityContainer container, 
        ICueCommandService actionService,
        IToolbarAndMenuService menuService, 
        IMessageBoxService messageBoxService, 
        IResourceService resourceService,
        IAuthorisationService authorisationService)
    {
      // Only the container is kept in a field; the other services go into protected properties, so
      // a subclass overriding the virtual RegisterViewsAndServices can still reach them.
      this.m_Container = container;

      this.MessageBoxService = messageBoxService;
      // The constructor parameter is named actionService, but it is stored as the command service
      // that RegisterCommands uses to create every command.
      this.CueCommandService = actionService;
      // Used by RegisterCommands to add the sub-menus and the navigation toolbar that the commands
      // are then placed on.
      this.MenuService = menuService;
      // Read during Initialize by RegisterAuthorisationProviders, which adds a custom provider to
      // it.
      this.AuthorisationService = authorisationService;

      // Done in the constructor, so this assembly's resource manager is registered before
      // Initialize starts. Properties.Resources also supplies the menu and command captions that
      // RegisterCommands passes in.
      resourceService.RegisterResourceManager(Properties.Resources.ResourceManager);      
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the message box service.
    /// </summary>
    protected IMessageBoxService MessageBoxService { get; private set; }

    /// <summary>
    /// Gets the cue command service.
    /// </summary>
    protected ICueCommandService CueCommandService { get; private set; }

    /// <summary>
    /// Gets the menu service.
    /// </summary>
    protected IToolbarAndMenuService MenuService { get; private set; }

    /// <summary>
    /// Gets the authorisation service.
    /// </summary>
    protected IAuthorisationService AuthorisationService { get; private set; }
    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// The initialize.
    /// </summary>
    public void Initialize()
    {
      // Dependency injection registrations
      this.RegisterViewsAndServices();

      // Create controllers
      this.CreateControllers();

      // Register commands
      this.RegisterCommands();

      // Register status bar items
      this.RegisterStatusBarItems();

      // Register authorisation
      this.RegisterAuthorisationProviders();

      // Register global events
      this.RegisterGlobalEvents();

      // Constructed and immediately discarded; only what the ValidationInitialiser constructor
      // does with the container and the OnDemand registration type takes effect. It runs after
      // RegisterViewsAndServices, so every mapping made there is already in the container when it
      // runs.
      new ValidationInitialiser(m_Container, ValidationRegistrationType.OnDemand);

      // register volumetrics service client
      this.RegisterVolumetrics();

      // Last step of Initialize. It resolves the IContextFilterProvider singleton mapped in
      // RegisterViewsAndServices, so it cannot move ahead of that call.
      this.RegisterFilterContextProviders();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Adds a single custom authorisation provider. Initialize calls this after the controller and
    /// the commands have been created.
    /// </summary>
    private void RegisterAuthorisationProviders() 
    {

      // The provider is created with new rather than resolved from the container, so Unity injects
      // nothing into it; any dependency it needs has to be created inside it.
      this.AuthorisationService.RegisterCustomAuthorisationProvider(new CreateConsolidationAuthorisationProvider());
    }

    private void RegisterGlobalEvents()
    {
      // Resolves the IEventPublicationService that RegisterViewsAndServices mapped with a
      // ContainerControlledLifetimeManager, so the event is registered on the same instance that
      // every later resolver receives.
      var eventPublicationService = m_Container.Resolve<IEventPublicationService>();

      // The event is registered under this exact string address; publishers and subscribers must
      // use identical text to reach it. NullArgument.Allow is passed as the setting for null event
      // arguments.
      eventPublicationService.RegisterEvent<SaveConsignmentAndPerformActionOnSuccessEvent, SaveConsignmentAndPerformActionOnSuccessEventArgs>("event://ics/saveConsignmentAndInvokeActionOnSuccess", NullArgument.Allow);
    }

    /// <summary>
    /// Runs after CreateControllers and RegisterCommands, so nothing resolved before this step,
    /// including CoreModuleController, can receive IVolumetricsServiceClient through constructor
    /// injection.
    /// </summary>
    private void RegisterVolumetrics()
    {
      // Created directly with new, so only the endpoint name string is supplied and the container
      // contributes no dependencies to this client.
      var volumetricsServiceClient = new VolumetricsServiceClient("endPointVolumetricsService");

      // RegisterInstance with a ContainerControlledLifetimeManager makes every later resolve of
      // IVolumetricsServiceClient return this one client object.
      m_Container.RegisterInstance<IVolumetricsServiceClient>(volumetricsServiceClient, new ContainerControlledLifetimeManager());

    }

    private void RegisterStatusBarItems()
    {
      // Two implementations share IStatusBarItemController, so each is registered under its own
      // name; Unity's ResolveAll returns named registrations only, and an unnamed mapping would be
      // left out of that list.
      this.m_Container.RegisterType<IStatusBarItemController, SubscriptionServiceStatusController>("subscriptionBarItemController");

      // No lifetime manager is given, so each resolve of this name creates a new controller.
      this.m_Container.RegisterType<IStatusBarItemController, BusinessObjectServerStatusController>("businessObjectBarItemController");
    }

    /// <summary>
    /// The register views and services.
    /// </summary>
    protected virtual void RegisterViewsAndServices()
    {
      // In this method a mapping with no lifetime manager is transient: every Resolve creates a
      // new object. Mappings given a ContainerControlledLifetimeManager are built once, on first
      // resolve, and then shared for the container's life.
      m_Container.RegisterType<IFormRestorationController, FormRestorationController>();

      // Register send message service
      m_Container.RegisterType<ISendMessageService, SendMessageService>(new ContainerControlledLifetimeManager());

      // Register print report service
      m_Container.RegisterType<IPrintReportService, PrintReportService>(new ContainerControlledLifetimeManager());

      // Register the validation dialog service
      m_Container.RegisterType<IValidationDialogService, ValidationDialogService>(new ContainerControlledLifetimeManager());

      // Singleton, so RegisterGlobalEvents and every consumer work with the same instance and
      // therefore see the same registered events.
      m_Container.RegisterType<IEventPublicationService, EventPublicationService>(new ContainerControlledLifetimeManager());

      // Singleton, like the send-message, print-report and validation dialog services above it.
      m_Container.RegisterType<IDeleteDialogService, DeleteDialogService>(new ContainerControlledLifetimeManager());

      // Register lookup methodologies.
      m_Container.RegisterType<ILookupDialogService, LookupDialogService>();

      #region lookupDialog

      m_Container.RegisterType<ILookupContentPresenter, DefaultLookupContentPresenter>("lookupDialog://entityLookupDefault");

      // Views are registered unnamed, one per view interface, so each named presenter above gets
      // its own view type through its own interface.
      m_Container.RegisterType<IDefaultLookupContentView, DefaultLookupContentView>();

      // Register standard lookup
      m_Container.RegisterType<ILookupContentPresenter, NonSearchableLookupContentPresenter>("lookupDialog://entityLookupNonSearching");
      // View for the non-searching lookup presenter registered on the line above.
      m_Container.RegisterType<INonSearchableLookupContentView, NonSearchableLookupContentView>();

      // Sequoia entity lookups get their own named presenters, separate from the plain entity
      // lookup ones above.
      m_Container.RegisterType<ILookupContentPresenter, SequoiaEntityLookupPresenter>("lookupDialog://sequoiaEntityLookupDefault");
      m_Container.RegisterType<ISequoiaEntityDefaultLookupContentView, DefaultSequoiaEntityLookupContentView>();

      // Register standard lookup
      m_Container.RegisterType<ILookupContentPresenter, SequoiaEntityNonSearchableLookupPresenter>("lookupDialog://sequoiaEntityNonSearchableLookup");
      m_Container.RegisterType<ISequoiaEntityNonSearchableLookupView, SequoiaEntityNoSearchableLookukContentView>();
      #endregion
      m_Container.RegisterType<IDynamicEntityAdapter, ShipmentPortDynamicEntityAdapter>("dynamicEntityAdapter://portOfShipment");

      m_Container.RegisterType<IEmailProvider, EmailProvider>();

      // Presenter and control for the editable party, both transient, so each resolve yields a new
      // object.
      m_Container.RegisterType<IEditablePartyPresenter, EditablePartyPresenter>();
      m_Container.RegisterType<IEditablePartyControl, EditablePartyControl>();

      m_Container.RegisterType<IPdfDocumentFileManager, PdfDocumentFileManager>();

      // About dialog presenter and view, both transient, so each opening can build a fresh pair.
      m_Container.RegisterType<IAboutPresenter, AboutPresenter>();
      m_Container.RegisterType<IAboutView, AboutView>();

      // The query builder mappings are made here, in the middle of this method; see
      // RegisterQueryBuilderContainerResolvers for their naming scheme.
      this.RegisterQueryBuilderContainerResolvers();

      //Search Criteria
      m_Container.RegisterType<ISearchCriteriaView, SearchCriteriaDialog>();
      // Search criteria presenter and the dialog registered as its view, both transient.
      m_Container.RegisterType<ISearchCriteriaDialogPresenter, SearchCriteriaDialogPresenter>();

      // Singleton: RegisterFilterContextProviders adds a shipment provider to this instance at the
      // end of Initialize, and other code only sees that addition because it resolves the same
      // object.
      m_Container.RegisterType<IContextFilterProvider, ContextFilterProvider>(
        new ContainerControlledLifetimeManager());

      // InjectionConstructor makes Unity call the constructor that takes one string and passes
      // this endpoint name to every ListServiceClient it creates.
      m_Container.RegisterType<IListServiceClient, ListServiceClient>(
        new InjectionConstructor("endPointListServiceNetTcp"));

      // Register the ListSourceProvider.
      m_Container.RegisterType<IListSourceProvider, ListSourceProvider>();

      #region Register Global View Services

      // Register the BindingSourceManagerFactory.
      m_Container.RegisterType<IBindingSourceManagerFactory, BindingSourceManagerFactory>();

      // Credential.
      var clientCredentialService = m_Container.Resolve<ICredentialService>();

      // Register ReferenceDataLookupService as this service is KEY to the system working.
      m_Container.RegisterType<IReferenceDataLookupService, ReferenceDataLookupService>(
        new ContainerControlledLifetimeManager());

      // The credential comes from the ICredentialService resolved a few lines above, which must
      // already be in the container when this method runs. GetCredential is called now, at
      // registration time, and the value is stored in the InjectionConstructor, so every
      // LookupServiceClient built later receives that same value instead of one read when it is
      // resolved.
      m_Container.RegisterType<ILookupServiceClient, LookupServiceClient>(
        new InjectionConstructor(
          "endPointLookupServiceNetTcp", 
          clientCredentialService.GetCredential()));

      // Register SequoiaEntityLookup Service.
      m_Container.RegisterType<ISequoiaEntityLookupCache, SequoiaEntityLookupCache>(
        new ContainerControlledLifetimeManager());
      // The lookup cache and the lookup service are both singletons, so every consumer shares one
      // cache object and one service object.
      m_Container.RegisterType<ISequoiaEntityLookupService, SequoiaEntityLookupService>(
        new ContainerControlledLifetimeManager());

      // Singleton, shared by every consumer of IClientReferenceDataService.
      m_Container.RegisterType<IClientReferenceDataService, ClientReferenceDataService>(
        new ContainerControlledLifetimeManager());

      // IDomainEntitiesProvider is resolved immediately, while this mapping is being made, so it
      // must already be registered; that single resolved object and the credential captured now
      // are passed to every ReferenceDataServiceClient.
      m_Container.RegisterType<IReferenceDataServiceClient, ReferenceDataServiceClient>(
        new InjectionConstructor(
          "endPointReferenceDataServiceNetTcp", 
          clientCredentialService.GetCredential(), 
          m_Container.Resolve<IDomainEntitiesProvider>()));

      // Toast notifications go through one shared service for the container's life.
      m_Container.RegisterType<IToastNotificationService, ToastNotificationService>(
        new ContainerControlledLifetimeManager());

      // Resolving the concrete ReportNotificationService builds it at once, so all of its
      // constructor dependencies must be registered above this point or the resolve throws.
      IReportNotificationService reportNotificationService = m_Container.Resolve<ReportNotificationService>();
      // The object built on the line above is registered as the instance for
      // IReportNotificationService, so every later resolve of that interface returns it.
      m_Container.RegisterInstance(typeof(IReportNotificationService), reportNotificationService, new ContainerControlledLifetimeManager());

      #endregion

      // Presenter and view for the exportable tabular report preview, both transient.
      m_Container.RegisterType<IExportableTabularReportPreviewPresenter, ExportableTabularReportPreviewPresenter>();
      m_Container.RegisterType<IExportableTabularReportPreviewView, ExportableTabularReportPreviewView>();

      #region Entity Predictive Text

      // Transient; each predictive text consumer gets its own provider.
      m_Container.RegisterType<ISequoiaEntityPredictiveTextProvider, SequoiaEntityPredictiveTextProvider>();

      #endregion

      #region Sequoia Entity Lookup

      // Transient account lookup manager for Sequoia entities.
      m_Container.RegisterType<ISequoiaEntityAccountLookupManager, SequoiaEntityAccountLookupManager>();

      #endregion

      #region ServiceClientFactory

      // Transient factory; each resolve returns a new ServiceClientFactory.
      m_Container.RegisterType<IServiceClientFactory, ServiceClientFactory>();

      #endregion

      #region session timeout dialog

      // Session timeout dialog presenter and view, both transient.
      m_Container.RegisterType<ISessionTimeoutDialogPresenter, SessionTimeoutDialogPresenter>();
      m_Container.RegisterType<ISessionTimeoutDialogView, SessionTimeoutDialogView>();

      #endregion session timeout dialog

      // AutoResolvingConstructorInjectionFactory receives a dictionary of named values; only
      // configurationEndPointName is supplied for these clients, so this key text must match the
      // name the factory looks for.
      m_Container.RegisterType<IUserServiceClient, UserServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointUserServiceNetTcp" } }));
      // Same pattern as the user service client, with its own endpoint configuration name.
      m_Container.RegisterType<IDocumentStoreServiceClient, DocumentStoreServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointDocumentStoreServiceNetTcp" } }));
      m_Container.RegisterType<IJobCostingServiceClient, JobCostingServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointJobCostingServiceNetTcp" } }));
      m_Container.RegisterType<IDeclarationBuilderServiceClient, DeclarationBuilderServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointDeclarationBuilderServiceNetTcp" } }));
      // The message log client also receives a credential entry; as with the lookup client,
      // GetCredential runs once here and the stored value is reused for every client built.
      m_Container.RegisterType<IMessageLogServiceClient, MessageLogServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointMessageLogServiceNetTcp" }, {"credential", clientCredentialService.GetCredential()} }));

      #region Grid Builders

      // Register custom grid builders
      m_Container.RegisterType<DevForceGridBuilder.IGridBuilder, ReferenceSearchGridBuilder>("grid://referenceSearchGridBuilder");

      // Reference search results use the types behind the DevForceGridBuilder alias, not the
      // unaliased IGridView and GridViewControl used by the lookup grids further down.
      m_Container.RegisterType<DevForceGridBuilder.IGridPresenter<ISearchProviderResult>, DevForceGridBuilder.GridPresenter<ISearchProviderResult>>();
      // The view for the same ISearchProviderResult row type as the presenter above.
      m_Container.RegisterType<DevForceGridBuilder.IGridView<ISearchProviderResult>, DevForceGridBuilder.GridViewControl<ISearchProviderResult>>();

      #endregion

      #region ReferenceSearch

      // Presenter and view for reference search results, both transient.
      m_Container.RegisterType<IReferenceSearchResultsPresenter, ReferenceSearchResultsPresenter>();
      m_Container.RegisterType<IReferenceSearchProviderResultsView, ReferenceSearchProviderResultsView>();

      #endregion

      #region Register EntityLinking service client
      // Registered like the message log client: an endpoint name and a credential captured at
      // registration.
      m_Container.RegisterType<IEntityLinkingServiceClient, EntityLinkingServiceClient>(new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object> { { "configurationEndPointName", "endPointEntityLinkingServiceNetTcp" }, {"credential", clientCredentialService.GetCredential()} }));
      #endregion

      #region Multiple Account Lookup

      // Each lookup grid from here on is built from three mappings: an unnamed
      // ISequoiaEntityGridPresenter and an IGridView closed over the row type, and an
      // ISequoiaEntityGridBuilder under a name. The row type ties presenter to view; the name is
      // how a caller picks the builder.
      m_Container.RegisterType<ISequoiaEntityGridPresenter<IAccount>, SequoiaEntityGridPresenter<IAccount>>();
      m_Container.RegisterType<IGridView<IAccount>, GridViewControl<IAccount>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, LookupMultipleAccountGridBuilder>("grid://MultipleAddressesAccountLookupGrid");

      #endregion

      #region Multiple Address Lookup

      m_Container.RegisterType<ISequoiaEntityGridPresenter<AccountAddressViewObject>, SequoiaEntityGridPresenter<AccountAddressViewObject>>();
      m_Container.RegisterType<IGridView<AccountAddressViewObject>, GridViewControl<AccountAddressViewObject>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, LookupMultipleAddressAccountGridBuilder>("grid://MultipleAddressesAddressLookupGrid");

      // View for the multiple-addresses presenter registered on the next line.
      m_Container.RegisterType<ILookupMultipleAddressesView, MultipleAddressLookupView>();

      m_Container.RegisterType<ILookupContentPresenter, MultipleAddressesLookupPresenter>("presenter://multipleAddressesLookupPresenter");
      #endregion

      #region Document Management

      // Document page view and viewer presenter, both transient.
      m_Container.RegisterType<IDocumentPageView, DocumentPageView>();
      m_Container.RegisterType<IDocumentViewerPresenter, DocumentViewerPresenter>();

      #endregion

      #region Timers
      // The timer factory interface is written with its full namespace, so this mapping is for the
      // CYRETIX.Common type.
      m_Container.RegisterType<CYRETIX.Common.ITimerFactory, TimerFactory>();
      #endregion
      // Transient CRM product facade.
      m_Container.RegisterType<ICrmProductServiceFacade, CrmProductServiceFacade>();

      // Unlike the lookup and reference data clients, this InjectionConstructor passes no
      // credential: only the endpoint name and an IDomainEntitiesProvider resolved now.
      m_Container.RegisterType<ICrmServiceClient, CrmServiceClient>(new InjectionConstructor("endPointCrmServiceNetTcp", m_Container.Resolve<IDomainEntitiesProvider>()));
      
      #region Dimensions format
      // Transient dimensions formatter.
      m_Container.RegisterType<IDimensionsFormatter, DimensionsFormatter>();
      #endregion

      #region Information dialog
      // Information dialog view and presenter, both transient.
      m_Container.RegisterType<IShowInformationDialogView, ShowInformationDialogView>();
      m_Container.RegisterType<IShowInformationDialogPresenter, ShowInformationDialogPresenter>();
      #endregion

      #region Shipment Creator Factory

      // The class is named through its ShipmentCreatorFactory namespace.
      m_Container.RegisterType<IShipmentCreatorFactory, ShipmentCreatorFactory.ShipmentCreatorFactory>();

      #endregion

      #region Consolidation Dependency Injection

      // Consolidation creation presenter and view, both transient.
      m_Container.RegisterType<IConsolidationCreationPresenter, ConsolidationCreationPresenter>();
      m_Container.RegisterType<IConsolidationCreationView, ConsolidationCreationView>();

      // Host presenter and view for the consolidation editor, transient, so each editor opened can
      // get its own pair.
      m_Container.RegisterType<IConsolidationEditorHostPresenter, ConsolidationEditorHostPresenter>();
      m_Container.RegisterType<IConsolidationEditorHostView, ConsolidationEditorHostView>();

      m_Container.RegisterType<IConsolidationDeletionManager, ConsolidationDeletionManager>();
      // Singleton, unlike the transient host presenter and view above, so every resolve returns
      // the same consolidation update controller.
      m_Container.RegisterType<IEditorUpdateController<IConsolidationEditorHostPresenter>, ConsolidationUpdateController>(new ContainerControlledLifetimeManager());

      // Transient link manager between consolidations and shipments.
      m_Container.RegisterType<IConsolidationShipmentLinkManager, ConsolidationShipmentLinkManager>();
      m_Container.RegisterType<IConsolidationEditorNode, ConsolidationDocumentsNode>("documents://Consolidation");
      m_Container.RegisterType<IConsolidationDocumentsView, ConsolidationDocumentsView>();
      #endregion

      #region Shipment Dependency Injection

      // Shipment-related managers and controllers are transient.
      m_Container.RegisterType<ILinkShipmentToJobManager, LinkShipmentToJobManager>();
      m_Container.RegisterType<IFhlController, FhlController>();
      m_Container.RegisterType<IFinaliseShipmentEditor, FinaliseShipmentEditor>();
      m_Container.RegisterType<IFinaliseShipmentPresenter, FinaliseShipmentPresenter>();
      m_Container.RegisterType<ILookupContentPresenter, AddJobToConsolidationLookupPresenter>("lookupDialog://shipmentAddToConsolidationLookupPresenter");

      // One shared shipment update controller for the container's life, in the same way as the
      // consolidation update controller.
      m_Container.RegisterType<IEditorUpdateController<IShipmentEditorHostPresenter>, ShipmentUpdateController>(new ContainerControlledLifetimeManager());
      // Shipment editor host presenter and view, both transient.
      m_Container.RegisterType<IShipmentEditorHostPresenter, ShipmentEditorHostPresenter>();
      m_Container.RegisterType<IShipmentEditorHostView, ShipmentEditorHostView>();
      m_Container.RegisterType<IDeleteShipmentManager, DeleteShipmentManager>();
      m_Container.RegisterType<IUnlinkJobFromShipmentManager, UnlinkJobFromShipmentManager>();

      m_Container.RegisterType<ILinkShipmentToJobManager, LinkShipmentToJobManager>();

      m_Container.RegisterType<IShipmentEditorNode, ShipmentDocumentsNode>("documents://Shipment");

      m_Container.RegisterType<IShipmentDocumentsView, ShipmentDocumentsView>();
      // Read-only shipment summary presenter and view, both transient.
      m_Container.RegisterType<IReadOnlyShipmentSummaryPresenter, ReadOnlyShipmentSummaryPresenter>();
      m_Container.RegisterType<IReadOnlyShipmentSummaryView, ReadOnlyShipmentSummaryView>();
      #endregion

      #region Lookup
      // Both lookup information factories are singletons; the lookup handler on the next line is
      // transient.
      m_Container.RegisterType<ILookupInfoFactory, LookupInfoFactory>(new ContainerControlledLifetimeManager());
      m_Container.RegisterType<IGridLookupInformationFactory, GridLookupInformationFactory>(new ContainerControlledLifetimeManager());
      m_Container.RegisterType<ILookupHandler, LookupHandler>();
      #endregion

      #region Lookup Builders

      m_Container.RegisterType<ISequoiaEntityGridBuilder, CurrencyDomainLookupGridBuilder>("grid://currencyLookupGridBuilder");
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CountryDomainLookupGridBuilder>("grid://cdsCountryLookupGridBuilder");
      m_Container.RegisterType<ISequoiaEntityGridBuilder, IataPortCodeUnLocationLookupGridBuilder>("grid://cdsIataPortCodeUnLocationLookupGridBuilder");
      // Presenter, view and named builder for fiscal reference role lookups, following the
      // three-mapping pattern.
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsFiscalReferenceRoleLookup>, SequoiaEntityGridPresenter<ICdsFiscalReferenceRoleLookup>>();	  
	   m_Container.RegisterType<IGridView<ICdsFiscalReferenceRoleLookup>, GridViewControl<ICdsFiscalReferenceRoleLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, FiscalReferenceRoleLookupGridBuilder>("grid://FiscalReferenceRoleLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsSupplyChainActorRoleLookup>, SequoiaEntityGridPresenter<ICdsSupplyChainActorRoleLookup>>();
      m_Container.RegisterType<IGridView<ICdsSupplyChainActorRoleLookup>, GridViewControl<ICdsSupplyChainActorRoleLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, SupplyChainActorRoleLookupGridBuilder>("grid://supplyChainActorRoleLookupGridBuilder");

      // Tax type lookup grid: presenter, view and the cdsTaxTypeLookupGridBuilder name.
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsTaxTypeLookup>, SequoiaEntityGridPresenter<ICdsTaxTypeLookup>>();
      m_Container.RegisterType<IGridView<ICdsTaxTypeLookup>, GridViewControl<ICdsTaxTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, TaxTypeLookupGridBuilder>("grid://cdsTaxTypeLookupGridBuilder");

      //Lookup: Method of Payment
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsMethodOfPaymentLookup>, SequoiaEntityGridPresenter<ICdsMethodOfPaymentLookup>>();
      m_Container.RegisterType<IGridView<ICdsMethodOfPaymentLookup>, GridViewControl<ICdsMethodOfPaymentLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, MethodOfPaymentLookupGridBuilder>("grid://cdsMethodOfPaymentLookupGridBuilder");

      //Lookup: Measurement Unit
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsMeasurementUnitLookup>, SequoiaEntityGridPresenter<ICdsMeasurementUnitLookup>>();
      m_Container.RegisterType<IGridView<ICdsMeasurementUnitLookup>, GridViewControl<ICdsMeasurementUnitLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, MeasurementUnitLookupGridBuilder>("grid://cdsMeasurementUnitLookupGridBuilder");

      //Lookup: Preference
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsPreferenceLookup>, SequoiaEntityGridPresenter<ICdsPreferenceLookup>>();
      m_Container.RegisterType<IGridView<ICdsPreferenceLookup>, GridViewControl<ICdsPreferenceLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, PreferenceLookupGridBuilder>("grid://cdsPreferenceLookupGridBuilder");

      #region document code lookup

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsDocumentCodeLookup>, SequoiaEntityGridPresenter<ICdsDocumentCodeLookup>>();
      m_Container.RegisterType<IGridView<ICdsDocumentCodeLookup>, GridViewControl<ICdsDocumentCodeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, DocumentCodeLookupGridBuilder>("grid://documentCodeLookupGridBuilder");

      #endregion

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcPreviousDocumentMeasurementUnitLookup>, SequoiaEntityGridPresenter<ICtcPreviousDocumentMeasurementUnitLookup>>();
      m_Container.RegisterType<IGridView<ICtcPreviousDocumentMeasurementUnitLookup>, GridViewControl<ICtcPreviousDocumentMeasurementUnitLookup>>();
      // This builder's name comes from Constants.GridBuilderNames, so callers should read the same
      // constant rather than repeat the text.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDeclarationHouseItemPreviousDocumentUnitCodeGridBuilder>(Constants.GridBuilderNames.CtcDeclarationHouseItemPreviousDocumentsMeasurementUnitLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcPreviousDocumentTypeLookup>, SequoiaEntityGridPresenter<ICtcPreviousDocumentTypeLookup>>();
      m_Container.RegisterType<IGridView<ICtcPreviousDocumentTypeLookup>, GridViewControl<ICtcPreviousDocumentTypeLookup>>();
      // Builder for the previous document type lookup, named by a constant.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDeclarationPreviousDocumentTypeGridBuilder>(Constants.GridBuilderNames.CtcDeclarationPreviousDocumentTypeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcPreviousDocumentExportTypeLookup>, SequoiaEntityGridPresenter<ICtcPreviousDocumentExportTypeLookup>>();
      m_Container.RegisterType<IGridView<ICtcPreviousDocumentExportTypeLookup>, GridViewControl<ICtcPreviousDocumentExportTypeLookup>>();
      // The export type row type gets its own presenter and view mappings, and the builder is
      // registered under the same constant name as on the line above.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDeclarationPreviousDocumentTypeGridBuilder>(Constants.GridBuilderNames.CtcDeclarationPreviousDocumentTypeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcCustomsOfficeTransitLookup>, SequoiaEntityGridPresenter<ICtcCustomsOfficeTransitLookup>>();
      m_Container.RegisterType<IGridView<ICtcCustomsOfficeTransitLookup>, GridViewControl<ICtcCustomsOfficeTransitLookup>>();
      // Transit customs office lookup, named by a constant.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcCustomsOfficeTransitLookupGridBuilder>(Constants.GridBuilderNames.CtcCustomsOfficeTransitLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsDocumentStatusLookup>, SequoiaEntityGridPresenter<ICdsDocumentStatusLookup>>();
      m_Container.RegisterType<IGridView<ICdsDocumentStatusLookup>, GridViewControl<ICdsDocumentStatusLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, DocumentStatusLookupGridBuilder>("grid://documentStatusLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsGuaranteeTypeLookup>, SequoiaEntityGridPresenter<ICdsGuaranteeTypeLookup>>();
      m_Container.RegisterType<IGridView<ICdsGuaranteeTypeLookup>, GridViewControl<ICdsGuaranteeTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, GuaranteeTypeLookupGridBuilder>("grid://guaranteeTypeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsDeliveryTermLookup>, SequoiaEntityGridPresenter<ICdsDeliveryTermLookup>>();
      m_Container.RegisterType<IGridView<ICdsDeliveryTermLookup>, GridViewControl<ICdsDeliveryTermLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, DeliveryTermsLookupGridBuilder>("grid://deliveryTermsLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<IUnLocationLookup>, SequoiaEntityGridPresenter<IUnLocationLookup>>();
      m_Container.RegisterType<IGridView<IUnLocationLookup>, GridViewControl<IUnLocationLookup>>();
      // UnLocode lookup builder; the IUnLocationLookup row type links it to its presenter and
      // view.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, UnLocodeLookupGridBuilder>("grid://deliveryTermsUnLocodeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsProcedureCodeLookup>, SequoiaEntityGridPresenter<ICdsProcedureCodeLookup>>();
      m_Container.RegisterType<IGridView<ICdsProcedureCodeLookup>, GridViewControl<ICdsProcedureCodeLookup>>();
      // Procedure code and additional procedure code lookups each get their own row type and
      // builder name.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, ProcedureCodeLookupGridBuilder>("grid://procedureCodeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsProcedureAdditionalCodeLookup>, SequoiaEntityGridPresenter<ICdsProcedureAdditionalCodeLookup>>();
      m_Container.RegisterType<IGridView<ICdsProcedureAdditionalCodeLookup>, GridViewControl<ICdsProcedureAdditionalCodeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, ProcedureAdditionalCodeLookupGridBuilder>("grid://additionalProcedureCodeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsPreviousDocumentTypeLookup>, SequoiaEntityGridPresenter<ICdsPreviousDocumentTypeLookup>>();
      m_Container.RegisterType<IGridView<ICdsPreviousDocumentTypeLookup>, GridViewControl<ICdsPreviousDocumentTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, PreviousDocumentTypeLookupGridBuilder>("grid://previousDocumentTypeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcTransportDocumentTypeLookup>, SequoiaEntityGridPresenter<ICtcTransportDocumentTypeLookup>>();
      m_Container.RegisterType<IGridView<ICtcTransportDocumentTypeLookup>, GridViewControl<ICtcTransportDocumentTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, TransportDocumentTypeLookupGridBuilder>(Constants.GridBuilderNames.CtcTransportDocumentTypeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsAuthorisationHolderTypeLookup>, SequoiaEntityGridPresenter<ICdsAuthorisationHolderTypeLookup>>();
      m_Container.RegisterType<IGridView<ICdsAuthorisationHolderTypeLookup>, GridViewControl<ICdsAuthorisationHolderTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, AuthorisationHolderTypeLookupGridBuilder>("grid://authorisationHolderTypeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsAiStatementCodeLookup>, SequoiaEntityGridPresenter<ICdsAiStatementCodeLookup>>();
      m_Container.RegisterType<IGridView<ICdsAiStatementCodeLookup>, GridViewControl<ICdsAiStatementCodeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, AiStatementCodeLookupGridBuilder>("grid://aiStatementCodeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsPreviousDocumentCategoryLookup>, SequoiaEntityGridPresenter<ICdsPreviousDocumentCategoryLookup>>();
      m_Container.RegisterType<IGridView<ICdsPreviousDocumentCategoryLookup>, GridViewControl<ICdsPreviousDocumentCategoryLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, PreviousDocumentCategoryLookupGridBuilder>("grid://previousDocumentCategoryLookupGridBuilder");
      
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsAdditionDeductionLookup>, SequoiaEntityGridPresenter<ICdsAdditionDeductionLookup>>();
      m_Container.RegisterType<IGridView<ICdsAdditionDeductionLookup>, GridViewControl<ICdsAdditionDeductionLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, AdditionsDeductionsLookupGridBuilder>("grid://additionsDeductionsLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsPackageTypeLookup>, SequoiaEntityGridPresenter<ICdsPackageTypeLookup>>();
      m_Container.RegisterType<IGridView<ICdsPackageTypeLookup>, GridViewControl<ICdsPackageTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, PackageTypeLookupGridBuilder>("grid://packageTypeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsNatureOfTransactionLookup>, SequoiaEntityGridPresenter<ICdsNatureOfTransactionLookup>>();
      m_Container.RegisterType<IGridView<ICdsNatureOfTransactionLookup>, GridViewControl<ICdsNatureOfTransactionLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, NatureOfTransactionLookupGridBuilder>("grid://NatureOfTransactionLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsValuationMethodLookup>, SequoiaEntityGridPresenter<ICdsValuationMethodLookup>>();
      m_Container.RegisterType<IGridView<ICdsValuationMethodLookup>, GridViewControl<ICdsValuationMethodLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, ValuationMethodLookupGridBuilder>("grid://ValuationMethodLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsSupervisingAndPresentationOfficeLookup>, SequoiaEntityGridPresenter<ICdsSupervisingAndPresentationOfficeLookup>>();
      m_Container.RegisterType<IGridView<ICdsSupervisingAndPresentationOfficeLookup>, GridViewControl<ICdsSupervisingAndPresentationOfficeLookup>>();
      // Builder name is used as written, including its trailing Name segment; callers must match
      // it exactly.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, SupervisingAndPresentationOfficeLookupGridBuilder>("grid://supervisingAndPresentationOfficeLookupGridBuilderName");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICustomsOfficeLookup>, SequoiaEntityGridPresenter<ICustomsOfficeLookup>>();
      m_Container.RegisterType<IGridView<ICustomsOfficeLookup>, GridViewControl<ICustomsOfficeLookup>>();
      // Customs office of exit builder. The ICustomsOfficeLookup presenter and view mappings are
      // made again further down; an identical repeat mapping leaves Unity resolving the same
      // types.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CustomsOfficeOfExitLookupGridBuilder>("grid://customsOfficeOfExitGridBuilder");

      // Country group lookup grid builders
      m_Container.RegisterType<ISequoiaEntityGridBuilder, HeliosCountryGroupLookupGridBuilder>("grid://heliosCountryGroupLookupGridBuilder");
      m_Container.RegisterType<ISequoiaEntityGridPresenter<HeliosCountryGroupViewObject>, SequoiaEntityGridPresenter<HeliosCountryGroupViewObject>>();
      m_Container.RegisterType<IGridView<HeliosCountryGroupViewObject>, GridViewControl<HeliosCountryGroupViewObject>>();

      // supporting classes for code lookups 
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcAdditionalInformationCodeLookup>, SequoiaEntityGridPresenter<ICtcAdditionalInformationCodeLookup>>();
      m_Container.RegisterType<IGridView<ICtcAdditionalInformationCodeLookup>, GridViewControl<ICtcAdditionalInformationCodeLookup>>();
      // The Ctc code lookups below use Constants.GridBuilderNames members as builder names.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcAdditionalInformationLookupGridBuilder>(Constants.GridBuilderNames.CtcDeclarationAdditionalInformationCodeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcTransportMeansTypeLookup>, SequoiaEntityGridPresenter<ICtcTransportMeansTypeLookup>>();
      m_Container.RegisterType<IGridView<ICtcTransportMeansTypeLookup>, GridViewControl<ICtcTransportMeansTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcTransportMeansTypeGridBuilder>(Constants.GridBuilderNames.CtcTransportMeansTypeGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcGuaranteeTypeLookup>, SequoiaEntityGridPresenter<ICtcGuaranteeTypeLookup>>();
      m_Container.RegisterType<IGridView<ICtcGuaranteeTypeLookup>, GridViewControl<ICtcGuaranteeTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcGuaranteeTypeLookupGridBuilder>(Constants.GridBuilderNames.CtcGuaranteeTypeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<IKindOfPackagesLookup>, SequoiaEntityGridPresenter<IKindOfPackagesLookup>>();
      m_Container.RegisterType<IGridView<IKindOfPackagesLookup>, GridViewControl<IKindOfPackagesLookup>>();
      // Builder for previous document package kinds, with the IKindOfPackagesLookup row type.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcPreviousDocumentPackageKindLookupGridBuilder>(Constants.GridBuilderNames.CtcPreviousDocumentPackageKindLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<IKindOfPackagesLookup>, SequoiaEntityGridPresenter<IKindOfPackagesLookup>>();
      m_Container.RegisterType<IGridView<IKindOfPackagesLookup>, GridViewControl<IKindOfPackagesLookup>>();
      // The same IKindOfPackagesLookup presenter and view mappings are repeated before a second,
      // differently named builder.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, PackageTypeLookupGridBuilder>(Constants.GridBuilderNames.CtcPackageKindLookupGridBuilderName);

      // Party summary presenter factory, presenter and control, all transient.
      m_Container.RegisterType<IPartySummaryPresenterFactory, PartySummaryPresenterFactory>();
      m_Container.RegisterType<IPartySummaryPresenter, PartySummaryLookupPresenter>();
      m_Container.RegisterType<IPartySummaryControl, PartySummaryControl>();

      // Transient CRM account lookup manager.
      m_Container.RegisterType<ICrmAccountLookupManager, CrmAccountLookupManager>();

      // code lookups
      m_Container.RegisterType<ISequoiaEntityGridPresenter<IAccountLookup>, SequoiaEntityGridPresenter<IAccountLookup>>();
      m_Container.RegisterType<IGridView<IAccountLookup>, GridViewControl<IAccountLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, AccountLookupGridBuilder>("grid://AccountLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcCountryCodeLookup>, SequoiaEntityGridPresenter<ICtcCountryCodeLookup>>();
      m_Container.RegisterType<IGridView<ICtcCountryCodeLookup>, GridViewControl<ICtcCountryCodeLookup>>();
      // Three country code builders share the ICtcCountryCodeLookup row type; each has its own
      // constant name, and the presenter and view mappings repeated with them are identical each
      // time.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcRoutingCountriesCountryCodeLookupGridBuilder>(Constants.GridBuilderNames.CtcRoutingCountriesCountryCodeLookupGridBuilderName);
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcCountryCodeLookup>, SequoiaEntityGridPresenter<ICtcCountryCodeLookup>>();
      m_Container.RegisterType<IGridView<ICtcCountryCodeLookup>, GridViewControl<ICtcCountryCodeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDispatchCountryCodeLookupGridBuilder>(Constants.GridBuilderNames.CtcDispatchCountryCodeLookupGridBuilderName);
      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcCountryCodeLookup>, SequoiaEntityGridPresenter<ICtcCountryCodeLookup>>();
      m_Container.RegisterType<IGridView<ICtcCountryCodeLookup>, GridViewControl<ICtcCountryCodeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDestinationCountryCodeLookupGridBuilder>(Constants.GridBuilderNames.CtcDestinationCountryCodeLookupGridBuilderName);

      // Logged-in users grid, with a presenter and view of its own for the list that holds it.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, LoggedInUsersGridBuilder>("grid://LoggedInUserGridBuilder");
      m_Container.RegisterType<ISequoiaEntityGridPresenter<LoggedInUser>, SequoiaEntityGridPresenter<LoggedInUser>>();
      m_Container.RegisterType<IGridView<LoggedInUser>, GridViewControl<LoggedInUser>>();
      // Presenter and view for the logged-in users screen, both transient.
      m_Container.RegisterType<ILoggedInUsersPresenter, LoggedInUsersPresenter>();
      m_Container.RegisterType<ILoggedInUsersView, LoggedInUsersView>();

      #endregion

      #region Split PartyControl

      // Party presenter, its address, contact and combined controls, and a presenter factory, all
      // transient.
      m_Container.RegisterType<IPartyPresenter, PartyPresenter>();
      // The control class is named in full because PartyControl is also the last segment of
      // several imported namespaces.
      m_Container.RegisterType<IPartyAddressControl, CYRETIX.Sequoia.Controls.WinForms.PartyControl.PartyControl>();      
      m_Container.RegisterType<IPartyContactControl, PartyContactControl>();
      m_Container.RegisterType<IPartyAddressAndContactControl, PartyAddressAndContactControl>();
      // Transient factory for party presenters.
      m_Container.RegisterType<IPartyPresenterFactory, PartyPresenterFactory>();

      #endregion Split PartyControl

      #region Coded Predictive Text Lookup

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcAdditionalReferenceTypeLookup>, SequoiaEntityGridPresenter<ICtcAdditionalReferenceTypeLookup>>();
      m_Container.RegisterType<IGridView<ICtcAdditionalReferenceTypeLookup>, GridViewControl<ICtcAdditionalReferenceTypeLookup>>();
      // Coded predictive text lookups follow the same three-mapping pattern, with builder names
      // taken from constants.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDeclarationAdditionalReferenceTypeGridBuilder>(Constants.GridBuilderNames.CtcDeclarationAdditionalReferenceTypeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcSupportingDocumentTypeLookup>, SequoiaEntityGridPresenter<ICtcSupportingDocumentTypeLookup>>();
      m_Container.RegisterType<IGridView<ICtcSupportingDocumentTypeLookup>, GridViewControl<ICtcSupportingDocumentTypeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDeclarationSupportingDocumentsTypeLookupGridBuilder>(Constants.GridBuilderNames.CtcDeclarationSupportingDocumentsTypeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcSupplyChainActorRoleLookup>, SequoiaEntityGridPresenter<ICtcSupplyChainActorRoleLookup>>();
      m_Container.RegisterType<IGridView<ICtcSupplyChainActorRoleLookup>, GridViewControl<ICtcSupplyChainActorRoleLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDeclarationSupplyChainActorRoleLookupGridBuilder>(Constants.GridBuilderNames.CtcDeclarationSupplyChainActorRoleLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcUnDangerousGoodsCodeLookup>, SequoiaEntityGridPresenter<ICtcUnDangerousGoodsCodeLookup>>();
      m_Container.RegisterType<IGridView<ICtcUnDangerousGoodsCodeLookup>, GridViewControl<ICtcUnDangerousGoodsCodeLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcDeclarationUnDangerousGoodsCodeLookupGridBuilder>(Constants.GridBuilderNames.CtcDeclarationUnDangerousGoodsCodeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<IHeliosCurrencyCodeLookup>, SequoiaEntityGridPresenter<IHeliosCurrencyCodeLookup>>();
      m_Container.RegisterType<IGridView<IHeliosCurrencyCodeLookup>, GridViewControl<IHeliosCurrencyCodeLookup>>();
      // Guarantee currency lookup uses the IHeliosCurrencyCodeLookup row type.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcGuaranteeCurrencyLookupGridBuilder>(Constants.GridBuilderNames.CtcGuaranteeCurrencyLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcCustomsOfficeTransitExitLookup>, SequoiaEntityGridPresenter<ICtcCustomsOfficeTransitExitLookup>>();
      m_Container.RegisterType<IGridView<ICtcCustomsOfficeTransitExitLookup>, GridViewControl<ICtcCustomsOfficeTransitExitLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcCustomsOfficeTransitExitLookupGridBuilder>(Constants.GridBuilderNames.CtcCustomsOfficeTransitExitLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcAuthorisationTypeDepartureLookup>, SequoiaEntityGridPresenter<ICtcAuthorisationTypeDepartureLookup>>();
      m_Container.RegisterType<IGridView<ICtcAuthorisationTypeDepartureLookup>, GridViewControl<ICtcAuthorisationTypeDepartureLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcAuthorisationTypeLookupGridBuilder>(Constants.GridBuilderNames.CtcAuthorisationTypeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcOfficeOfDepartureLookup>, SequoiaEntityGridPresenter<ICtcOfficeOfDepartureLookup>>();
      m_Container.RegisterType<IGridView<ICtcOfficeOfDepartureLookup>, GridViewControl<ICtcOfficeOfDepartureLookup>>();
      // Office of departure lookup grid, named by a constant.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcOfficeOfDepartureLookupGridBuilder>(Constants.GridBuilderNames.CtcOfficeOfDepartureLookupGridBuilderName);


      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICustomsOfficeLookup>, SequoiaEntityGridPresenter<ICustomsOfficeLookup>>();
      m_Container.RegisterType<IGridView<ICustomsOfficeLookup>, GridViewControl<ICustomsOfficeLookup>>();
      // Active border transport customs office builder reuses the ICustomsOfficeLookup row type
      // with its own constant name.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcActiveBorderTransportCustomsOfficeLookupGridBuilder>(Constants.GridBuilderNames.CtcActiveBorderTransportCustomsOfficeLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<IOfficeOfDestinationLookup>, SequoiaEntityGridPresenter<IOfficeOfDestinationLookup>>();
      m_Container.RegisterType<IGridView<IOfficeOfDestinationLookup>, GridViewControl<IOfficeOfDestinationLookup>>();
      // Customs office of destination lookup grid, named by a constant.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcCustomsOfficeOfDestinationGridBuilder>(Constants.GridBuilderNames.CtcCustomsOfficeOfDestinationLookupGridBuilderName);


      m_Container.RegisterType<ISequoiaEntityGridPresenter<ICtcAuthorisationTypeDestinationLookup>, SequoiaEntityGridPresenter<ICtcAuthorisationTypeDestinationLookup>>();
      m_Container.RegisterType<IGridView<ICtcAuthorisationTypeDestinationLookup>, GridViewControl<ICtcAuthorisationTypeDestinationLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, CtcAuthorisationTypeDestinationLookupGridBuilder>(Constants.GridBuilderNames.CtcAuthorisationTypeDestinationLookupGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup>, SequoiaEntityGridPresenter<ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup>>();
      m_Container.RegisterType<IGridView<ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup>, GridViewControl<ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup>>();
      // Safety and security first arrival office builder, named by a constant.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityCustomsOfficeOfFirstArrivalGridBuilder>(Constants.GridBuilderNames.SafetyAndSecurityCustomsOfficeFirstArrivalGridBuilderName);

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ISafetyAndSecurityDocumentCertificateLookup>, SequoiaEntityGridPresenter<ISafetyAndSecurityDocumentCertificateLookup>>();
      m_Container.RegisterType<IGridView<ISafetyAndSecurityDocumentCertificateLookup>, GridViewControl<ISafetyAndSecurityDocumentCertificateLookup>>();
      m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityDocumentCodeLookupGridBuilder>("grid://safetyAndSecurityDocumentCodeLookupGridBuilder");

      m_Container.RegisterType<ISequoiaEntityGridPresenter<ISafetyAndSecuritySpecialMentionsLookup>, SequoiaEntityGridPresenter<ISafetyAndSecuritySpecialMentionsLookup>>();
      m_Container.RegisterType<IGridView<ISafetyAndSecuritySpecialMentionsLookup>, GridViewControl<ISafetyAndSecuritySpecialMentionsLookup>>();
      // Special mentions code builder, also under a literal name.
      m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecuritySpecialMentionsCodeLookupGridBuilder>("grid://safetyAndSecuritySpecialMentionsCodeLookupGridBuilder");
      
      #endregion

      #region MultipleEntityOpener
      // Multiple entity opener view and presenter, both transient.
      m_Container.RegisterType<IMultipleEntityOpenerView, MultipleEntityOpenerView>();
      m_Container.RegisterType<IMultipleEntityOpenerPresenter, MultipleEntityOpenerPresenter>();

      m_Container.RegisterType<ISequoiaEntityGridBuilder, JobHeaderEntityOpenerGridBuilder>("grid://jobEntityOpenerGridBuilderNameGridBuilder");
      m_Container.RegisterType<ISequoiaEntityGridPresenter<JobHeaderEntityToOpen>, SequoiaEntityGridPresenter<JobHeaderEntityToOpen>>();
      m_Container.RegisterType<IGridView<JobHeaderEntityToOpen>, GridViewControl<JobHeaderEntityToOpen>>();

      #endregion
    }
    #endregion

    /// <summary>
    /// Called from RegisterViewsAndServices. Maps the query builder's presenters and views, input
    /// presenters and views keyed by input kind, operators keyed by path-like names, line builders
    /// and the query translator.
    /// </summary>
    private void RegisterQueryBuilderContainerResolvers()
    {
      //Query
      m_Container.RegisterType<IQueryRepository, QueryRepository>(new ContainerControlledLifetimeManager());

      // Presenters and views for the query builder host, groups, group options, lines and line
      // cancel, all transient.
      m_Container.RegisterType<IQueryBuilderPresenter, QueryBuilderPresenter>();
      m_Container.RegisterType<IQueryBuilderHostView, QueryBuilderHostView>();

      m_Container.RegisterType<IQueryGroupPresenter, QueryGroupPresenter>();
      m_Container.RegisterType<IQueryGroupView, QueryGroupView>();

      m_Container.RegisterType<IQueryGroupLineOptionPresenter, QueryGroupLineOptionPresenter>();
      m_Container.RegisterType<IQueryGroupLineOptionView, QueryGroupLineOptionView>();

      m_Container.RegisterType<IQueryLinePresenter, QueryLinePresenter>();
      m_Container.RegisterType<IQueryLineView, QueryLineView>();

      m_Container.RegisterType<IQueryLineCancelPresenter, QueryLineCancelPresenter>();
      m_Container.RegisterType<IQueryLineCancelView, QueryLineCancelView>();

      //Query Input Providers
      m_Container.RegisterType<IQueryInputProvider, QueryInputProvider>();

      // Query Input Presenters
      m_Container.RegisterType<IQueryInputPresenter, SingleStringInputPresenter>("inputPresenter:\\System.String");
      // The keys use \\ in C# source, which is one backslash at run time, so the string presenter
      // registered just above is found under inputPresenter:\System.String. Presenter keys end
      // with the .NET type name of the input; view keys here use a descriptive word such as
      // singleString.
      m_Container.RegisterType<IQueryInputView, SingleStringInputView>("inputView:\\singleString");

      m_Container.RegisterType<IQueryInputPresenter, SingleDateInputPresenter>("inputPresenter:\\System.DateTime");
      // Single date view, keyed by a descriptive word rather than the type name.
      m_Container.RegisterType<IQueryInputView, SingleDateInputView>("inputView:\\singleDate");

      // The between-dates presenter's key is the DateTime type name twice with nothing in between,
      // giving inputPresenter:\System.DateTimeSystem.DateTime at run time; a caller must use
      // exactly that text to get it.
      m_Container.RegisterType<IQueryInputPresenter, BetweenDatesInputPresenter>("inputPresenter:\\System.DateTimeSystem.DateTime");
      m_Container.RegisterType<IQueryInputView, BetweenDatesInputView>("inputView:\\doubleDate");

      // The no-input presenter's key stops right after the prefix, inputPresenter:\, so an empty
      // type suffix selects it.
      m_Container.RegisterType<IQueryInputPresenter, NoInputPresenter>("inputPresenter:\\");
      m_Container.RegisterType<IQueryInputView, NoInputView>("inputView:\\noInput");

      // NUMERIC

      m_Container.RegisterType<IQueryInputPresenter, SingleIntegerInputPresenter>("inputPresenter:\\System.Int32");
      // Numeric views, unlike the string, date and boolean views, are keyed by the type name, the
      // same suffix their presenters use.
      m_Container.RegisterType<IQueryInputView, SingleIntegerInputView>("inputView:\\System.Int32");

      m_Container.RegisterType<IQueryInputPresenter, SingleDoubleInputPresenter>("inputPresenter:\\System.Double");
      m_Container.RegisterType<IQueryInputView, SingleDoubleInputView>("inputView:\\System.Double");


      // Boolean presenter keyed by type name, its view by the word boolean.
      m_Container.RegisterType<IQueryInputPresenter, BooleanInputPresenter>("inputPresenter:\\System.Boolean");
      m_Container.RegisterType<IQueryInputView, BooleanInputView>("inputView:\\boolean");

      //Query Input Formatter
      m_Container.RegisterType<IQueryBuilderFormatter, MonthYearFormatter>("formatter:\\monthYearDate");

      //Register Operators

      //STRING
      m_Container.RegisterType<IQueryOperator, StringEqualsOperator>("operator:\\\\string\\equals");

      // Operator keys are operator: followed by two backslashes at run time, for example
      // operator:\\string\isBlank, because \\\\ in the source is two backslash characters.
      m_Container.RegisterType<IQueryOperator, StringIsBlankOperator>("operator:\\\\string\\isBlank");

      m_Container.RegisterType<IQueryOperator, StringIsNotBlankOperator>("operator:\\\\string\\isNotBlank");

      m_Container.RegisterType<IQueryOperator, StringDoesNotEqualsOperator>("operator:\\\\string\\doesNotEqual");

      m_Container.RegisterType<IQueryOperator, StringStartsWithOperator>("operator:\\\\string\\startsWith");

      m_Container.RegisterType<IQueryOperator, StringEndsWithOperator>("operator:\\\\string\\endsWith");

      m_Container.RegisterType<IQueryOperator, StringContainsOperator>("operator:\\\\string\\contains");

      m_Container.RegisterType<IQueryOperator, StringDoesNotContainOperator>("operator:\\\\string\\doesNotContain");

      // Delimited variants add a \delimited segment after the plain operator name;
      // StringEqualsLikeOperator sits under the equals\delimited key.
      m_Container.RegisterType<IQueryOperator, StringEqualsLikeOperator>("operator:\\\\string\\equals\\delimited");

      m_Container.RegisterType<IQueryOperator, StringStartsWithDelimitedOperator>("operator:\\\\string\\startsWith\\delimited");

      m_Container.RegisterType<IQueryOperator, StringEndsWithDelimitedOperator>("operator:\\\\string\\endsWith\\delimited");

      m_Container.RegisterType<IQueryOperator, StringDoesNotEqualDelimitedOperator>("operator:\\\\string\\doesNotEqual\\delimited");

      //DATE
      m_Container.RegisterType<IQueryOperator, DateIsThisWeekOperator>("operator:\\\\date\\isThisWeek");

      m_Container.RegisterType<IQueryOperator, DateIsLastWeekOperator>("operator:\\\\date\\isLastWeek");

      m_Container.RegisterType<IQueryOperator, DateIsThisMonthOperator>("operator:\\\\date\\isThisMonth");

      m_Container.RegisterType<IQueryOperator, DateIsLastMonthOperator>("operator:\\\\date\\isLastMonth");

      m_Container.RegisterType<IQueryOperator, DateIsThisYearOperator>("operator:\\\\date\\isThisYear");

      m_Container.RegisterType<IQueryOperator, DateIsLastYearOperator>("operator:\\\\date\\isLastYear");

      m_Container.RegisterType<IQueryOperator, DateIsBetweenOperator>("operator:\\\\date\\isBetween");

      m_Container.RegisterType<IQueryOperator, DateIsOnOrAfterOperator>("operator:\\\\date\\isOnOrAfter");

      m_Container.RegisterType<IQueryOperator, DateIsOnOrBeforeOperator>("operator:\\\\date\\isOnOrBefore");

      // The IsInMonth segment begins with a capital I, unlike its neighbours; Unity matches names
      // exactly, so callers must use the same casing.
      m_Container.RegisterType<IQueryOperator, DateIsInMonthOperator>("operator:\\\\date\\IsInMonth");
      m_Container.RegisterType<IQueryOperator, DateIsBlankOperator>("operator:\\\\date\\isBlank");
      // Date operator for a range measured in a number of days.
      m_Container.RegisterType<IQueryOperator, DateIsInLastNumberOfDaysOperator>("operator:\\\\date\\isInLastNumberOfDays");
      
      //NUMERIC
      m_Container.RegisterType<IQueryOperator, DoubleEqualsOperator>("operator:\\\\numeric\\double\\equals");

      // Double and integer operators sit under separate numeric\double and numeric\int branches,
      // so the key for one numeric type never resolves the other's operator.
      m_Container.RegisterType<IQueryOperator, DoubleIsGreaterThanOperator>("operator:\\\\numeric\\double\\isGreaterThan");

      m_Container.RegisterType<IQueryOperator, DoubleIsGreaterThanOrEqualToOperator>("operator:\\\\numeric\\double\\isGreaterThanOrEqualTo");

      m_Container.RegisterType<IQueryOperator, DoubleIsLessThanOperator>("operator:\\\\numeric\\double\\isLessThan");

      m_Container.RegisterType<IQueryOperator, DoubleIsLessThanOrEqualToOperator>("operator:\\\\numeric\\double\\isLessThanOrEqualTo");

      m_Container.RegisterType<IQueryOperator, DoubleDoesNotEqualOperator>("operator:\\\\numeric\\double\\doesNotEqual");

      // Integer operators mirror the double ones under numeric\int.
      m_Container.RegisterType<IQueryOperator, IntegerEqualsOperator>("operator:\\\\numeric\\int\\equals");

      m_Container.RegisterType<IQueryOperator, IntegerIsGreaterThanOperator>("operator:\\\\numeric\\int\\isGreaterThan");

      m_Container.RegisterType<IQueryOperator, IntegerIsGreaterThanOrEqualToOperator>("operator:\\\\numeric\\int\\isGreaterThanOrEqualTo");

      m_Container.RegisterType<IQueryOperator, IntegerIsLessThanOperator>("operator:\\\\numeric\\int\\isLessThan");

      m_Container.RegisterType<IQueryOperator, IntegerIsLessThanOrEqualToOperator>("operator:\\\\numeric\\int\\isLessThanOrEqualTo");

      m_Container.RegisterType<IQueryOperator, IntegerDoesNotEqualOperator>("operator:\\\\numeric\\int\\doesNotEqual");

      // Single boolean operator under its own branch.
      m_Container.RegisterType<IQueryOperator, BooleanEqualsOperator>("operator:\\\\boolean\\equals");

      // The line builder provider is a singleton; the line builders after it are transient and
      // keyed queryLineBuilder:\ plus a name.
      m_Container.RegisterType<IQueryLineBuilderProvider, QueryLineBuilderProvider>(new ContainerControlledLifetimeManager());
      m_Container.RegisterType<IQueryLineBuilder, DefaultQueryLineBuilder>("queryLineBuilder:\\default");
      m_Container.RegisterType<IQueryLineBuilder, DelimitedContainsQueryLineBuilder>("queryLineBuilder:\\delimitedContains");
      m_Container.RegisterType<IQueryLineBuilder, DelimitedStartsWithQueryLineBuilder>("queryLineBuilder:\\delimitedStartsWith");
      m_Container.RegisterType<IQueryLineBuilder, DelimitedEndsWithQueryLineBuilder>("queryLineBuilder:\\delimitedEndsWith");
      m_Container.RegisterType<IQueryLineBuilder, DelimitedDoesNotContainQueryLineBuilder>("queryLineBuilder:\\delimitedDoesNotContain");

      // The split view control is mapped twice, closed over the builder presenter and over the
      // host presenter interface; Unity treats these as separate types.
      m_Container.RegisterType<IQuerySplitViewControl<IQueryBuilderPresenter>, QuerySplitViewControl<IQueryBuilderPresenter>>();
      m_Container.RegisterType<IQuerySplitViewControl<IQueryHostPresenter>, QuerySplitViewControl<IQueryHostPresenter>>();

      m_Container.RegisterType<IQueryHostView, QueryHostView>();
      // Query host presenter and its view, both transient.
      m_Container.RegisterType<IQueryHostPresenter, QueryHostPresenter>();

      m_Container.RegisterType<IConvertQueryObject, QueryObjectToCriteriaOperatorFormat>("queryTranslatter://devexpressTranslater");
    }

    /// <summary>
    /// The register commands.
    /// </summary>
    private void RegisterCommands()
    {
      // Menus
      MenuService.AddSubMenu("subMenu://fileMenu", Properties.Resources.FileMenuCaption, 0f, "Main Menu", new[] { "bar://mainMenu" });
      MenuService.AddSubMenu("subMenu://newMenu", Properties.Resources.NewMenuCaption, 1f, "Main Menu", new[] { "subMenu://fileMenu" });

      // Global Commands
      CueCommandService.RegisterCommand(
        "command://exitApplication", 
        Properties.Resources.ExitMenuCaption, 
        null, 
        "Main Menu", 
        999999f, 
        "File - Exit", 
        m_ModuleController.ExitApplicationCommand, 
        "subMenu://fileMenu");

      // Navigation Toolbar
      MenuService.AddToolbar("bar://navigationToolbar", Properties.Resources.NavigationToolbarCaption, "Navigation");

      // The navigation toolbar commands pass null where exit and refresh pass a controller member,
      // so this module gives them no handler of its own.
      CueCommandService.RegisterCommand(
        "command://navigateBackward", 
        Properties.Resources.NavigateBackCaption, 
        "res://actionBack", 
        "Navigation", 
        0f, 
        "Navigate Backward", 
        null, 
        "bar://navigationToolbar");

      CueCommandService.RegisterCommand(
        "command://navigateForward", 
        Properties.Resources.NavigateForwardCaption, 
        "res://actionForward", 
        "Navigation", 
        1f, 
        "Navigate Forward", 
        null, 
        "bar://navigationToolbar");

      CueCommandService.RegisterCommand(
        "command://newRecord", 
        Properties.Resources.NewToolbarCaption, 
        "res://applicationEdit", 
        "Navigation", 
        3f, 
        "New", 
        null, 
        "bar://navigationToolbar");

      // The open command uses the Main Menu group text, while the other toolbar commands use
      // Navigation.
      CueCommandService.RegisterCommand(
        "command://openRecord", 
        Properties.Resources.OpenToolbarCaption, 
        "res://applicationEdit", 
        "Main Menu", 
        3f, 
        "Open", 
        null, 
        "bar://navigationToolbar");

      CueCommandService.RegisterCommand(
        "command://delete", 
        Properties.Resources.DeleteToolbarCaption, 
        "res://delete", 
        "Navigation", 
        4f, 
        "Delete", 
        null, 
        "bar://navigationToolbar");

      // Refresh is the only navigation toolbar command given a handler here, read from
      // m_ModuleController.
      CueCommandService.RegisterCommand(
        "command://refresh", 
        Properties.Resources.RefreshToolbarCaption, 
        "res://arrowrefresh", 
        "Navigation", 
        5f, 
        "Refresh", 
        m_ModuleController.RefreshCommand, 
        "bar://navigationToolbar");

      // Tools Menu
      MenuService.AddSubMenu("subMenu://toolsMenu", Properties.Resources.ToolsMenuCaption, 30f, "Tools Menu", new[] { "bar://mainMenu" });

      // The command named showSettings uses the reset-window-layout caption and the
      // ResetEnvironmentSetting handler.
      CueCommandService.RegisterCommand(
        "command://showSettings", 
        Properties.Resources.ResetWindowLayoutCaption, 
        null, 
        "Tools Menu", 
        999999f, 
        "Tools - Settings", 
        m_ModuleController.ResetEnvironmentSetting, 
        "subMenu://toolsMenu");

      // Help Menu
      MenuService.AddSubMenu("subMenu://helpMenu", Properties.Resources.HelpMenuCaption, 999999f, "Help Menu", new[] { "bar://mainMenu" });

      // Each Help menu command is bound to its own m_ModuleController member and gets its own
      // float value, separate from the other Help items.
      CueCommandService.RegisterCommand(
        "command://showHelpAbout", 
        Properties.Resources.AboutMenuCaption, 
        null, 
        "Help Menu", 
        70f, 
        "Help - About", 
        m_ModuleController.ShowAboutCommand, 
        "subMenu://helpMenu");

      // Support application download, handled by DownloadSupportApplication.
      CueCommandService.RegisterCommand(
        "command://downloadRemoteSupport", 
        Properties.Resources.DownloadRemoteSupportApplicationCaption, 
        null, 
        "Help Menu", 
        60f, 
        "Help - Download CYRETIX Support Application", 
        m_ModuleController.DownloadSupportApplication, 
        "subMenu://helpMenu");

      // Logged-in users command, handled by ShowLoggedInUsersCommand.
      CueCommandService.RegisterCommand(
        "command://loggedInUsers",
        Properties.Resources.ShowLoggedInUsersMenuCaption,
        null,
        "Help Menu",
        66f,
        "Help - Logged In Users",
        m_ModuleController.ShowLoggedInUsersCommand,
        "subMenu://helpMenu");

      // Resource centre command, handled by LaunchResourceCentreWebPage.
      CueCommandService.RegisterCommand(
        "command://launchResourceCentreWePage",
        Properties.Resources.LauchSequoiaResourceCentreCaption,
        null,
        "Help Menu",
        65f,
        "Help - Sequoia Resource Centre",
        m_ModuleController.LaunchResourceCentreWebPage,
        "subMenu://helpMenu");

      // Find Menu
      MenuService.AddSubMenu("subMenu://findMenu", Properties.Resources.FindMenuCaption, 40f, "Tools Menu", new[] { "bar://mainMenu" });
    }

    /// <summary>
    /// Initialize calls this after RegisterViewsAndServices and before RegisterCommands, so the
    /// controller can draw on those mappings and exists before its members are read as handlers.
    /// </summary>
    private void CreateControllers()
    {
      // Unity builds a concrete class without any mapping, injecting its constructor dependencies
      // from the container; no lifetime is set for it here, so it is built fresh for this resolve.
      m_ModuleController = m_Container.Resolve<CoreModuleController>();
    }

    private void RegisterFilterContextProviders()
    {
      // Returns the singleton mapped in RegisterViewsAndServices, so the provider added on the
      // next line is visible to every other user of IContextFilterProvider.
      var filterContextProviderService = this.m_Container.Resolve<IContextFilterProvider>();
      // ShipmentFilterContextProvider is resolved as a concrete class, so its dependencies are
      // injected from the container before it is added.
      filterContextProviderService.Register(this.m_Container.Resolve<ShipmentFilterContextProvider>());
    }
  }
}
