/*
 * Keeps the current user's list of toast notifications in step with the server and with the panel
 * that shows them. On construction it places the rack and panel views in their regions, starts a
 * background fetch of the user's notifications, and subscribes to local dismiss and click events
 * and to server expiry and update messages. Each change to m_ActiveToastNotifications, whether
 * from a fetch, dismissal, expiry or update, is mirrored into the panel presenter and followed by
 * a republished count event. List and panel changes caused by server messages are posted through
 * the shell view's ISynchronizeInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Factory;
using CYRETIX.Sequoia.Client.ToastNotifications.Events;
using CYRETIX.Sequoia.Client.ToastNotifications.Mappers;
using CYRETIX.Sequoia.Client.ToastNotifications.Properties;
using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification;
using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.ToastNotifications
{
    public class ToastNotificationsController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IToastNotificationsPresenter m_ToastNotificationsPresenter;
        private readonly IToastNotificationsPanelPresenter m_ToastNotificationsPanelPresenter;
        private readonly IUnityContainer m_Container;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IUserServiceClient m_UserServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEntityIdentifier m_UserIdentifier;
        private readonly ISubscriptionService m_SubscriptionService;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IToastNotificationService m_ToastNotificationService;
        private readonly IToastNotificationClickHandlerFactory m_ClickHandlerFactory;

        /// <summary>
        /// Local copy of the notifications shown in the panel; a successful fetch replaces it
        /// wholesale, and the dismiss, expiry and update handlers edit it in place, matching server
        /// messages by ConversationId.
        /// </summary>
        private IList<IToastNotification> m_ActiveToastNotifications = new List<IToastNotification>();

        /// <summary>
        /// These tokens name the two server subscriptions by message name; BindEvents creates them
        /// and the fields keep them.
        /// </summary>
        private SubscriptionServiceToken m_ToastNotificationExpiredEventSubscriptionServiceToken;
        private SubscriptionServiceToken m_ToastNotificationUpdateEventSubscriptionServiceToken;

        public ToastNotificationsController(IUnityContainer container, 
                                            IToastNotificationsPresenter toastNotificationsPresenter, 
                                            IToastNotificationsPanelPresenter toastNotificationsPanelPresenter, 
                                            IRegionManager regionManager,
                                            IEventAggregator eventAggregator,
                                            IServiceClientFactory serviceClientFactory,
                                            IDomainEntitiesProvider domainEntitiesProvider,
                                            IUserInfoService userInfoService,
                                            ISubscriptionService subscriptionService,
                                            IXmlSerialization xmlSerialization,
                                            IToastNotificationService toastNotificationService,
                                            IToastNotificationClickHandlerFactory clickHandlerFactory)
        {
            m_Container = container;
            m_ToastNotificationsPresenter = toastNotificationsPresenter;
            m_ToastNotificationsPanelPresenter = toastNotificationsPanelPresenter;
            m_EventAggregator = eventAggregator;
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Identifier for the signed-in user, built once from userInfoService.UserId; it is the
            // user passed to the fetch and dismiss calls, and its Id is checked against update
            // recipients.
            m_UserIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(userInfoService.UserId);
            m_SubscriptionService = subscriptionService;
            m_XmlSerialization = xmlSerialization;
            m_ToastNotificationService = toastNotificationService;
            m_ClickHandlerFactory = clickHandlerFactory;

            // The rack view goes into the main region, and the panel view goes into the region the
            // rack presenter attached to its own view, so the panel appears inside the rack.
            regionManager.Regions["region://toastNotificationsMain"].Add(m_ToastNotificationsPresenter.View);
            regionManager.Regions["region://toastNotifications"].Add(toastNotificationsPanelPresenter.View);

            // The panel presenter receives the fetch method so it can start another load itself;
            // the first load starts right after.
            m_ToastNotificationsPanelPresenter.SetUpPresenter(GetToastNotificationsAsync);
            GetToastNotificationsAsync();

            BindEvents();
        }

        private void GetToastNotificationsAsync()
        {
            // The work delegate runs GetNotifications off the calling thread; the completion
            // delegate handles either the result or the error.
            IBackgroundWorker backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker
                (
                    (sender, args) =>
                    {
                        args.Result = m_UserServiceClient.GetNotifications(m_UserIdentifier);
                    },
                    (sender, args) =>
                    {
                        // On failure the old list stays in place, the count event is republished
                        // from it, and the panel shows an error with a Retry label.
                        if (args.Error != null)
                        {
                            Logger.Error(x => x.Message("An unexpected error occurred trying to get user notifications").Exception(args.Error));
                            AdjustToastNotificationCounter();
                            m_ToastNotificationsPanelPresenter.View.ShowError("91000", Resources.ToastNotificationsControllerGetToastNotificationsFailedActivityName, Resources.ToastNotificationsControllerGetToastNotificationsFailedErrorMessage, "Retry");
                            return;
                        }

                        // A successful result replaces the whole list rather than merging into it.
                        m_ActiveToastNotifications = (IList<IToastNotification>)args.Result;

                        // The rack is expanded and the startup event published only when at least
                        // one notification came back; an empty result leaves the rack as it is.
                        if (m_ActiveToastNotifications.Any())
                        {
                            m_ToastNotificationsPresenter.Expand();
                            m_EventAggregator.GetEvent<ExpandToastNotificationsRackOnStartupEvent>().Publish(null);
                        }

                        foreach (var m_ActiveToastNotification in m_ActiveToastNotifications)
                        {
                            m_ToastNotificationsPanelPresenter.AddToastNotification(m_ActiveToastNotification);
                        }

                        AdjustToastNotificationCounter();
                        m_ToastNotificationsPanelPresenter.View.IsBusy = false;
                    });

            // Busy is set before the worker starts and is cleared at the end of the success path.
            m_ToastNotificationsPanelPresenter.View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Publishes AdjustToastNotificationCountEvent with the size of the current list and
        /// whether any entry is HighImportance.
        /// </summary>
        private void AdjustToastNotificationCounter()
        {
            AdjustToastNotificationCountEvent evt = m_EventAggregator.GetEvent<AdjustToastNotificationCountEvent>();
            // With three notifications, one of them HighImportance, the payload is RemainingToasts
            // 3 and ContainsHighImportanceNotifications true; with a null list it is 0 and false.
            var payload = new AdjustToastNotificationCountEventPayload { RemainingToasts = m_ActiveToastNotifications != null ? m_ActiveToastNotifications.Count : 0, ContainsHighImportanceNotifications = m_ActiveToastNotifications?.Any(x => x.HighImportance) == true };
            evt.Publish(payload);
        }

        private void BindEvents()
        {
            // Dismiss and click arrive through the local event aggregator, while expiry and update
            // arrive from the server subscription service as XML message content.
            m_EventAggregator.GetEvent<ToastNotificationDismissedEvent>().Subscribe(ToastNotificationDismissedEventHandler);
            m_EventAggregator.GetEvent<ToastNotificationClickEvent>().Subscribe(ToastNotificationClickEventHandler);

            m_ToastNotificationExpiredEventSubscriptionServiceToken = new SubscriptionServiceToken("ToastNotificationExpiredEvent");
            m_SubscriptionService.Subscribe(m_ToastNotificationExpiredEventSubscriptionServiceToken, ToastNotificationExpiredEventHandler);

            m_ToastNotificationUpdateEventSubscriptionServiceToken = new SubscriptionServiceToken("ToastNotificationUpdateEvent");
            m_SubscriptionService.Subscribe(m_ToastNotificationUpdateEventSubscriptionServiceToken, ToastNotificationUpdateEventHandler);
        }

        /// <summary>
        /// Picks a handler by the notification's ProcessUri; when the factory returns null, the
        /// click does nothing.
        /// </summary>
        private void ToastNotificationClickEventHandler(ToastNotificationClickEventPayload payload)
        {
            m_ClickHandlerFactory.GetHandler(payload.ProcessUri)?.HandleClick();
        }

        /// <summary>
        /// Tells the server the user dismissed the conversation, then drops the notification from
        /// the list and the panel and republishes the count.
        /// </summary>
        private void ToastNotificationDismissedEventHandler(IToastNotification toastNotification)
        {
            m_UserServiceClient.DismissNotification(new List<IEntityIdentifier> {m_UserIdentifier}, toastNotification.ConversationId);
            m_ActiveToastNotifications.Remove(toastNotification);
            m_ToastNotificationsPanelPresenter.RemoveToastNotification(toastNotification);

            AdjustToastNotificationCounter();
        }

        /// <summary>
        /// Removes a notification that the server reports as expired, matched by ConversationId.
        /// </summary>
        private void ToastNotificationExpiredEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var message = m_XmlSerialization.DeserializeFromXml<ToastNotificationExpiredEventPayload>(e.Content.ToString());

            // Unreadable payloads and conversations that are not in the current list are ignored.
            if (message == null)
                return;

            var toastNotification = m_ActiveToastNotifications.FirstOrDefault(x => x.ConversationId == message.ConversationId);

            if (toastNotification == null)
                return;

            (m_Container.Resolve<IShellView>() as ISynchronizeInvoke)?.SafeInvokeAsync(x =>
            {
                // Runs through the shell view's ISynchronizeInvoke, so the list and the panel
                // change on the thread that owns that view; if the resolved shell view does not
                // implement it, the removal is skipped.
                RemoveFromToastRack(toastNotification);
            });
        }

        /// <summary>
        /// Adds or replaces a notification from a server update, but only for messages whose
        /// UsersToNotify includes this user's Id.
        /// </summary>
        private void ToastNotificationUpdateEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var message = m_XmlSerialization.DeserializeFromXml<ToastNotificationUpdateEventPayload>(e.Content.ToString());

            // A null message or one with no recipient list is dropped, as is a message addressed
            // only to other users.
            if (message?.UsersToNotify == null)
                return;

            if (!message.UsersToNotify.Contains(m_UserIdentifier.Id))
                return;

            // The entity is filled field by field from the payload; IconType arrives as a number
            // and is cast straight to ToastIconType.
            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            toastNotification.ConversationId = message.ConversationId;
            toastNotification.Title = message.Title;
            toastNotification.Message = message.Message;
            toastNotification.ProcessUri = message.ProcessUri;
            toastNotification.IconType = (ToastIconType) message.IconType;
            toastNotification.NotDismissable = message.NotDismissable;
            toastNotification.ShouldPopup = message.ShouldPopup;
            toastNotification.HighImportance = message.HighImportance;
            toastNotification.ShouldExpandToastRack = message.ShouldExpandToastRack;

            (m_Container.Resolve<IShellView>() as ISynchronizeInvoke)?.SafeInvokeAsync(x =>
            {
                // When ShouldPopup is set, the popup is shown before the rack is updated, and both
                // steps run on the shell view's thread.
                if(toastNotification.ShouldPopup)
                    ShowPopupToastMessage(toastNotification);
                UpdateToastRack(toastNotification);
            });
        }

        private void ShowPopupToastMessage(IToastNotification notification)
        {
            var eventPayload = new ToastNotificationClickEventPayload
            {
                ProcessUri = notification.ProcessUri
            };

            m_ToastNotificationService.PopupToast(notification.Title, notification.Message, IconMapper.ToImage(notification.IconType), null, "event://toast/click", eventPayload);
        }

        /// <summary>
        /// Follows the same list, panel and count steps as a dismissal, but without telling the
        /// server.
        /// </summary>
        private void RemoveFromToastRack(IToastNotification toastNotification)
        {
            m_ActiveToastNotifications.Remove(toastNotification);
            m_ToastNotificationsPanelPresenter.RemoveToastNotification(toastNotification);

            AdjustToastNotificationCounter();
        }

        /// <summary>
        /// Keeps one entry per ConversationId: an existing entry with the same id is removed from
        /// the list and the panel before the new one is added, so an update for conversation 42
        /// replaces the old conversation 42 toast instead of adding a second one.
        /// </summary>
        private void UpdateToastRack(IToastNotification toastNotification)
        {
            try
            {
                var existBug = m_ActiveToastNotifications.FirstOrDefault(x => x.ConversationId == toastNotification.ConversationId);
                if (existBug != null)
                {
                    m_ActiveToastNotifications.Remove(existBug);
                    m_ToastNotificationsPanelPresenter.RemoveToastNotification(existBug);
                }

                m_ActiveToastNotifications.Add(toastNotification);
                m_ToastNotificationsPanelPresenter.AddToastNotification(toastNotification);

                // Forces the rack open through ForceToastNotificationExpandEvent, which the rack
                // presenter handles by expanding its view.
                if (toastNotification.ShouldExpandToastRack)
                    m_EventAggregator.GetEvent<ForceToastNotificationExpandEvent>().Publish(null);
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown; the finally block still republishes
                // the count from whatever the list holds at that point.
                Logger.Error(x => x.Message("An unexpected error occurred trying to update (remove part) toast rack").Exception(ex));
            }
            finally
            {
                AdjustToastNotificationCounter();
            }
        }
    }
}
