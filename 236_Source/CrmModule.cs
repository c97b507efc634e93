/*
 * Registers the CRM client module with a Unity-based composite WinForms shell. The constructor
 * stores the injected shell services and adds this assembly's resource manager to the resource
 * service. Initialize then runs a fixed sequence: register view, presenter and grid types; resolve
 * the single module controller; build the navigation panel; add toolbar, menu and context-menu
 * commands; add list converters, the open-account event and query-editor filters; and finally
 * announce the module as startable. The order matters because navigation and commands read
 * commands from the controller, which exists only after CreateController resolves it from the
 * registrations made first.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Crm.AccountParty;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Crm.EmailReports;
using CYRETIX.Sequoia.Client.Crm.GridBuilders;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Crm.QueryEditor;
using CYRETIX.Sequoia.Client.Crm.ScheduledReports;
using CYRETIX.Sequoia.Client.Crm.ScheduledReports.Host;
using CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledDeclarationReport;
using CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledReportHistory;
using CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport;
using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.ScheduledReportService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Crm
{
    /// <summary>
    /// Implements the composite library's IModule contract, so the shell builds it with its
    /// constructor dependencies and then calls Initialize once to register everything the CRM
    /// screens need.
    /// </summary>
    public class CrmModule : IModule
    {
        #region Private Field

        /// <summary>
        /// Null until CreateController runs. ConfigureNavigation and RegisterCommands read commands
        /// from it, so they must be called after CreateController.
        /// </summary>
        private CrmModuleController m_Controller;

        #endregion

        #region Constructor

        /// <summary>
        /// Keeps each injected service in a property for use during Initialize. Nothing is
        /// registered in the container here; all type registration waits for Initialize.
        /// </summary>
        public CrmModule(IUnityContainer container, IRegionManager regionManager, ICueCommandService cueCommandService, IToolbarAndMenuService menuService, IListConverterService listConverterService, IResourceService resourceService, IQueryEditorFieldRepository queryEditorFieldRepository, IPersistenceControllerService persistenceControllerService, IEventPublicationService eventPublicationService, ILookupDialogService lookupDialogService, IAuthorisationService authorisationService)
        {
            Container = container;
            RegionManager = regionManager;
            ResourceService = resourceService;
            CommandService = cueCommandService;
            ToolBarAndMenuService = menuService;
            LookupDialogService = lookupDialogService;
            AuthorisationService = authorisationService;
            ListConverterService = listConverterService;
            EventPublicationService = eventPublicationService;
            QueryEditorFieldRepository = queryEditorFieldRepository;
            PersistenceControllerService = persistenceControllerService;

            // Adds this assembly's generated resource manager to the shared resource service, so
            // resource lookups made through that service can reach the CRM module's strings.
            resourceService.RegisterResourceManager(Properties.Resources.ResourceManager);
        }

        #endregion

        #region Module

        /// <summary>
        /// The call order is a dependency chain. Types are registered first, so the controller can
        /// be resolved as a singleton. The controller must exist before navigation and commands use
        /// its command objects. The startable-module registration comes last, once everything else
        /// is in place.
        /// </summary>
        public void Initialize()
        {
            RegisterViewsAndServices();
            CreateController();
            ConfigureNavigation();
            RegisterCommands();
            RegisterListConverters();
            RegisterGlobalEvents();
            RegisterQueryEditorFields();

            // Resolves the startable-module service from the container at this point and records
            // this module under the "CRM" identifiers.
            Container.Resolve<IStartableModuleService>().Register(new StartableModuleInfo("CRM", "CRM"));
        }

        /// <summary>
        /// Publishes the open-account event under a URI with an Account payload.
        /// NullArgument.Allowed lets the event be raised with a null account.
        /// </summary>
        private void RegisterGlobalEvents()
        {
            //register published events
            EventPublicationService.RegisterEvent<Events.OpenCrmAccountEvent, Account>("event://crm/openAccount", NullArgument.Allowed);
        }

        /// <summary>
        /// Adds one filter-field set for each account list page. The keys are the same URIs used as
        /// the named presenter registrations in RegisterViewsAndServices, so each page's query
        /// editor can be matched to its filters. Both entries are built the same way and pass
        /// typeof(ListAccountView).
        /// </summary>
        private void RegisterQueryEditorFields()
        {
            // Dictionary-style Add on FilterQueries. If the key is already present, as it would be
            // after a second Initialize, the call will throw if the collection is a standard
            // Dictionary.
            QueryEditorFieldRepository.FilterQueries.Add("presenter://crmAccountMainPage", new CrmQueryEditorFilterFields(QueryEditorFieldRepository.EditControlRepository, PersistenceControllerService, LookupDialogService, typeof(ListAccountView)));
            QueryEditorFieldRepository.FilterQueries.Add("presenter://crmInactiveAccountMainPage", new CrmQueryEditorFilterFields(QueryEditorFieldRepository.EditControlRepository, PersistenceControllerService, LookupDialogService, typeof(ListAccountView)));

        }

        /// <summary>
        /// Because RegisterViewsAndServices registered CrmModuleController with a
        /// ContainerControlledLifetimeManager, this Resolve creates the one shared instance. Later
        /// resolves anywhere in the container return this same object.
        /// </summary>
        private void CreateController()
        {
            m_Controller = Container.Resolve<CrmModuleController>();
        }

        /// <summary>
        /// Each registration ties a converter URI to a data query, the property shown and sorted
        /// on, and ascending order. For example, the inco-term converter is backed by a plain
        /// RdbQuery over IncoTerm and sorted by IncoTermCode.
        /// </summary>
        private void RegisterListConverters()
        {

            // Unlike the other two converters, this one builds its query inline from the entity
            // type rather than from a query helper class.
            ListConverterService.Register(
                "listConverterService://accountRelationshipIncoTerm",
                new RdbQuery(typeof(IncoTerm)),
                EntityPropertyDescriptors.IncoTerm.IncoTermCode,
                System.ComponentModel.ListSortDirection.Ascending);

            ListConverterService.Register(
                "listConverterService://accountRelationshipValuationMethod",
                ValuationMethodQueries.GetValuationMethods(),
                EntityPropertyDescriptors.ValuationMethod.Code,
                System.ComponentModel.ListSortDirection.Ascending);

            ListConverterService.Register(
                "listConverterService://accountRelationshipValuationAdjustment",
                ValuationAdjustmentQueries.GetValuationAdjustments(),
                EntityPropertyDescriptors.ValuationAdjustment.Code,
                System.ComponentModel.ListSortDirection.Ascending);

        }


        /// <summary>
        /// Sets up the tree navigation panel, places its view in the shell's navigation region, and
        /// only then fills its nodes.
        /// </summary>
        private void ConfigureNavigation()
        {
            var navigationMenu = Container.Resolve<ITreeNavigationPanelPresenter>();
            // Passes the panel caption, the module URI, the popup menu URI and the controller's
            // command for activating the CRM list page. This needs m_Controller to have been set
            // by CreateController.
            navigationMenu.Intialise("CRM", "module://crm",
                "popupMenu://crmNavigationMenu", m_Controller.ActivateCrmListPageCommand);

            //Add menus
            RegionManager.Regions["region://navigationOptions"].Add(navigationMenu.View, "module://crm");

            // Called after the view has been added to the region, so the nodes are built for a
            // panel that is already hosted.
            navigationMenu.RefreshNodes();
        }

        private void RegisterCommands()
        {
            //Create the new Crm sub menu on the toolbar
            ToolBarAndMenuService.AddSubMenu("subMenu://newCrmMenu", Resources.ModuleName, 0, Resources.ModuleName, "bar://toolbar");

            // The same command URI is registered three times, once for each target: the general
            // new menu, the CRM toolbar submenu and the account list's context menu. All three use
            // the controller's CreateCrmAccountCommand, so each entry point behaves the same. The
            // context-menu entry uses a different caption resource.
            CommandService.RegisterCommand("command://newCrmAccount", Resources.ToolbarAndMenuNewAccountCaption, null, "CRM", 0, Resources.ToolbarAndMenuNewAccountCaption, m_Controller.CreateCrmAccountCommand, "subMenu://newMenu");
            CommandService.RegisterCommand("command://newCrmAccount", Resources.ToolbarAndMenuNewAccountCaption, null, "CRM", 0, Resources.ToolbarAndMenuNewAccountCaption, m_Controller.CreateCrmAccountCommand, "subMenu://newCrmMenu");
            CommandService.RegisterCommand("command://newCrmAccount", Resources.MainListNewMenuCaption, null, "CRM", 0, Resources.MainListNewMenuCaption, m_Controller.CreateCrmAccountCommand, "contextMenu://crmAccountMainListContextMenu");

            // Add the schedule reports item to the "Tools" menu
            try
            {
                // Adds the scheduled-reports entry to the Tools menu at position 10. Any exception
                // from this call is caught and discarded, so Initialize carries on and the rest of
                // the module still loads without this menu item.
                CommandService.RegisterCommand("action://crm/createScheduledReports", Resources.ScheduledReportsMenuCaption,
                                               null,
                                               "Tools Menu", 10,
                                               "Tools - Schedule reports",
                                               m_Controller.ShowScheduledReportsCommand,
                                               "subMenu://toolsMenu"); 
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Services

        /// <summary>
        /// Registers implementation types against interfaces in the Unity container. Apart from the
        /// controller, no lifetime manager is given, so Unity's default transient lifetime applies
        /// and each Resolve creates a new instance. Named registrations of the same interface, such
        /// as IGridBuilder or IAccountPagePresenter, sit side by side and are told apart by their
        /// name string. Registering the same interface and name again replaces the earlier mapping.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // Self Registration
            Container
                .RegisterType<CrmModuleController, CrmModuleController>(new ContainerControlledLifetimeManager());
           
            //Register Account main page
            Container
                .RegisterType<IAccountsMainPagePresenter, AccountsMainPagePresenter>("presenter://crmAccountMainPage")
                .RegisterType<ISplitViewControl<IAccountsMainPagePresenter>, SplitViewControl<IAccountsMainPagePresenter>>();

            // The inactive-accounts page follows the same presenter and split-view pattern as the
            // main account page, under its own presenter URI, which is also a filter key in
            // RegisterQueryEditorFields.
            Container
                .RegisterType<IAccountsInactiveMainPagePresenter, AccountsInactiveMainPagePresenter>("presenter://crmInactiveAccountMainPage")
                .RegisterType<ISplitViewControl<IAccountsInactiveMainPagePresenter>, SplitViewControl<IAccountsInactiveMainPagePresenter>>();

            //register GridBuilder
            Container.RegisterType<IGridBuilder, AccountsListGridBuilder>(GridBuilderNames.AccountsListGridBuilderName);
            // The inactive list's grid-builder name maps to the same AccountsListGridBuilder type
            // as the active list, so both lists get a builder of the same class.
            Container.RegisterType<IGridBuilder, AccountsListGridBuilder>(GridBuilderNames.AccountsInactiveListGridBuilderName);

            // Maps the live-list binding-source behaviour for CRM list items to a pub/sub
            // implementation parameterised on Account, the list item interface and the list view
            // object.
            Container
                .RegisterType<ILiveListBindingSourceManagerBehaviour<Data.Contracts.Domain.ListItems.ICrmListItem, CrmListViewObject>, PubSubBindingSourceManagerOnObjectDeletedBehaviour<Account, Data.Contracts.Domain.ListItems.ICrmListItem, CrmListViewObject>>();

            //Register Account Summary
            Container
                .RegisterType<IAccountsSummaryView, AccountsSummaryView>()
                .RegisterType<IAccountsSummaryPresenter, AccountsSummaryPresenter>();

            //Register Account list Grid
            Container
                .RegisterType<IGridPresenter<CrmListViewObject>, GridPresenter<CrmListViewObject>>()
                .RegisterType<IGridView<CrmListViewObject>, GridViewControl<CrmListViewObject>>();

            //register fetched account grid
            Container
                .RegisterType<IGridPresenter<Account>, GridPresenter<Account>>()
                .RegisterType<IGridView<Account>, GridViewControl<Account>>();


            // Register the Account Editor Host (container component)
            Container
                .RegisterType<IAccountEditorHostPresenter, Editors.AccountEditorHostPresenter>()
                .RegisterType<IAccountEditorHostView, Editors.AccountEditorHostView>();


            //Register Account Details Page
            Container
                .RegisterType<IAccountPagePresenter, Editors.AccountInformationPresenter>("Account");

            // Contacts get a named grid builder plus a toolbar grid presenter and view typed on
            // Contact. The ContactListPresenter registered below as the "Contact" page can depend
            // on these.
            Container
                .RegisterType<IGridBuilder, ContactListGridBuilder>(GridBuilderNames.ContactsListGridBuilderName)
                .RegisterType<IToolbarGridPresenter<Contact>, ToolbarGridPresenter<Contact>>()
                .RegisterType<IToolbarGridView<Contact>, ToolbarGridView<Contact>>();


            // Editors.AccountInformationPresenter is also mapped to IAccountPagePresenter under
            // the name "Account" above. Both mappings produce separate transient instances.
            Container
                .RegisterType<Editors.IAccountInformationPresenter, Editors.AccountInformationPresenter>()
                .RegisterType<Editors.IAccountInformationEditor, Editors.AccountInformationEditor>();     
        
            //Register Contact Person Page
            Container
                .RegisterType<IAccountPagePresenter, Editors.ContactListPresenter>("Contact")
                .RegisterType<Editors.IContactListView, Editors.ContactListView>();

            // Editor presenter and view for a single contact, separate from the contact list page.
            Container
                .RegisterType<Editors.IContactEditorPresenter, Editors.ContactEditorPresenter>()
                .RegisterType<Editors.IContactEditorView, Editors.ContactEditorView>();

            // The relationship grid, page presenter, editor and list view are registered only when
            // this authorisation check passes. For a user without the right, the "Client
            // Relationships" page and its grid builder name are never registered in the container
            // at all.
            if (AuthorisationService.IsAuthorised("action://crm/accountEditor/viewRelationshipList", null, true))
            {


                // Same grid pattern as contacts: a named IGridBuilder plus a toolbar grid
                // presenter and view, here typed on AccountRelationship.
                Container
                    .RegisterType<IGridBuilder, RelationshipListGridBuilder>(GridBuilderNames.RelationshipGridBuilderName)
                    .RegisterType<IToolbarGridPresenter<AccountRelationship>, ToolbarGridPresenter<AccountRelationship>>()
                    .RegisterType<IToolbarGridView<AccountRelationship>, ToolbarGridView<AccountRelationship>>();

                // Registers the "Client Relationships" page along with the editor presenter and
                // view used for single relationships and the relationship list view.
                Container
                    .RegisterType<IAccountPagePresenter, Editors.AccountRelationshipListPresenter>("Client Relationships")
                    .RegisterType<IAccountRelationshipEditorPresenter, AccountRelationshipEditorPresenter>()
                    .RegisterType<IAccountRelationshipEditorView, AccountRelationshipEditorView>()
                    .RegisterType<Editors.IAccountRelationshipListView, Editors.AccountRelationshipListView>();
            }
            //Register Address Page
            Container
                .RegisterType<IGridBuilder, AccountAddressListGridBuilder>(GridBuilderNames.AccountAddressGridBuilderName)
                .RegisterType<IToolbarGridPresenter<AccountAddress>, ToolbarGridPresenter<AccountAddress>>()
                .RegisterType<IToolbarGridView<AccountAddress>, ToolbarGridView<AccountAddress>>();

            // Registered under the name "Address", alongside the other IAccountPagePresenter
            // pages.
            Container
                .RegisterType<IAccountPagePresenter, Editors.AddressListPresenter>("Address")
                .RegisterType<Editors.IAddressesListView, Editors.AddressesListView>();

            // Editor pair for a single account address, used alongside the address list page.
            Container
                .RegisterType<Editors.IAccountAddressEditorPresenter, Editors.AccountAddressEditorPresenter>()
                .RegisterType<Editors.IAccountAddressEditorView, Editors.AccountAddressEditorView>();

            // Transient registration, so each resolve of IAccountActivationController gets a new
            // instance.
            Container
                .RegisterType<IAccountActivationController, AccountActivationController>();


            // Two lookup grid builders share the IGridBuilder interface: one under the shared
            // constants name, one under a literal URI. Only the NCTS lookup gets its own typed
            // grid presenter and view here.
            Container
                .RegisterType<IGridBuilder, AccountLookupGridBuilder>(GridBuilderNames.AccountLookupGridBuilderName)
                .RegisterType<IGridBuilder, NctsAccountLookupGridBuilder>("grid://NctsAccountLookupGrid")
                .RegisterType<IGridPresenter<LookupNctsAccount>, GridPresenter<LookupNctsAccount>>()
                .RegisterType<IGridView<LookupNctsAccount>, GridViewControl<LookupNctsAccount>>();

            // Uses the separate SequoiaEntityGridBuilder interfaces rather than IGridBuilder. A
            // builder registered here is reachable only through ISequoiaEntityGridBuilder with
            // this name.
            Container
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, AccountPocoLookupGridBuilder>("grid://PocoAccountLookupGrid")
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridPresenter<IAccountLookup>, Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridPresenter<IAccountLookup>>()
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<IAccountLookup>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<IAccountLookup>>();

            // View and presenter pair for the short-code prompt.
            Container.RegisterType<IPromptShortCodeView, PromptShortCodeView>()
                     .RegisterType<IPromptShortCodePresenter, PromptShortCodePresenter>();

            // Register 'Create Account' dialog components
            Container
                .RegisterType<IAddAccountToCrmView, AddAccountToCrmEditor.AddAccountToCrmView>()
                .RegisterType<IAddAccountToCrmPresenter, AddAccountToCrmEditor.AddAccountToCrmPresenter>()
                .RegisterType<IAddAccountToCrm, AddAccountToCrmEditor.AddAccountToCrmManager>();

            //Register AccountNotes Page
            Container
                .RegisterType<IGridBuilder, AccountNoteGridBuilder>(GridBuilderNames.AccountNotesGridBuilderName)
                .RegisterType<IToolbarGridPresenter<AccountNote>, ToolbarGridPresenter<AccountNote>>()
                .RegisterType<IToolbarGridView<AccountNote>, ToolbarGridView<AccountNote>>();

            // The notes page presenter comes from the AccountNotes namespace while its list view
            // comes from Editors.
            Container
                .RegisterType<IAccountPagePresenter, AccountNotes.AccountNotesListPresenter>("Account Notes")
                .RegisterType<Editors.IAccountNoteListView, Editors.AccountNotesListView>();

            // Editor pair for a single note, used alongside the notes list page.
            Container
                .RegisterType<Editors.IClientNotesEditorPresenter, Editors.ClientNotesEditorPresenter>()
                .RegisterType<Editors.IClientNotesEditorView, Editors.ClientNotesEditorView>();

            // Toolbar grid pair typed on ICrmProductSummary, from the SequoiaEntityGridBuilder
            // infrastructure, to go with the product list builder registered next.
            Container
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridPresenter<ICrmProductSummary>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridPresenter<ICrmProductSummary>>()
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridView<ICrmProductSummary>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridView<ICrmProductSummary>>();


            //Register Account Product Page
            Container
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, ProductListGridBuilder>(GridBuilderNames.AccountProductsGridBuilderName);

            // ProductListPresenter is mapped both as the "Product List" page and under its own
            // interface. With transient lifetime, the two routes give different instances.
            Container
                .RegisterType<IAccountPagePresenter, Editors.ProductListPresenter>("Product List")
                .RegisterType<Editors.IProductListPresenter, Editors.ProductListPresenter>();

            // Editor pair for a single product, used alongside the product list page.
            Container
                .RegisterType<Editors.IProductEditorPresenter, Editors.ProductEditorPresenter>()
                .RegisterType<Editors.IProductEditorView, Editors.ProductEditorView>();


            // List view for the product page, registered on its own after the editor pair.
            Container
                .RegisterType<Editors.IProductListView, Editors.ProductListView>();


            //Register Account Documents Page
            Container
                .RegisterType<IAccountPagePresenter, Editors.AttachedDocumentsListPresenter>("Attached Documents")
                .RegisterType<Editors.IAttachedDocumentsListView, Editors.AttachedDocumentsListView>();

            // Register Crm email reports components
            Container
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, EmailReportsGridBuilder>(GridBuilderNames.EmailReportsGridBuilderName)
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridPresenter<EmailReportsListViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridPresenter<EmailReportsListViewObject>>()
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridView<EmailReportsListViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridView<EmailReportsListViewObject>>();

            // Adds the email reports list as another named account page. The dialog pair
            // registered next provides the editor for a single email report.
            Container
                .RegisterType<IAccountPagePresenter, CrmEmailReportListPresenter>("Email Reports")
                .RegisterType<ICrmEmailReportListView, CrmEmailReportListView>();

            // Dialog presenter and view for a single email report.
            Container
                .RegisterType<ICrmEmailReportDialogPresenter, CrmEmailReportDialogPresenter>()
                .RegisterType<ICrmEmailReportDialogView, CrmEmailReportDialogView>();

            // Register 'Report Types' component
            Container
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, ReportTypesGridBuilder>(GridBuilderNames.ReportTypesGridBuilderName)
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridPresenter<ReportTypeViewObject>, Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridPresenter<ReportTypeViewObject>>()
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<ReportTypeViewObject>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<ReportTypeViewObject>>();

            // Scheduled Reports Memory List Grid
            Container
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, ScheduleDeclarationReportsGridBuilder>(GridBuilderNames.ScheduledDeclarationReportGridBuilderName)
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, ScheduledReportColumnGridBuilder>(GridBuilderNames.ColumnChooserGridBuilderName)
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridPresenter<ScheduledDeclarationReportViewObject>, Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridPresenter<ScheduledDeclarationReportViewObject>>()
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<ScheduledDeclarationReportViewObject>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<ScheduledDeclarationReportViewObject>>()
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridPresenter<ScheduledReportColumnViewObject>, Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridPresenter<ScheduledReportColumnViewObject>>()
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<ScheduledReportColumnViewObject>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<ScheduledReportColumnViewObject>>();

            // Scheduled report history uses the same builder, presenter and view triple as the
            // other SequoiaEntityGridBuilder grids, typed on ScheduledReportHistoryViewObject.
            Container
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridBuilder, ScheduleReportHistoryGridBuilder>(GridBuilderNames.ScheduleReportHistoryGridBuilderName)
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.ISequoiaEntityGridPresenter<ScheduledReportHistoryViewObject>, Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridPresenter<ScheduledReportHistoryViewObject>>()
                .RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<ScheduledReportHistoryViewObject>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<ScheduledReportHistoryViewObject>>();

            // Host, report and history presenters and views for the scheduled-reports tool opened
            // by ShowScheduledReportsCommand. The report presenter and history presenter are
            // registered under names, so they are reached through those names, not by a plain
            // resolve of their interfaces.
            Container
                .RegisterType<IScheduledReportHostPresenter, ScheduledReportHostPresenter>()
                .RegisterType<IScheduledReportHostView, ScheduledReportHostView>()
                .RegisterType<IScheduledReportView, ScheduledReportView>()
                .RegisterType<IScheduledReportPresenter, DeclarationScheduledReportPresenter>("presenter://crmInactiveAccountMainPage")
                .RegisterType<IScheduledReportHistoryView, ScheduledReportHistoryView>()
                .RegisterType<IScheduledReportHistoryPresenter, ScheduledReportHistoryPresenter>("presenter://scheduledReportHistoryPresenterUri");

            // Register wcf service for scheduled reports
            Container
                .RegisterType<IScheduledReportServiceClient, ScheduledReportServiceClient>(
                    new AutoResolvingConstructorInjectionFactory(
                        new System.Collections.Generic.Dictionary<string, object>() {{
                            "configurationEndPointName",
                            "endPointScheduledReportNetTcp"
                        }}));
            // The download controller and the save-file-dialog wrapper are plain transient
            // registrations at the end of the method.
            Container
                .RegisterType<IDownloadScheduleReportController, DownloadScheduleReportController>();

            // register Ctc reporting classes
            Container.RegisterType<ISaveFileDialogWrapper, SaveFileDialogWrapper>();
        }


        #endregion

        #region Properties

        /// <summary>
        /// Set once in the constructor and used throughout Initialize for resolving services and
        /// registering types.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected ICueCommandService CommandService { get; private set; }

        protected IToolbarAndMenuService ToolBarAndMenuService { get; private set; }

        protected Infrastructure.DevForce.Services.IListConverterService ListConverterService { get; private set; }

        protected IResourceService ResourceService { get; private set; }

        protected CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.IQueryEditorFieldRepository QueryEditorFieldRepository { get; private set; }

        protected IPersistenceControllerService PersistenceControllerService { get; private set; }

        /// <summary>
        /// Unlike most of the service properties, this has a public setter. Replacing it before
        /// Initialize changes which service RegisterGlobalEvents uses.
        /// </summary>
        public IEventPublicationService EventPublicationService { get; set; }

        /// <summary>
        /// Also publicly settable. RegisterQueryEditorFields reads it when building both
        /// filter-field sets, so the value present at that moment is the one passed on.
        /// </summary>
        public ILookupDialogService LookupDialogService { get; set; }

        /// <summary>
        /// Read only in RegisterViewsAndServices, to decide whether the relationship page types are
        /// registered at all.
        /// </summary>
        protected IAuthorisationService AuthorisationService { get; set; }

        #endregion
    }
}
