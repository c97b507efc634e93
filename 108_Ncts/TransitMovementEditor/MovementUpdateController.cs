/*
 * Keeps open NCTS transit editors current by listening for three server messages and asking the
 * matching host presenters to refetch and refresh. The base class keeps the list of subscribed
 * presenters and decides when SubscribeToEvents and UnsubscribeFromEvents run. Tokens are built
 * once in the constructor and the same instances are used for both subscribing and unsubscribing.
 * Each refresh is queued through BeginInvoke on the synchronization object, so it runs on that
 * object's thread and the callback does not wait for it. Status-change and movement-updated
 * messages refresh only the presenter whose MovementId matches; a guarantee-saved message
 * refreshes every presenter.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using Constants = CYRETIX.Sequoia.Client.Ncts.Constants;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor
{
    public class MovementUpdateController : EditorUpdateControllerBase<INctsTransitEditorHostPresenter>
    {
        #region Private Members
        /// <summary>
        /// One token per message name, each kept so Unsubscribe receives the exact instance that
        /// was subscribed.
        /// </summary>
        private readonly SubscriptionServiceToken m_MovementStatusChangedEventToken;
        private readonly SubscriptionServiceToken m_NctsMovementUpdatedToken;
        private readonly SubscriptionServiceToken m_MovementGuaranteeSaved;
        #endregion 

        #region Properties
        /// <summary>
        /// BeginInvoke on this object queues the refresh asynchronously instead of running it on
        /// the callback's thread.
        /// </summary>
        protected ISynchronizeInvoke SynchronizationObject { get; private set; }
        #endregion

        #region Constructor

        public MovementUpdateController(ISubscriptionService subscriptionService,
                                        ISynchronizeInvoke synchronizationObject)
            : base(subscriptionService)
        {
            SynchronizationObject = synchronizationObject;

            m_MovementStatusChangedEventToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.MovementStatusChangeMessageName);
            m_NctsMovementUpdatedToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.NctsMovementUpdatedName);
            m_MovementGuaranteeSaved = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.MovementGuaranteeSaved);
        }

        #endregion

        #region Methods

        protected override void SubscribeToEvents()
        {
            SubscriptionService.Subscribe(m_MovementStatusChangedEventToken,
                                          MovementUpdatedCallback);

            SubscriptionService.Subscribe(m_NctsMovementUpdatedToken,
                                          MovementChangedCallback);

            SubscriptionService.Subscribe(m_MovementGuaranteeSaved,
                                          MovementGuarenteeSavedCallback);
        }

        /// <summary>
        /// The message content is never read, so every subscribed presenter refetches no matter
        /// which movement's guarantee was saved.
        /// </summary>
        private void MovementGuarenteeSavedCallback(object sender, MessageReceivedEventArgs e)
        {
            foreach (INctsTransitEditorHostPresenter p in GetSubscribedPresenters())
            {
                SynchronizationObject.BeginInvoke(new Action(p.RefetchAndRefresh), null);
            }
        }

        private void MovementChangedCallback(object sender, MessageReceivedEventArgs e)
        {
            // The content is expected to be a byte array holding an EntityIdentifierDto, whose
            // EntityId selects the presenters to refresh.
            EntityIdentifierDto dto = Utilities.BinaryDeserializeObject<EntityIdentifierDto>(e.Content as byte[]);
            foreach (INctsTransitEditorHostPresenter p in GetSubscribedPresenters())
            {
                if (p.MovementId == dto.EntityId)
                {
                    SynchronizationObject.BeginInvoke(new Action(p.RefetchAndRefresh), null);
                }
            }
        }

        private void MovementUpdatedCallback(object sender, MessageReceivedEventArgs e)
        {
            // Status-change messages carry a BusinessObjectSummary instead, and its Id is compared
            // with each presenter's MovementId.
            var summary = Utilities.BinaryDeserializeObject<CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary>(e.Content as byte[]);

            foreach (INctsTransitEditorHostPresenter p in GetSubscribedPresenters())
            {
                if (p.MovementId == summary.Id)
                {
                    SynchronizationObject.BeginInvoke(new Action(p.RefetchAndRefresh), null);
                }
            }
        }

        /// <summary>
        /// Removes all three subscriptions with the same tokens, so no callback reaches presenters
        /// after this runs.
        /// </summary>
        protected override void UnsubscribeFromEvents()
        {
            SubscriptionService.Unsubscribe(m_MovementStatusChangedEventToken);
            SubscriptionService.Unsubscribe(m_NctsMovementUpdatedToken);
            SubscriptionService.Unsubscribe(m_MovementGuaranteeSaved);
        }

        #endregion
    }
}
