/*
 * Listens for subscription service messages about consolidations and shipments, and tells each
 * subscribed consolidation editor presenter concerned to reload or to react to a save. The
 * constructor creates one token per message name, SubscribeToEvents registers a callback for each
 * token, and UnsubscribeFromEvents releases the same six tokens. Each callback deserializes the
 * message content into an object carrying an Id, picks the matching presenters and queues the
 * presenter method through SynchronizationObject instead of calling it directly.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public class ConsolidationUpdateController : EditorUpdateControllerBase<IConsolidationEditorHostPresenter>
    {
        /// <summary>
        /// The tokens are created once and reused, so subscribing and unsubscribing refer to the
        /// same six instances.
        /// </summary>
        private readonly SubscriptionServiceToken m_ConsolidationUpdatedEventToken;      
        private readonly SubscriptionServiceToken m_ShipmentModifiedEventToken;
        private readonly SubscriptionServiceToken m_ConsolidationLinksModifiedEventToken;
        private readonly SubscriptionServiceToken m_ConsolidationModifiedEventToken;
        private readonly SubscriptionServiceToken m_ConsolidationSavedEventToken;
        private readonly SubscriptionServiceToken m_ConsolidationFinalisationStateUpdatedToken;

        /// <summary>
        /// Presenter methods are passed to this object's BeginInvoke, which queues them for the
        /// thread the object represents and returns without waiting.
        /// </summary>
        protected ISynchronizeInvoke SynchronizationObject { get; private set; }

        public ConsolidationUpdateController(ISubscriptionService subscriptionService, ISynchronizeInvoke synchronizationObject)
            : base(subscriptionService)
        {
            SynchronizationObject = synchronizationObject;
            m_ConsolidationUpdatedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.ConsolidationUpdatedMessageName);
            m_ShipmentModifiedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.ShipmentModifiedMessageName);
            m_ConsolidationLinksModifiedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.ConsolidationLinksModifiedMessageName);
            m_ConsolidationModifiedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.ConsolidationModifiedMessageName);
            m_ConsolidationSavedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.ConsolidationSavedMessageName);
            m_ConsolidationFinalisationStateUpdatedToken = new SubscriptionServiceToken(SubscriptionMessageNames.ConsolidationFinalisationStateUpdatedNamen);
        }

        protected override void SubscribeToEvents()
        {
            // Three message names share ConsolidationUpdateCallback, because updated,
            // links-modified and modified consolidations all get the same reload. The saved,
            // shipment-modified and finalisation messages each have their own handler.
            SubscriptionService.Subscribe(m_ConsolidationUpdatedEventToken, ConsolidationUpdateCallback);
            SubscriptionService.Subscribe(m_ShipmentModifiedEventToken, ShipmentModifiedCallback);
            SubscriptionService.Subscribe(m_ConsolidationLinksModifiedEventToken, ConsolidationUpdateCallback);
            SubscriptionService.Subscribe(m_ConsolidationModifiedEventToken, ConsolidationUpdateCallback);
            SubscriptionService.Subscribe(m_ConsolidationSavedEventToken, ConsolidationSavedCallback);
            SubscriptionService.Subscribe(m_ConsolidationFinalisationStateUpdatedToken,ConsolidationFinalisationStateUpdatedCallback);
        }

        private void ConsolidationSavedCallback(object sender, MessageReceivedEventArgs e)
        {
            // A save does not reload the matching editor; it only notifies it through
            // OnConsolidationSaved.
            var updatedBusinessObject = Utilities.BinaryDeserializeObject<BusinessObjectModel.BusinessObjectSummary>(e.Content as Byte[]);
            var presenters = GetSubscribedPresenters();
            foreach (var presenter in presenters)
            {
                if (presenter.ConsolidationId == updatedBusinessObject.Id)
                {
                    SynchronizationObject.BeginInvoke(new Action(presenter.OnConsolidationSaved), null);
                }
            }
        }

        /// <summary>
        /// Every token registered in SubscribeToEvents must be released here; a token added there
        /// but not here would keep its callback registered.
        /// </summary>
        protected override void UnsubscribeFromEvents()
        {
            SubscriptionService.Unsubscribe(m_ConsolidationUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_ShipmentModifiedEventToken);
            SubscriptionService.Unsubscribe(m_ConsolidationLinksModifiedEventToken);
            SubscriptionService.Unsubscribe(m_ConsolidationModifiedEventToken);
            SubscriptionService.Unsubscribe(m_ConsolidationSavedEventToken);
            SubscriptionService.Unsubscribe(m_ConsolidationFinalisationStateUpdatedToken);
        }

        private void ConsolidationUpdateCallback(object sender, MessageReceivedEventArgs e)
        {
            // The content is read as a byte array holding a serialized BusinessObjectSummary. Its
            // Id is matched against each presenter's ConsolidationId, and each match reloads
            // through RefetchAndRefresh.
            var updatedBusinessObject = Utilities.BinaryDeserializeObject<BusinessObjectModel.BusinessObjectSummary>(e.Content as Byte[]);
            var presenters = GetSubscribedPresenters();
            foreach (var presenter in presenters)
            {
                if (presenter.ConsolidationId == updatedBusinessObject.Id)
                {
                    SynchronizationObject.BeginInvoke(new Action(presenter.RefetchAndRefresh), null);
                }
            }
        }

        private void ShipmentModifiedCallback(object sender, MessageReceivedEventArgs e)
        {
            // Here the Id belongs to a shipment, so matching goes through IsLinkedToShipment, and
            // every presenter linked to that shipment reloads.
            var updatedBusinessObject = Utilities.BinaryDeserializeObject<BusinessObjectModel.BusinessObjectSummary>(e.Content as Byte[]);
            var presenters = GetSubscribedPresenters();
            foreach (var presenter in presenters)
            {
                if (presenter.IsLinkedToShipment(updatedBusinessObject.Id))
                {
                    SynchronizationObject.BeginInvoke(new Action(presenter.RefetchAndRefresh), null);
                }
            }
        }

        private void ConsolidationFinalisationStateUpdatedCallback(object sender, MessageReceivedEventArgs e)
        {
            // This message carries an IEntityIdentifier rather than a BusinessObjectSummary. Only
            // its Id is used, compared with ConsolidationId as in the other consolidation
            // callbacks.
            var updatedBusinessObject = Utilities.BinaryDeserializeObject<Common.Domain.Events.IEntityIdentifier>(e.Content as Byte[]);
            var presenters = GetSubscribedPresenters();
            foreach (var presenter in presenters)
            {
                if (presenter.ConsolidationId == updatedBusinessObject.Id)
                {
                    SynchronizationObject.BeginInvoke(new Action(presenter.RefetchAndRefresh), null);
                }
            }
        }
    }
}
