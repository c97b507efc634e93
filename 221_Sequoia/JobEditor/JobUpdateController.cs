/*
 * Relays server messages about job, shipment and dep header changes to the open job editor
 * presenters that they concern, so those presenters reload their data. The constructor creates one
 * subscription token per message name, and the base class's SubscribeToEvents and
 * UnsubscribeFromEvents overrides bind and release those same tokens. Each callback turns the
 * message content, as a byte array, into an identifier or summary. It then walks
 * GetSubscribedPresenters, matches each presenter by job, shipment or dep header id, and queues
 * RefetchAndRefresh through the presenter view's SafeInvokeAsync.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Job;
using CYRETIX.Sequoia.Common.Domain.Entities;
using Constants = CYRETIX.Sequoia.Client.Job.Constants;
using UT = CYRETIX.Common.Utilities;
using PublicationService = CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    public class JobUpdateController : EditorUpdateControllerBase<IJobEditorHostPresenter>
    {
        /// <summary>
        /// The logger is named after the declaring type, which is found by reflection on the field
        /// initializer's method.
        /// </summary>
        private readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Gets the DomainEntitiesProvider instance.
        /// </summary>
        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }
        #region fields
        /// <summary>
        /// Each token is readonly and built once in the constructor, so Subscribe and Unsubscribe
        /// always receive the same instance for a given message name.
        /// </summary>
        private readonly SubscriptionServiceToken m_JobLinksUpdatedEventToken;
        private readonly SubscriptionServiceToken m_ShipmentModifiedEventToken;
        private readonly SubscriptionServiceToken m_JobUpdatedEventToken;
        private readonly SubscriptionServiceToken m_DepHeaderUpdatedEventToken;
        private readonly SubscriptionServiceToken m_ShipmentStatusUpdatedEventToken;
        private readonly SubscriptionServiceToken m_FwbStatusUpdatedEventToken;
        private readonly SubscriptionServiceToken m_ShipmentLinksUpdatedEventToken;
        private readonly SubscriptionServiceToken m_ShipmentFinalisationStateUpdatedToken;
        #endregion fields
        /// <summary>
        /// Initializes a new instance of the <see cref="JobUpdateController"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">Domain Entities Provider</param>
        /// <param name="subscriptionService">The subscription service.</param>
        public JobUpdateController(IDomainEntitiesProvider domainEntitiesProvider, ISubscriptionService subscriptionService)
            : base(subscriptionService)
        {
            DomainEntitiesProvider = domainEntitiesProvider;
            m_JobLinksUpdatedEventToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.JobLinksMessageName);
            m_FwbStatusUpdatedEventToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.FwbStatusUpdatedMessageName);
            m_ShipmentModifiedEventToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.ShipmentModifiedMessageName);
            m_JobUpdatedEventToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.JobUpdatedMessageName);
            m_DepHeaderUpdatedEventToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.DepHeaderUpdatedMessageName);
            m_ShipmentStatusUpdatedEventToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.ShipmentStatusUpdatedMessageName);
            m_ShipmentLinksUpdatedEventToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.ShipmentLinksModifiedMessageName);
            m_ShipmentFinalisationStateUpdatedToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.ShipmentFinalisationStateUpdated);
        }

        /// <summary>
        /// Subscribe to the events
        /// </summary>
        protected override void SubscribeToEvents()
        {
            // Job links messages share JobUpdatedCallback, so their content must deserialize to an
            // IEntityIdentifier of a job header, the same as job updated messages.
            SubscriptionService.Subscribe(m_JobLinksUpdatedEventToken, JobUpdatedCallback);
            SubscriptionService.Subscribe(m_FwbStatusUpdatedEventToken, FwbStatusUpdatedCallback);
            // Three message names share ShipmentUpdatedCallback: shipment modified, shipment
            // status and shipment links. Their content is read as a BusinessObjectSummary.
            SubscriptionService.Subscribe(m_ShipmentModifiedEventToken, ShipmentUpdatedCallback);
            SubscriptionService.Subscribe(m_JobUpdatedEventToken, JobUpdatedCallback);
            SubscriptionService.Subscribe(m_DepHeaderUpdatedEventToken, DepHeaderUpdatedCallback);
            SubscriptionService.Subscribe(m_ShipmentStatusUpdatedEventToken, ShipmentUpdatedCallback);
            SubscriptionService.Subscribe(m_ShipmentLinksUpdatedEventToken, ShipmentUpdatedCallback);
            SubscriptionService.Subscribe(m_ShipmentFinalisationStateUpdatedToken, ShipmentFinalisationStateUpdatedCallback);
        }

        /// <summary>
        /// Unsubscribe from the events
        /// </summary>
        protected override void UnsubscribeFromEvents()
        {
            // Each token subscribed above is released here. A new message needs a field, a token
            // in the constructor, a Subscribe call and an Unsubscribe call, or its callback stays
            // registered.
            SubscriptionService.Unsubscribe(m_JobLinksUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_FwbStatusUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_ShipmentModifiedEventToken);
            SubscriptionService.Unsubscribe(m_JobUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_DepHeaderUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_ShipmentStatusUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_ShipmentLinksUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_ShipmentFinalisationStateUpdatedToken);
        }

        private void FwbStatusUpdatedCallback(object sender, PublicationService.MessageReceivedEventArgs e)
        {
            m_Logger.Trace(x => x.Message("Received a message for event: [{0}]", e.EventOperation));

            // The identifier is matched against each presenter's shipment links, not against its
            // job id, so one message can refresh several job editors.
            IEntityIdentifier identifer = UT.BinaryDeserializeObject<IEntityIdentifier>(e.Content as byte[]);
            foreach (var presenter in GetSubscribedPresenters())
            {
                if (presenter.IsLinkedToShipment(identifer.Id))
                {
                    m_Logger.Trace("Calling RefetchandRefresh on presenter");
                    // The lambda captures the loop variable. Since C# 5 each foreach iteration has
                    // its own variable, so each queued call refreshes the presenter it was made
                    // for.
                    presenter.View.SafeInvokeAsync(x => presenter.RefetchAndRefresh());
                }
            }
        }

        /// <summary>
        /// Called from the server when an Job is updated, this can be from itriggering via the save or modifed from another client.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">key value event args</param>
        private void JobUpdatedCallback(object sender, PublicationService.MessageReceivedEventArgs e)
        {
            var contentAsByteArray = e.Content as byte[];
            Guid? guid = null;

            // Only this callback guards deserialization. If deserializing or loading fails, the
            // error is logged and guid stays null, so the return below skips every presenter
            // rather than throwing out of the callback.
            try
            {
                var entityId = UT.BinaryDeserializeObject<IEntityIdentifier>(contentAsByteArray);
                // The header is loaded through DomainEntitiesProvider from the identifier, and its
                // Id, not the raw identifier, is what gets compared to each presenter.
                IJobHeader jobHeader = DomainEntitiesProvider.DeserializeSequoiaEntity<IJobHeader>(entityId);
                guid = (jobHeader).Id;

            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred deserializing IJobHeader record").Exception(ex));
            }

            if (!guid.HasValue)
                return;

            foreach (var presenter in GetSubscribedPresenters())
            {
                // The match is exact Guid equality with JobHeaderId, so only editors open on that
                // job refresh. For example, two editors on the same job both refresh, and an
                // editor on another job does not.
                if (presenter.JobHeaderId == guid.Value)
                    presenter.View.SafeInvokeAsync(x => presenter.RefetchAndRefresh());
            }
        }

        private void ShipmentUpdatedCallback(object sender, PublicationService.MessageReceivedEventArgs e)
        {
            m_Logger.Trace(x => x.Message("Received a message for event: [{0}]", e.EventOperation));

            // The summary's Id is compared with shipment links, so the variable holds a shipment
            // summary despite being named job.
            BusinessObjectSummary job = UT.BinaryDeserializeObject<BusinessObjectSummary>(e.Content as byte[]);
            foreach (var presenter in GetSubscribedPresenters())
            {
                if (presenter.IsLinkedToShipment(job.Id))
                {
                    m_Logger.Trace("Calling RefetchandRefresh on presenter");
                    presenter.View.SafeInvokeAsync(x => presenter.RefetchAndRefresh());
                }
            }
        }

        private void DepHeaderUpdatedCallback(object sender, PublicationService.MessageReceivedEventArgs e)
        {
            var deAttribute = UT.BinaryDeserializeObject<BusinessObjectSummary>(e.Content as byte[]);
            foreach (var presenter in GetSubscribedPresenters())
            {
                // Dep header messages are matched only through IsLinkedToDepHeader, which leaves
                // it to each presenter to decide whether it holds that dep header.
                if (presenter.IsLinkedToDepHeader(deAttribute.Id))
                {
                    presenter.View.SafeInvokeAsync(x => presenter.RefetchAndRefresh());
                }
            }
        }


        private void ShipmentFinalisationStateUpdatedCallback(object sender, PublicationService.MessageReceivedEventArgs e)
        {
            foreach (var presenter in GetSubscribedPresenters())
            {
                // Deserialization sits inside the loop, so it runs once per subscribed presenter
                // and not at all when none are subscribed. With three presenters the content is
                // deserialized three times.
                IEntityIdentifier identifer = UT.BinaryDeserializeObject<IEntityIdentifier>(e.Content as byte[]);
                if (presenter.IsLinkedToShipment(identifer.Id))
                {
                    m_Logger.Trace("Calling RefetchandRefresh on presenter");
                    presenter.View.SafeInvokeAsync(x => presenter.RefetchAndRefresh());
                }
            }
        }
    }
}
