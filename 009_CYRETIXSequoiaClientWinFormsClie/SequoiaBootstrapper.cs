/*
 * Sets up the WinForms client on top of a Unity-based bootstrapper by registering services, views
 * and server clients in the container, then building and showing the main shell form.
 * ConfigureContainer fills the container, and later steps rely on it: CreateShell resolves the
 * shell presenter, shows its view and stores it in Shell. GetModuleEnumerator supplies the module
 * source. ApplicationInitComplete then reads Shell to tell the presenter that loading has finished
 * and publishes a module change. Shell must therefore be set by CreateShell before
 * ApplicationInitComplete runs.
 */
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.UserInfo;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.LoginManager;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.CommandAggregator;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Common.Services;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.Wpf.UserControls.Error;
using CYRETIX.Sequoia.Server.Client.ClientDownloadService;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Client.XSockets;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using DelegateCommandFactory = CYRETIX.Sequoia.Client.Infrastructure.Services.DelegateCommandFactory;


namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    /// <summary>
    /// Overrides the hooks of the base bootstrapper, which calls them during startup; this class
    /// only supplies the concrete registrations, shell, module source and completion steps.
    /// </summary>
    internal class SequoiaBootstrapper : WinFormsUnityBootstrapper
    {
        /// <summary>
        /// Created once per bootstrapper instance and handed to the base class through
        /// LoggerFacade.
        /// </summary>
        private readonly ILoggerFacade m_Logger = new CommonLoggerAdapter();

        /// <summary>
        /// Set only in CreateShell, and null until then.
        /// </summary>
        public Shell Shell { get; private set; }

        protected override ILoggerFacade LoggerFacade
        {
            get { return m_Logger; }
        }

        protected override void ConfigureContainer()
        {
            // Runs the base registrations first so that the types registered below can depend on
            // them.
            base.ConfigureContainer();
            // Registrations given a ContainerControlledLifetimeManager resolve to a single shared
            // instance per container; registrations without one, such as the window region form,
            // build a new object on every resolve.
            Container.RegisterType<IClientLoginManager, ClientLoginManager>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IClientIdentityService, SequoiaClientIdentityService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IShellView, Shell>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IWindowRegionForm, WindowRegionForm>();
            Container.RegisterType<IMessageBoxService, TaskDialogMessageBoxService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IResourceService, ResourceService>(new ContainerControlledLifetimeManager());
            // The resource service is resolved right after its registration, so the singleton is
            // created during configuration; the application's own resource manager is registered
            // with it before any other component asks for resources.
            Container.Resolve<IResourceService>().RegisterResourceManager(Properties.Resources.ResourceManager);
            Container.RegisterType<IToolbarAndMenuService, ToolbarAndMenuService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IPersistenceControllerService, PersistenceControllerService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IAuthorisationService, AuthorisationService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IReferenceSearchService, ReferenceSearchService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IAuthenticationDialog, AuthenticationDialog>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IAuthenticationService, AuthenticationService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ICueCommandService, CueCommandService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IViewInfoService, ViewInfoService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IModalDialogService, ModalDialogService>();
            Container.RegisterType<IBusyView, BusyView>();
            Container.RegisterType<CYRETIX.Sequoia.Controls.WinForms.IErrorView, CYRETIX.Sequoia.Controls.WinForms.ErrorView>();
            Container.RegisterType<CYRETIX.Sequoia.Controls.Wpf.UserControls.Error.IErrorView, CYRETIX.Sequoia.Controls.Wpf.UserControls.Error.ErrorView>();
            Container.RegisterType<ISettingsService, UserSettingsService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IConfirmationService, ConfirmationService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ISubscriptionService, SubscriptionService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ISubscriberServiceClient, SubscriberServiceClient>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IServiceClientConfigurationProvider, SerializedServiceClientConfigurationProvider>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IFileSystemFactory, FileSystemFactory>();
            Container.RegisterType<IXSocketClientProvider, XSocketClientProvider>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IReferenceSearchService, ReferenceSearchService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            Container.RegisterType<IListConverterService, ListConverterService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IGridViewAdapter, GridViewAdapter>();
            Container.RegisterType<IGridViewRepository, GridViewRepository>();
            Container.RegisterType<ISequoiaEntityGridViewAdapter, SequoiaEntityGridViewAdapter>();
            Container.RegisterType<ISequoiaEntityGridViewRepository, SequoiaEntityGridViewRepository>();
            Container.RegisterType<IAccountAlertService, AccountAlertService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IAccountNoteAlertForm, AccountNoteAlertForm>();
            Container.RegisterType<ICredentialService, CredentialService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IDomainEntitiesProvider, DomainEntitiesProvider>(new ContainerControlledLifetimeManager());
            // Resolved once here so the same provider instance can be passed explicitly into the
            // service clients registered below.
            var domainEntitiesProvider = Container.Resolve<IDomainEntitiesProvider>();
            // InjectionConstructor selects the constructor taking a string and the provider and
            // fixes both arguments; the string names the endpoint, and no lifetime manager is
            // given, so each resolve creates a new client that shares the one provider.
            Container.RegisterType<ILicenceServiceClient, LicenceServiceClient>(new InjectionConstructor("endPointLicenceServiceNetTcp", domainEntitiesProvider));
            Container.RegisterType<IUserInfoService, UserInfoService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IOrganisationInformationService, OrganisationInformationService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IUserServiceClient, UserServiceClient>(new InjectionConstructor("endPointUserServiceNetTcp", domainEntitiesProvider));
            Container.RegisterType<ILicenceServiceClient, LicenceServiceClient>(new InjectionConstructor("endPointLicenceServiceNetTcp", domainEntitiesProvider));
            Container.RegisterType<ITimerFactory, TimerFactory>();
            Container.RegisterType<ICommandAggregatorService, CommandAggregatorService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IJsonSerializer, JsonSerializer>();
            // Built directly rather than by the container, so its constructor dependencies are not
            // injected; RegisterInstance then returns this same object to every consumer of the
            // interface.
            var publisherServiceClient = new PublisherServiceClient();
            Container.RegisterInstance(typeof(IPublisherServiceClient), publisherServiceClient);
            Container.RegisterType<IXmlSerialization, XmlSerialization>();
            Container.RegisterType<IEnvironmentWrapper, EnvironmentWrapper>();
            Container.RegisterType<IProcessWrapper, ProcessWrapper>();
            // Only the endpoint name is injected, so the constructor with a single string
            // parameter is used.
            Container.RegisterType<IClientDownloadServiceClient, ClientDownloadServiceClient>(
                new InjectionConstructor("endPointClientDownloadServiceNetTcp"));
        }

        protected override Form CreateShell()
        {
            // ShellPresenter is a concrete type resolved without its own registration; its view
            // comes from the IShellView singleton mapping, so the presenter and Shell share the
            // single Shell instance.
            var shellView = Container.Resolve<ShellPresenter>().View;
            // The view is shown before the cast and the return, so the form is already displayed
            // when the base class receives it.
            shellView.ShowView();
            // The hard cast throws if the view is not a Shell, whereas the 'as Form' below would
            // return null instead.
            Shell = (Shell) shellView;
            return shellView as Form;
        }

        protected override IModuleEnumerator GetModuleEnumerator()
        {
            // Resolved from the container so that the enumerator's own dependencies are injected.
            return Container.Resolve<CombinedModuleEnumerator>();
        }

        protected override void ApplicationInitComplete()
        {
            // Closes the splash first so it does not stay over the shell while the presenter and
            // modules react to the load.
            SplashScreen.CloseForm();
            (Shell as IShellView).Presenter.OnApplicationLoaded();
            // Publishes the "Start" value on the module change event so that any module subscribed
            // to that event can react once startup is complete.
            Container.Resolve<IEventAggregator>().GetEvent<ChangeModuleEvent>().Publish("Start");
        }
    }
}
