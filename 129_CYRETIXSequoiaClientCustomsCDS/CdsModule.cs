/*
 * Plugs the CDS customs features into the Composite modular client: the module loader builds
 * CdsModule, with Unity injecting its services, and then calls Initialize. Initialize runs a fixed
 * sequence of registration steps. Views and services are registered before CdsModuleController is
 * resolved from the container. Commands, search providers, global events, grid lookups, lookup
 * behaviours, expandable grids and authorisation providers follow. The injected services sit in
 * read-only fields, and the controller is the only field assigned after construction.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    public partial class CdsModule 
        : IModule
    {
        private readonly IUnityContainer m_Container;
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IReferenceSearchService m_ReferenceSearchService;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IToolbarAndMenuService m_ToolbarAndMenuService;
        private readonly ICueCommandService m_CueCommandService;
        /// <summary>
        /// Assigned in Initialize, not the constructor, so it stays null until Initialize resolves
        /// it.
        /// </summary>
        private CdsModuleController m_ModuleController;
        private readonly IAuthorisationService m_AuthorisationService;

        public CdsModule(
            IUnityContainer container,
            IEventPublicationService eventPublicationService,
            IReferenceSearchService referenceSearchService,
            IToolbarAndMenuService toolbarAndMenuService,
            ICueCommandService cueCommandService,
            IAuthorisationService authorisationService,
            IUserInfoService userInfoService)
        {
            m_Container = container;
            m_EventPublicationService = eventPublicationService;
            m_ReferenceSearchService = referenceSearchService;
            m_ToolbarAndMenuService = toolbarAndMenuService;
            m_CueCommandService = cueCommandService;
            m_AuthorisationService = authorisationService;
            m_UserInfoService = userInfoService;
        }

        public void Initialize()
        {
            RegisterViewsAndServices();
            // Unity builds the controller only after RegisterViewsAndServices, so anything
            // registered in that step is already in the container when the controller's
            // dependencies are resolved. Every later step runs with the controller set.
            m_ModuleController = m_Container.Resolve<CdsModuleController>();
            RegisterCommands();
            RegisterSearchProviders();
            RegisterGlobalEvents();
            RegisterGridLookupInformation();
            RegisterLookupBehaviours();
            RegisterExpandableGrids();
            RegisterAuthorisationProviders();
        }

        /// <summary>
        /// Registers one CdsDeclarationAuthorisationTypeProvider per action identifier, eight in
        /// all, with the shared authorisation service. Each provider is built from its action
        /// string alone, so adding an action here means adding one more registration line.
        /// </summary>
        private void RegisterAuthorisationProviders()
        {
            m_AuthorisationService.RegisterCustomAuthorisationProvider(
                new CdsDeclarationAuthorisationTypeProvider("action://declaration/cds/delete"));
            m_AuthorisationService.RegisterCustomAuthorisationProvider(
                new CdsDeclarationAuthorisationTypeProvider("action://declaration/cds/copyDeclaration"));
            m_AuthorisationService.RegisterCustomAuthorisationProvider(
                new CdsDeclarationAuthorisationTypeProvider("action://declaration/cds/unlock"));
            m_AuthorisationService.RegisterCustomAuthorisationProvider(
                new CdsDeclarationAuthorisationTypeProvider("action://declaration/cds/send"));
            m_AuthorisationService.RegisterCustomAuthorisationProvider(
                new CdsDeclarationAuthorisationTypeProvider("action://declaration/userCreated/cds/send"));
            m_AuthorisationService.RegisterCustomAuthorisationProvider(
                new CdsDeclarationAuthorisationTypeProvider("action://cds/declaration/create"));
            m_AuthorisationService.RegisterCustomAuthorisationProvider(
                new CdsDeclarationAuthorisationTypeProvider("action://upload/uploadDeclarationDocument"));
            m_AuthorisationService.RegisterCustomAuthorisationProvider(
                new CdsDeclarationAuthorisationTypeProvider("action://declaration/uk/create/live/cds"));

        }
       
    }
}
