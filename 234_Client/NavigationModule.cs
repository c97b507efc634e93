/*
 * Registers the navigation views, presenters and services in the Unity container, then places the
 * navigation bar's view into the shell's navigation panel region. Initialize must register before
 * it resolves, because the presenter and its view are built through these mappings.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Navigation.Presenters;
using CYRETIX.Sequoia.Client.Navigation.Services;
using CYRETIX.Sequoia.Client.Navigation.Views;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Navigation
{
    public class NavigationModule : IModule
    {
        protected IUnityContainer Container { get; private set; }

        public IRegionManager RegionManager { get; private set; }
        
        public NavigationModule(IUnityContainer container, IRegionManager regionManager)
        {
            Container = container;
            RegionManager = regionManager;
        }

        public void Initialize()
        {
            // Must run first: the Resolve below needs the INavigationBarPresenter mapping, and
            // resolving it builds the view and the other dependencies through the registrations
            // made here.
            RegisterViewsAndServices();
            INavigationBarPresenter navigationBarPresenter = Container.Resolve<INavigationBarPresenter>();
            RegionManager.Regions["region://navigationPanel"].Add(navigationBarPresenter.View);
        }

        private void RegisterViewsAndServices()
        {
            Container.RegisterType<INavigationBarView, NavigationBarView>();
            // A container-controlled lifetime makes each type registered this way one shared
            // instance per container. Registrations without a lifetime manager yield a new view or
            // presenter on each resolve.
            Container.RegisterType<INavigationBarPresenter, NavigationBarPresenter>(new ContainerControlledLifetimeManager());

            Container.RegisterType<INavigationFolderService, NavigationFolderService>(new ContainerControlledLifetimeManager());

            Container.RegisterType<ITreeNavigationPanelView, TreeNavigationPanelView>();
            Container.RegisterType<ITreeNavigationPanelPresenter, TreeNavigationPanelPresenter>();

            Container.RegisterType<INavigationFolderEditorView, NavigationFolderEditorView>();
            Container.RegisterType<INavigationFolderEditorPresenter, NavigationFolderEditorPresenter>();

            Container.RegisterType<IQueryEditorFieldRepository, QueryEditorFieldRepository>(new ContainerControlledLifetimeManager());
        }
    }
}
