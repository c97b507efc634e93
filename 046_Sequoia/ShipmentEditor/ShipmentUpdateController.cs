/*
 * Listens for server messages about shipments, jobs, consolidations, FWB status and finalisation,
 * and asks each matching shipment editor presenter to refetch and refresh its data. The
 * constructor creates one subscription token per message name. SubscribeToEvents binds each token
 * to a callback, and UnsubscribeFromEvents releases the same eight tokens; the base class decides
 * when these run. Each callback turns the message body into an identifier, walks the presenters
 * from GetSubscribedPresenters, and queues RefetchAndRefresh on the synchronization object for
 * those whose shipment or job matches. Refreshes are queued with BeginInvoke rather than run
 * inside the callback.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class ShipmentUpdateController : EditorUpdateControllerBase<IShipmentEditorHostPresenter>
    {
        #region Private Fields

        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The tokens are created once and kept readonly, so UnsubscribeFromEvents passes the same
        /// instances that SubscribeToEvents registered.
        /// </summary>
        private readonly SubscriptionServiceToken m_ShipmentLinksModifiedEventToken;
        private readonly SubscriptionServiceToken m_ShipmentUpdatedEventToken;
        private readonly SubscriptionServiceToken m_JobUpdatedEventToken;
        private readonly SubscriptionServiceToken m_JobLinksUpdatedEventToken;
        private readonly SubscriptionServiceToken m_ConsolidationLinksUpdatedEventToken;
        private readonly SubscriptionServiceToken m_FwbStatusUpdatedEventToken;
        private readonly SubscriptionServiceToken m_ShipmentUpdatedToken;
        private readonly SubscriptionServiceToken m_ShipmentFinalisationStateUpdatedToken;

        #endregion

        #region Protected Properties

        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }
        /// <summary>
        /// Every presenter refresh in this class is queued through this object with BeginInvoke.
        /// </summary>
        protected ISynchronizeInvoke SynchronizationObject { get; private set; }

        #endregion

        #region Constructor

        public ShipmentUpdateController(IDomainEntitiesProvider domainEntitiesProvider, ISubscriptionService subscriptionService, ISynchronizeInvoke synchronizationObject)
            : base(subscriptionService)
        {
            DomainEntitiesProvider = domainEntitiesProvider;
            SynchronizationObject = synchronizationObject;
            m_ShipmentLinksModifiedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.ShipmentLinksModifiedMessageName);
            m_FwbStatusUpdatedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.FwbStatusUpdatedMessageName);
            m_ShipmentUpdatedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.ShipmentUpdatedMessageName);
            m_JobUpdatedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.JobUpdatedMessageName);
            m_JobLinksUpdatedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.JobLinksUpdatedMessageName);
            m_ConsolidationLinksUpdatedEventToken = new SubscriptionServiceToken(SubscriptionMessageNames.ConsolidationLinksModifiedMessageName);
            // This uses ShipmentUpdatedEventName, not the ShipmentUpdatedMessageName token above.
            // The two are handled by different callbacks because their payloads differ: an
            // EntityIdentifierDto here and a BusinessObjectSummary there.
            m_ShipmentUpdatedToken = new SubscriptionServiceToken(SubscriptionMessageNames.ShipmentUpdatedEventName);
            m_ShipmentFinalisationStateUpdatedToken = new SubscriptionServiceToken(SubscriptionMessageNames.ShipmentFinalisationStateUpdatedName);
        }

        #endregion

        protected override void SubscribeToEvents()
        {
            // Shipment-links-modified and shipment-updated messages share ShipmentUpdatedCallback,
            // so both payloads must deserialize as BusinessObjectSummary.
            SubscriptionService.Subscribe(m_ShipmentLinksModifiedEventToken, ShipmentUpdatedCallback);
            SubscriptionService.Subscribe(m_FwbStatusUpdatedEventToken, FwbStatusUpdatedCallback);
            SubscriptionService.Subscribe(m_ShipmentUpdatedEventToken, ShipmentUpdatedCallback);
            // Job-updated and job-links-updated messages share JobUpdatedCallback, which matches
            // presenters by job rather than by shipment.
            SubscriptionService.Subscribe(m_JobUpdatedEventToken, JobUpdatedCallback);
            SubscriptionService.Subscribe(m_JobLinksUpdatedEventToken, JobUpdatedCallback);
            SubscriptionService.Subscribe(m_ConsolidationLinksUpdatedEventToken, ConsolidationLinksUpdatedCallback);
            SubscriptionService.Subscribe(m_ShipmentUpdatedToken, ShipmentModifiedCallBack);
            SubscriptionService.Subscribe(m_ShipmentFinalisationStateUpdatedToken, ShipmentFinalisationUpdatedCallback);
        }

        /// <summary>
        /// This list must stay in step with SubscribeToEvents: each token subscribed there is
        /// released here.
        /// </summary>
        protected override void UnsubscribeFromEvents()
        {
            SubscriptionService.Unsubscribe(m_ShipmentLinksModifiedEventToken);
            SubscriptionService.Unsubscribe(m_FwbStatusUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_ShipmentUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_JobUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_JobLinksUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_ConsolidationLinksUpdatedEventToken);
            SubscriptionService.Unsubscribe(m_ShipmentUpdatedToken);
            SubscriptionService.Unsubscribe(m_ShipmentFinalisationStateUpdatedToken);
        }

        private void ShipmentUpdatedCallback(object sender, MessageReceivedEventArgs e)
        {
            m_Logger.Trace(x => x.Message("Received a message for event: [{0}]", e.EventOperation));

            // Only the summary's Id is used. Nothing here catches a deserialization failure,
            // unlike in JobUpdatedCallback.
            var updatedShipment = Utilities.BinaryDeserializeObject<BusinessObjectSummary>(e.Content as byte[]);
            UpdatePresenters(updatedShipment.Id);
        }

        private void ShipmentFinalisationUpdatedCallback(object sender, MessageReceivedEventArgs e)
        {
            m_Logger.Trace(x => x.Message("Received a message for event: [{0}]", e.EventOperation));

            // Finalisation messages carry an IEntityIdentifier whose Id is taken as the shipment
            // id.
            var updatedEntity = Utilities.BinaryDeserializeObject<IEntityIdentifier>(e.Content as byte[]);
            UpdatePresenters(updatedEntity.Id);
        }

        private void FwbStatusUpdatedCallback(object sender, MessageReceivedEventArgs e)
        {
            m_Logger.Trace(x => x.Message("Received a message for event: [{0}]", e.EventOperation));

            // The FWB status payload is read the same way as the finalisation payload, and its Id
            // is compared against HandledShipmentId.
            var updatedEntity = Utilities.BinaryDeserializeObject<IEntityIdentifier>(e.Content as byte[]);
            UpdatePresenters(updatedEntity.Id);
        }

        private void ShipmentModifiedCallBack(object sender, MessageReceivedEventArgs e)
        {
            m_Logger.Trace(x => x.Message("Received a message for event: [{0}]", e.EventOperation));

            // This payload arrives as a DTO and is mapped to a domain identifier through
            // DomainEntitiesProvider before its Id is read.
            var updatedEntity = EntityIdentifierDtoMapper.ToDomain(Utilities.BinaryDeserializeObject<EntityIdentifierDto>(e.Content as byte[]), DomainEntitiesProvider);
            UpdatePresenters(updatedEntity.Id);
        }

        /// <summary>
        /// Compares each presenter's HandledShipmentId with the given id. For example, if two
        /// editors are open on the same shipment, both get a refresh queued; if none match, nothing
        /// happens.
        /// </summary>
        private void UpdatePresenters(Guid shipmentId)
        {
            // Loop through the subscribed presenters and the shipment one - then call refresh
            foreach (var presenter in GetSubscribedPresenters())
            {
                if (presenter.HandledShipmentId == shipmentId)
                {
                    m_Logger.Trace("Calling RefetchandRefresh on presenter");
                    // BeginInvoke queues the refresh without waiting, so the callback returns
                    // before RefetchAndRefresh runs. The null argument array fits
                    // RefetchAndRefresh, which takes no parameters.
                    SynchronizationObject.BeginInvoke(new Action(presenter.RefetchAndRefresh), null);
                }
            }
        }

        private void JobUpdatedCallback(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as byte[];
            Guid? updatedJobId = null;
            // A failure in either deserialization step is logged and swallowed. updatedJobId then
            // stays null and the method returns at the HasValue check.
            try
            {
                var updatedEntity = Utilities.BinaryDeserializeObject<IEntityIdentifier>(content);
                // The identifier is resolved into an IJobHeader through the provider, and the job
                // header's Id is the value matched against presenters.
                var jobHeader = DomainEntitiesProvider.DeserializeSequoiaEntity<IJobHeader>(updatedEntity);
                updatedJobId = jobHeader.Id;
            }
            catch(Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred deserializing IJobHeader record").Exception(ex));
            }

            if (!updatedJobId.HasValue) return;

            // Loop through the subscribed presenters and the shipment one - then call refresh
            foreach (var presenter in GetSubscribedPresenters())
            {
                // Matches by job association instead of shipment id, so one job message can
                // refresh several shipment editors linked to that job.
                if (presenter.IsAssociatedToJobHeader(updatedJobId.Value))
                {
                    SynchronizationObject.BeginInvoke(new Action(presenter.RefetchAndRefresh), null);
                }
            }
        }

        private void ConsolidationLinksUpdatedCallback(object sender, MessageReceivedEventArgs e)
        {
            // The consolidation's Id is compared against HandledShipmentId, so only a presenter
            // whose handled id equals it gets refreshed. This callback neither logs nor catches
            // errors.
            var updatedConsolidation = Utilities.BinaryDeserializeObject<BusinessObjectSummary>(e.Content as byte[]);
            // Loop through the subscribed presenters and the shipment one - then call refresh
            foreach (var presenter in GetSubscribedPresenters())
            {
                if (presenter.HandledShipmentId == updatedConsolidation.Id)
                {
                    SynchronizationObject.BeginInvoke(new Action(presenter.RefetchAndRefresh), null);
                }
            }
        }
    }
}
