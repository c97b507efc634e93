using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers;
using CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Factory;
using CYRETIX.Sequoia.Client.ToastNotifications.Events;
using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification;
using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using ToastNotificationCountController = CYRETIX.Sequoia.Client.Infrastructure.Services.ToastNotificationCountController;

namespace CYRETIX.Sequoia.Client.ToastNotifications
{
    public class ToastNotificationsModule : IModule
    {
        private readonly IEventPublicationService m_EventPublicationService;
        /// <summary>
        /// Holds the controller that Initialize resolves; nothing else in the module reads it.
        /// </summary>
        private ToastNotificationsController m_ToastNotificationsController;

        protected IUnityContainer Container { get; private set; }
        public IRegionManager RegionManager { get; private set; }

        public ToastNotificationsModule(IUnityContainer container, 
                                        IEventPublicationService eventPublicationService, 
                                        IRegionManager regionManager)
        {
            m_EventPublicationService = eventPublicationService;
            Container = container;
            RegionManager = regionManager;
        }

        public void Initialize()
        {
            RegisterViewsAndServices();
            RegisterGlobalEvents();
            m_ToastNotificationsController = Container.Resolve<ToastNotificationsController>();
        }

        private void RegisterGlobalEvents()
        {
            m_EventPublicationService.RegisterEvent<ToastNotificationClickEvent, ToastNotificationClickEventPayload>("event://toast/click");
        }

        private void RegisterViewsAndServices()
        {
            // This is a named registration, so it sits alongside any other
            // IStatusBarItemController registrations under its own name.
            Container.RegisterType(typeof (IStatusBarItemController), typeof(ToastNotificationCountController), "toastNotificationCountController");
            Container.RegisterType<IToastNotificationsView, ToastNotificationsView>();
            // Only the rack presenter is a container-controlled singleton, so every resolution
            // shares the one view and region it attached; the other types get a new instance on
            // each resolution.
            Container.RegisterType<IToastNotificationsPresenter, ToastNotificationsPresenter>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IToastNotificationsPanelView, ToastNotificationsPanelView>();
            Container.RegisterType<IToastNotificationsPanelPresenter, ToastNotificationsPanelPresenter>();
            Container.RegisterType<IToastNotificationView, ToastNotificationView>();
            Container.RegisterType<IToastNotificationPresenter, ToastNotificationPresenter>();
            Container.RegisterType<IToastNotificationClickHandlerFactory, ToastNotificationClickHandlerFactory>();
        }
    }
}
