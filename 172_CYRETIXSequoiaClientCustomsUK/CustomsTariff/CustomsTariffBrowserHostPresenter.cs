/*
 * Shows the tariff browser inside a host view resolved from the Unity container, and places the
 * view of an inner tariff browser presenter in that host. ShowBrowser builds the host and the
 * inner presenter, then subscribes to the close-non-modal-tariff event so other code can ask this
 * window to close; when that event arrives, the host view is handed on through the generic
 * close-view event. Errors from the inner presenter switch the host to an error view, and its
 * retry action runs RetryCommand, which swaps in a fresh inner presenter. ShowBrowser must run
 * before retry or HostClosed, because both use HostView.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;

using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Tariff.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    public class CustomsTariffBrowserHostPresenter : ICustomsTariffBrowserPresenter
    {
        /// <summary>
        /// A single logger is shared by every instance and keyed to the declaring type, which is
        /// found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IEventAggregator m_EventAggregator;

        private ITariffBrowserPresenter m_InnerPresenter;
        /// <summary>
        /// HostClosed uses this token to remove exactly this subscription. It stays null if
        /// ShowBrowser fails before subscribing, so HostClosed then skips the unsubscribe.
        /// </summary>
        private SubscriptionToken m_CloseTariffEventSubscriptionToken;

        public IUnityContainer UnityContainer { get; set; }

        public ICustomsTariffBrowserHostView HostView { get; set; }

        public Control CustomsTariffView
        {
            // Returns null instead of throwing when the resolved host view is not a WinForms
            // Control.
            get { return HostView is Control ? (Control)HostView : null; }
        }
 
        public ICommand RetryCommand { get; private set; }

        public CustomsTariffBrowserHostPresenter(IUnityContainer unityContainer, IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
            UnityContainer = unityContainer;
            // Commands are built here so RetryCommand exists before any view binds to it. This
            // needs the container to resolve IDelegateCommandFactory.
            CreateCommands();
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        public void ShowBrowser()
        {
            try
            {
                HostView = UnityContainer.Resolve<ICustomsTariffBrowserHostView>();
                HostView.SetPresenter(this);
                HostView.Presenter = this;
                // Busy stays on while the inner presenter is resolved, set up and hosted. If any
                // of those steps throws, the catch rethrows without clearing it.
                HostView.IsBusy = true;

                m_InnerPresenter = UnityContainer.Resolve<ITariffBrowserPresenter>();
                m_InnerPresenter.TariffBrowserErrorEvent += OnTariffBrowserError;
                m_InnerPresenter.SetupPresenter(TariffOnlineMode.Auto);

                HostView.HostControl(m_InnerPresenter.View);
                // The subscription is made only after hosting, so a close request has no effect
                // until the browser is in place.
                m_CloseTariffEventSubscriptionToken = m_EventAggregator.GetEvent<CloseNonModalTariffViewEvent>().Subscribe(OnCloseTariffViewEventPublished);
                HostView.IsBusy = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when loading the tariff browser").Exception(ex));
                // The exception is rethrown after logging, so the caller still sees the failure.
                throw;
            }
        }

        private void OnCloseTariffViewEventPublished(object obj)
        {
            // The event payload is ignored; it is the host view itself that gets published for
            // closing.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(HostView);
        }

        private void OnTariffBrowserError(object sender, TariffErrorEventArgs e)
        {
            ShowErrorView(e.Exception);
        }

        private void ShowErrorView(Exception ex)
        {
            HostView.ShowError("04897",
                Resources.TariffBrowserErrorViewActivityName, ex.Message,
                               "Retry");
        }

        private void RetryCommandHandler(object obj)
        {
            if (m_InnerPresenter != null)
            {
                // Detaching from the old presenter stops its errors from reaching this host after
                // it has been replaced.
                m_InnerPresenter.TariffBrowserErrorEvent -= OnTariffBrowserError;
            }

            HostView.IsBusy = true;
            m_InnerPresenter = UnityContainer.Resolve<ITariffBrowserPresenter>();
            m_InnerPresenter.TariffBrowserErrorEvent += OnTariffBrowserError;
            m_InnerPresenter.SetupPresenter(TariffOnlineMode.Auto);

            HostView.HostControl(m_InnerPresenter.View);
            HostView.IsBusy = false;
        }

        public void HostClosed()
        {
            if (m_InnerPresenter != null)
            {
                // The error handler is removed before the reference is dropped, so the inner
                // presenter no longer calls back into this host.
                m_InnerPresenter.TariffBrowserErrorEvent -= OnTariffBrowserError;
                m_InnerPresenter = null;
            }
            if (m_CloseTariffEventSubscriptionToken != null)
                m_EventAggregator.GetEvent<CloseNonModalTariffViewEvent>().
                                 Unsubscribe(m_CloseTariffEventSubscriptionToken);
        }
    }
}
