/*
 * Registers the warehouse update page with the Unity container and adds a navigation link to it.
 * Initialize registers the types before adding the link. The link's URI is the same string used as
 * the registration name for the presenter.
 */
using CYRETIX.Sequoia.Toolbox.Api;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    public class WarehouseUpdateProcessModule : IModule
    {
        public const string WarehouseView = "view://warehouseprocess";

        protected INavigationService Navigation { get; private set; }

        protected IViewService ViewService { get; private set; }

        protected IUnityContainer Container { get; private set; }

        public WarehouseUpdateProcessModule(IUnityContainer container, INavigationService navigation, IViewService viewService)
        {
            Navigation = navigation;
            ViewService = viewService;
            Container = container;
        }

        public void Initialize()
        {
            RegisterViews();
            AddLinks();
        }

        private void RegisterViews()
        {
            // Registered as a singleton under WarehouseView, so every resolve by that name returns
            // one presenter with the view it was built with.
            Container.RegisterType<IToolboxPage, WarehouseUpdatePagePresenter>(WarehouseView, new SingletonInstance());
            // These have no lifetime manager, so Unity builds a new instance on each resolve.
            Container.RegisterType<IWarehouseUpdatePageView, WarehouseUpdatePageView>();
            Container.RegisterType<IDialogService, MsgBoxService>();
        }

        private void AddLinks()
        {
            Navigation.AddGroup("Warehouse Update").Links.Add("Process", new System.Uri(WarehouseView));
        }
    }
}
