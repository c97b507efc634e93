using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.ToastNotifications.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack
{
    public class ToastNotificationsPresenter : IToastNotificationsPresenter
    {
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IEventAggregator m_EventAggregator;



        public IToastNotificationsView View { get; private set; }
        protected IRegionManager RegionManager { get; private set; }

        public ICommand ViewCollapsedCommand { get; private set; }

        public ToastNotificationsPresenter(IToastNotificationsView view, 
                                            IDelegateCommandFactory commandFactory, 
                                            IRegionManager regionManager, 
                                            IEventAggregator eventAggregator)
        {
            View = view;
            m_CommandFactory = commandFactory;
            m_EventAggregator = eventAggregator;
            RegionManager = regionManager;
            RegionManager.AttachNewRegion(View, @"region://toastNotifications");

            CreateCommands();

            BindEvents();

            // Handing itself to the view last means ViewCollapsedCommand and the event
            // subscriptions already exist by the time the view holds this presenter.
            View.SetPresenter(this);
        }

        private void BindEvents()
        {
            m_EventAggregator.GetEvent<ToastNotificationsCountInStatusBarClickedEvent>().Subscribe(ToastNotificationsCountInStatusBarClickedEventHandler);
            m_EventAggregator.GetEvent<ForceToastNotificationExpandEvent>().Subscribe(ForceToastNotificationExpandEventHandler);
        }

        public void Expand()
        {
            View.Expand();
        }

        private void ForceToastNotificationExpandEventHandler(object obj)
        {
            View.Expand();
        }

        private void ToastNotificationsCountInStatusBarClickedEventHandler(object obj)
        {
            View.Expand();
        }

        private void CreateCommands()
        {
            ViewCollapsedCommand = m_CommandFactory.CreateDelegateCommand<object>(ViewCollapsedCommandHandler);
        }

        private void ViewCollapsedCommandHandler(object args)
        {
            m_EventAggregator.GetEvent<ToastNotificationsPanelCollapsedEvent>().Publish(null);
        }
    }

}
