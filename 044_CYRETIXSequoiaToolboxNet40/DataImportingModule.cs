/*
 * Plugs an account-import page into the Toolbox as a Unity-composed module. Its Initialize first
 * registers the page, its view and the service clients the page depends on in the shared
 * container. It then adds a navigation link whose URI matches the page's registration name, and
 * builds a validation initialiser over the same container. The injected navigation, view and
 * container services are held in read-only properties and used only by these steps.
 */
namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin
{
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.UserInfo;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Lookup;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
    using CYRETIX.Sequoia.Server.Client.CrmService;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using CYRETIX.Sequoia.Server.Client.LicenceService;
    using CYRETIX.Sequoia.Server.Client.LookupService;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Server.Client.XSockets;
    using CYRETIX.Sequoia.Toolbox.Api;
    using CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter;
    using CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter.ImplementationStubs;
    using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper;
    using Common.Domain.Factories;
    using Common.Domain.Impl.Factories;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Unity;
    using System;

    public class DataImportingModule : IModule
    {
        /// <summary>
        /// The same string is the Unity registration name of the page presenter and the navigation
        /// link's URI, so changing it in one place changes it for both.
        /// </summary>
        public const string AccountDataImporterPageView = "view://dataimporting";

        public DataImportingModule(INavigationService navigation, IViewService viewService, IUnityContainer container)
        {
            this.Navigation = navigation;
            this.ViewService = viewService;
            this.Container = container;
        }

        protected INavigationService Navigation { get; private set; }

        protected IViewService ViewService { get; private set; }

        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Registration runs before the link is added, so the named page is already in the
        /// container by the time the link is shown.
        /// </summary>
        public void Initialize()
        {
            this.RegisterViews();
            this.AddLinks();

            // The initialiser gets the container and ValidationRegistrationType.Always, and no
            // reference to it is kept after this line.
            var initialiser = new ValidationInitialiser(this.Container, ValidationRegistrationType.Always);
        }

        private void AddLinks()
        {
            this.Navigation.AddGroup("External Data Importing").Links.Add("Import Accounts", new Uri(AccountDataImporterPageView));
        }

        private void RegisterViews()
        {
            // The page is registered under a name and not as the default IToolboxPage, so it is
            // looked up by the view URI string.
            this.Container.RegisterType<IToolboxPage, AccountDataImporterPagePresenter>(AccountDataImporterPageView, new SingletonInstance());
            this.Container.RegisterType<IAccountDataImporterPageView, AccountDataImporterPageView>();
            
            this.Container.RegisterType<IFileSystemFactory, FileSystemFactory>();

            this.Container.RegisterType<IDialogService, MsgBoxService>();
            this.Container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();

            this.Container.RegisterType<IServiceClientFactory, ServiceClientFactory>();
            this.Container.RegisterType<IDomainEntitiesProvider, DomainEntitiesProvider>();
            // The provider is resolved once here because InjectionConstructor takes concrete
            // values. This single instance is then passed to each client registered with it below,
            // while a later Resolve of IDomainEntitiesProvider builds a new one, since its
            // registration above has no lifetime manager.
            var entitiesProvider = this.Container.Resolve<IDomainEntitiesProvider>();
            // The first constructor argument is a fixed endpoint name string and the second is the
            // shared entities provider.
            this.Container.RegisterType<IUserServiceClient, UserServiceClient>(new InjectionConstructor("endPointUserServiceNetTcp", entitiesProvider));
            this.Container.RegisterType<ICrmServiceClient, CrmServiceClient>(new InjectionConstructor("endPointCrmServiceNetTcp", entitiesProvider));
            this.Container.RegisterType<IDeclarationServiceClient, DeclarationServiceClient>(new InjectionConstructor("endPointDeclarationServiceNetTcp", entitiesProvider));

            // With ContainerControlledLifetimeManager the container creates one instance on first
            // resolve and returns that same object on every later resolve.
            this.Container.RegisterType<ISequoiaEntityLookupService, SequoiaEntityLookupService>(new ContainerControlledLifetimeManager());
            // Unlike the other service clients, the lookup client is built from its endpoint name
            // alone, without the entities provider.
            this.Container.RegisterType<ILookupServiceClient, LookupServiceClient>(new InjectionConstructor("endPointLookupServiceNetTcp"));
            this.Container.RegisterType<ISequoiaEntityLookupCache, SequoiaEntityLookupCache>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ISubscriptionService, SubscriptionService>(new ContainerControlledLifetimeManager());
            // Client identity is supplied by a stub type from the ImplementationStubs namespace,
            // registered as a container-wide single instance.
            this.Container.RegisterType<IClientIdentityService, StubClientIdentityService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IUserInfoService, UserInfoService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ISubscriberServiceClient, SubscriberServiceClient>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IPersistenceControllerService, PersistenceControllerService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IMessageBoxService, TaskDialogMessageBoxService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ILicenceServiceClient, LicenceServiceClient>(new InjectionConstructor("endPointLicenceServiceNetTcp", entitiesProvider));
            this.Container.RegisterType<IServiceClientConfigurationProvider, SerializedServiceClientConfigurationProvider>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IXSocketClientProvider, StubXSocketClientProvider>(new ContainerControlledLifetimeManager());

            // These two use the default lifetime, so every resolve builds a new instance, unlike
            // the single-instance registrations above.
            this.Container.RegisterType<IReferenceDataServiceClient, ReferenceDataServiceClient>();
            this.Container.RegisterType<IReferenceDataLookupService, ReferenceDataLookupService>();
        }
    }
}
