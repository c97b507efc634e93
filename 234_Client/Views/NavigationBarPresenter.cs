/*
 * Backs the navigation bar view with three commands that turn its collapse, expand and
 * group-change actions into events published on the event aggregator, so other modules can react.
 * The constructor wires itself into the view, attaches a named region to it, and then builds the
 * commands through a resolved delegate command factory.
 */
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    internal class NavigationBarPresenter : INavigationBarPresenter
    {
        public INavigationBarView View { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IUnityContainer UnityContainer { get; set; }

        public ICommand ViewCollapsed { get; private set; }
        public ICommand ViewExpanded { get; private set; }
        public ICommand GroupChanged { get; private set; }
        
        public NavigationBarPresenter(INavigationBarView view, IRegionManager regionManager, IEventAggregator eventAggregator, IUnityContainer unityContainer)
        {
            View = view;
            // Set before anything else so the view can reach this presenter's commands from its
            // own event handlers.
            View.Presenter = this;

            RegionManager = regionManager;
            EventAggregator = eventAggregator;
            UnityContainer = unityContainer;

            RegionManager.AttachNewRegion(View, "region://navigationOptions");

            // Commands are built last, so the three command properties stay null until this runs.
            // The view's pane-state handler executes them and must not fire earlier.
            CreateCommands();
        }

        private void CreateCommands()
        {
            var commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            ViewCollapsed = commandFactory.CreateDelegateCommand<object>(ViewCollapsedCommandHandler);
            ViewExpanded = commandFactory.CreateDelegateCommand<object>(ViewExpandedCommandHandler);
            GroupChanged = commandFactory.CreateDelegateCommand<object>(GroupChangedCommandHandler);
        }

        void ViewCollapsedCommandHandler(object args)
        {
            // Each handler ignores the command argument and publishes a null payload, so
            // subscribers learn only that the event happened.
            EventAggregator.GetEvent<NavigationPanelCollapsedEvents>().Publish(null);
        }

        void ViewExpandedCommandHandler(object args)
        {
            EventAggregator.GetEvent<NavigationPanelExpandedEvents>().Publish(null);
        }

        void GroupChangedCommandHandler(object args)
        {
            EventAggregator.GetEvent<ActiveNavigationModuleChanged>().Publish(null);
        }
    }
}
