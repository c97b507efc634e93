/*
 * Registers the worksheet feature's views, presenters, controllers, grid builders and service
 * clients in the Unity container when the composite client loads the module. The constructor only
 * stores the injected services. Initialize then registers types first, resolves the single module
 * controller, and only after that adds the menu and commands that use its command objects. It also
 * adds an import authorisation provider and a navigation event. The main-page list types are
 * registered only when the user may view worksheets, so the rest of the module must not rely on
 * them being present.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Worksheet.Constants;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.ExistingTransitionalData;
using CYRETIX.Sequoia.Client.Worksheet.GridBuilders;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.Worksheet.TransitionalData;
using CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor;
using CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Worksheet;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.WorksheetShared.GridBuilders;
using CYRETIX.Sequoia.Client.Worksheet.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet;
using CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage;
using CYRETIX.Sequoia.Client.Worksheet.WorksheetSelectionDialog;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Worksheet
{
    /// <summary>
    /// The composite framework's module loader builds this class from its container, so every
    /// constructor parameter must already be registered, then calls Initialize once.
    /// </summary>
    public class WorksheetModule : IModule
    {
        /// <summary>
        /// Null until Initialize resolves it; RegisterCommands reads its command properties, so any
        /// path that skips the resolve step fails there.
        /// </summary>
        private WorksheetModuleController m_Controller;

        /// <summary>
        /// Each service is set once by the constructor and never changed; subclasses can read these
        /// but cannot replace them.
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IToolbarAndMenuService MenuService { get; private set; }
        protected ICueCommandService CueCommandService { get; private set; }
        protected IReferenceSearchService ReferenceSearchService { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }

        /// <summary>
        /// Only stores the dependencies, with no null checks, so a missing service shows up later
        /// at its first use rather than here.
        /// </summary>
        public WorksheetModule(IUnityContainer unityContainer, IRegionManager regionManager, IToolbarAndMenuService menuService, ICueCommandService cueCommandService, IReferenceSearchService referenceSearchService, IEventPublicationService eventPublicationService, IPersistenceControllerService persistenceControllerService, IAuthorisationService authorisationService)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MenuService = menuService;
            CueCommandService = cueCommandService;
            ReferenceSearchService = referenceSearchService;
            EventPublicationService = eventPublicationService;
            PersistenceControllerService = persistenceControllerService;
            AuthorisationService = authorisationService;
        }

        /// <summary>
        /// Notifies the module that it has be initialised.
        /// </summary>
        public void Initialize()
        {
            // Must run before the resolve below, so that the controller registration with a
            // container-controlled lifetime exists when Resolve is called.
            RegisterViewsAndServices();

            // Note that the module controller must be resolved before any commands, authorities etc can be registered for the entity controllers.
            m_Controller = UnityContainer.Resolve<WorksheetModuleController>();

            // These registration steps all run after the controller exists; RegisterCommands is
            // the step that actually needs it.
            RegisterCommands();
            RegisterAuthorisationProviders();
            RegisterSearchProviders();
            RegisterQueryEditorFields();
            RegisterGlobalEvents();
        }


        private void RegisterViewsAndServices()
        {
            // Container-controlled lifetime makes the controller a singleton, so m_Controller is
            // the same instance any other resolver of WorksheetModuleController receives; without
            // this Unity would build a new, separate one on each resolve.
            UnityContainer.RegisterType<WorksheetModuleController, WorksheetModuleController>(new ContainerControlledLifetimeManager());

            // Resolved once here because its credential is captured into the service client
            // registration below.
            var credentialService = UnityContainer.Resolve<ICredentialService>();


            UnityContainer.RegisterType<IClientWorksheetService, ClientWorksheetService>();
            // InjectionConstructor fixes these argument values at registration time: GetCredential
            // and the IDomainEntitiesProvider resolve run once now. Every WorksheetServiceClient
            // built later gets that same credential and provider instance, so a credential change
            // after module load is not picked up.
            UnityContainer.RegisterType<IWorksheetServiceClient, WorksheetServiceClient>(new InjectionConstructor("endPointWorksheetServiceNetTcp", credentialService.GetCredential(), UnityContainer.Resolve<IDomainEntitiesProvider>()));

            // Types inside this block exist only for authorised users; for anyone else, resolving
            // the named main-page presenter or the worksheet list grid builder finds no
            // registration.
            if (AuthorisationService.IsAuthorised("action://worksheets/view", null, true))
            {
                UnityContainer.RegisterType<ISplitViewControl<IWorksheetMainPagePresenter>, SplitViewControl<IWorksheetMainPagePresenter>>();
                // This name is also the key embedded in the navigation event name registered in
                // RegisterGlobalEvents, so the two strings must stay identical.
                UnityContainer.RegisterType<IWorksheetMainPagePresenter, WorksheetMainPagePresenter>("presenter://worksheetMainPage");
                UnityContainer.RegisterType<IWorksheetSummaryView, WorksheetSummaryView>();
                UnityContainer.RegisterType<IWorksheetMainSummaryPresenter, WorksheetMainSummaryPresenter>();
                // The presenter, view, live-list behaviour and builder for WorksheetListViewObject
                // rows are all registered together, so any grid of these rows is resolved with its
                // presenter, view and builder from this same block.
                UnityContainer.RegisterType<ISequoiaEntityGridPresenter<WorksheetListViewObject>, SequoiaEntityGridPresenter<WorksheetListViewObject>>();
                UnityContainer.RegisterType<IGridView<WorksheetListViewObject>, GridViewControl<WorksheetListViewObject>>();
                UnityContainer.RegisterType<ILiveListBindingSourceManagerBehaviour<IWorksheetListItem, WorksheetListViewObject>, RecordIdentifierObjectDeletedBehaviour<IWorksheetListItem, IWorksheetListItem, WorksheetListViewObject>>();
                // ISequoiaEntityGridBuilder is registered many times in this method, each under
                // its own name; consumers must resolve by name, and reusing a name replaces the
                // earlier mapping.
                UnityContainer.RegisterType<ISequoiaEntityGridBuilder, WorksheetListGridBuilder>("grid://worksheetList");
            }

            // These controllers are named registrations, so callers must resolve them with exactly
            // these strings; an unnamed resolve of the interface will not find them.
            UnityContainer.RegisterType<IDeleteWorksheetController, DeleteWorksheetController>("deleteChiefWorksheet");
            UnityContainer.RegisterType<IFinaliseWorksheetController, FinaliseWorksheetController>("chiefWorksheetFinalisation");
            UnityContainer.RegisterType<ICreateWorksheetController, CreateWorksheetController>("createChiefWorksheet");
            UnityContainer.RegisterType<IWorksheetEditorPresenter, WorksheetEditorPresenter>();
            UnityContainer.RegisterType<IWorksheetEditorView, WorksheetEditorView>();
            // Builder names come from GridBuilderNames, so the registering and resolving sides
            // share one constant instead of repeating literals.
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, ExportWorksheetRowGridBuilder>(GridBuilderNames.ExportRowGridBuilderName);
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, ImportWorksheetRowGridBuilder>(GridBuilderNames.ImportRowGridBuilderName);
            // Generic toolbar grid presenter and view closed over Row; the export and import row
            // builders above supply its columns.
            UnityContainer.RegisterType<IToolbarGridPresenter<Row>, ToolbarGridPresenter<Row>>();
            UnityContainer.RegisterType<IToolbarGridView<Row>, ToolbarGridView<Row>>();
            UnityContainer.RegisterType<IProductLookupController, ProductLookupController>();

            UnityContainer.RegisterType<IImportIntoWorksheetPresenter, ImportIntoWorksheetPresenter>();
            UnityContainer.RegisterType<IImportIntoWorksheetView, ImportIntoWorksheetView>();

            UnityContainer.RegisterType<ICreateWorksheetPresenter, CreateWorksheetPresenter>();
            UnityContainer.RegisterType<ICreateWorksheetView, CreateWorksheetView>();

            // Registered outside the authorisation block, like everything from here down, so
            // transitional data handling is available to all users.
            UnityContainer.RegisterType<ITransitionalDataController, TransitionalDataController>();

            // Two lookup presenters share one interface and differ only by name, one for the
            // singular list key and one for the plural key.
            UnityContainer.RegisterType<ILookupContentPresenter, WorksheetSelectionPresenter>("presenter://lookupWorksheetList");
            UnityContainer.RegisterType<ILookupContentPresenter, WorksheetsSelectionPresenter>("presenter://lookupWorksheetsList");

            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<IWorksheetListItem>, SequoiaEntityGridPresenter<IWorksheetListItem>>();
            UnityContainer.RegisterType<IGridView<IWorksheetListItem>, GridViewControl<IWorksheetListItem>>();

            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, ImportWorksheetTransitionalRowGridBuilder>(GridBuilderNames.ImportTransitionalDataRowGridBuilderName);
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, ExportWorksheetTransitionalRowGridBuilder>(GridBuilderNames.ExportTransitionalDataRowGridBuilderName);
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, ImportItemTransitionalRowGridBuilder>(GridBuilderNames.ImportItemTransitionalDataRowGridBuilderName);
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, ExportItemTransitionalRowGridBuilder>(GridBuilderNames.ExportItemTransitionalDataRowGridBuilderName);
            // TransitionalRow gets a status-toolbar grid pair as well as the plain entity grid
            // pair, so either grid style can be resolved for the same row type.
            UnityContainer.RegisterType<IStatusToolbarGridPresenter<TransitionalRow>, StatusToolbarGridPresenter<TransitionalRow>>();
            UnityContainer.RegisterType<IStatusToolbarGridView<TransitionalRow>, StatusToolbarGridView<TransitionalRow>>();
            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<TransitionalRow>, SequoiaEntityGridPresenter<TransitionalRow>>();
            UnityContainer.RegisterType<IGridView<TransitionalRow>, GridViewControl<TransitionalRow>>();
            UnityContainer.RegisterType<ITransitionalDataView, TransitionalWorksheetDataEditorView>();
            UnityContainer.RegisterType<IHeaderTransitionalDataPresenter, HeaderTransitionalDataPresenter>();
            UnityContainer.RegisterType<IItemTransitionalDataPresenter, ItemTransitionalDataPresenter>();
            UnityContainer.RegisterType<ITransitionalDataDialog, TransitionalDataDialog>();
            UnityContainer.RegisterType<ITransitionalDataPresenter, TransitionalDataPresenter>();

            // A separate toolbar grid pair closed over ITransitionalData, used with the
            // transitional data item builders registered next.
            UnityContainer.RegisterType<IToolbarGridView<ITransitionalData>, ToolbarGridView<ITransitionalData>>();
            UnityContainer.RegisterType<IToolbarGridPresenter<ITransitionalData>, ToolbarGridPresenter<ITransitionalData>>();

            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, ImportTransitionalDataGridBuilder>(GridBuilderNames.ImportTransitionalDataItemGridBuilderName);
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, ExportTransitionalDataGridBuilder>(GridBuilderNames.ExportTransitionalDataItemGridBuilderName);

            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<IWorksheetReportRow>, SequoiaEntityGridPresenter<IWorksheetReportRow>>();
            UnityContainer.RegisterType<IGridView<IWorksheetReportRow>, GridViewControl<IWorksheetReportRow>>();
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, WorksheetReportGridBuilder>(GridBuilderNames.WorksheetReportGridBuilderName);
            // The singular and plural available-worksheet builders mirror the two lookup
            // presenters registered earlier.
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, AvailableWorksheetListGridBuilder>(GridBuilderNames.AvailableWorksheetGridBuilderName);
            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, AvailableWorksheetsListGridBuilder>(GridBuilderNames.AvailableWorksheetsGridBuilderName);

            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<AvailableWorksheetRow>, SequoiaEntityGridPresenter<AvailableWorksheetRow>>();
            UnityContainer.RegisterType<IGridView<AvailableWorksheetRow>, GridViewControl<AvailableWorksheetRow>>();

            UnityContainer.RegisterType<ISequoiaEntityGridPresenter<TransitionalDataViewObject>, SequoiaEntityGridPresenter<TransitionalDataViewObject>>();
            UnityContainer.RegisterType<IGridView<TransitionalDataViewObject>, GridViewControl<TransitionalDataViewObject>>();

            UnityContainer.RegisterType<ISequoiaEntityGridBuilder, CreateDeclarationFromWorksheetGridBuilder>(GridBuilderNames.CreateDeclarationFromWorksheetHeaderGridBuilderName);

            UnityContainer.RegisterType<IChangeWorksheetCustomerDialogView, ChangeWorksheetCustomerView>();
            UnityContainer.RegisterType<IChangeWorksheetCustomerDialogPresenter, ChangeWorksheetCustomerDialogPresenter>();

            // The import controller's registration name must match whatever name its consumers
            // resolve it by.
            UnityContainer.RegisterType<IImportWorksheetController, ImportWorksheetController>("importChiefWorksheet");
        }

        private void RegisterCommands()
        {
            // The sub-menu id is added first because both commands below name it as their parent;
            // the array places this sub-menu under the new-menu and the toolbar.
            MenuService.AddSubMenu("subMenu://worksheetMenu", Resources.WorksheetMenuCaption, 10f, Resources.WorksheetMenuCategory, new[] { "subMenu://newMenu", "bar://toolbar" });

            // Import and create share the category and description but use weights 10 and 20, and
            // their commands come from the singleton controller, so the command state is shared
            // with any other holder of that controller.
            CueCommandService.RegisterCommand("command://importWorksheetDialog", Resources.ImportWorksheetMenuCaption, null, Resources.WorksheetMenuCategory, 10f, Resources.WorksheetMenuFriendlyDescription, m_Controller.ImportNewWorksheetCommand, new[] { "subMenu://worksheetMenu" });
            CueCommandService.RegisterCommand("command://createWorksheetDialog", Resources.CreateWorksheetMenuCaption, null, Resources.WorksheetMenuCategory, (float)20.0, Resources.WorksheetMenuFriendlyDescription, m_Controller.CreateNewWorksheetCommand, new[] { "subMenu://worksheetMenu" });
        }



        private void RegisterAuthorisationProviders()
        {
            // The provider is created directly rather than through the container, so it gets no
            // injected dependencies.
            AuthorisationService.RegisterCustomAuthorisationProvider(new WorksheetImportAuthorisationProvider());
        }

        private void RegisterSearchProviders()
        {
        }

        private void RegisterQueryEditorFields()
        {
        }

        private void RegisterGlobalEvents()
        {
            EventPublicationService.RegisterEvent<NavigationNodeClicked, INavigationFolderNode>(string.Format("event://{0}", "presenter://worksheetMainPage"), default(NullArgument));
        }
    }
}
