/*
 * Handles a notification that an association or disassociation of a UCR with a MUCR succeeded. A
 * disassociation is logged, published as an event and stored in the message log with no entity. An
 * association first looks in the cache, keyed by the MUCR, for closure details. With no details it
 * stores the message log with no entity. Otherwise it stores the log against the cached
 * consolidation or shipment and then asks the matching service to close that MUCR, before the
 * association event is published. Service clients come from the injected factory on each call,
 * while the publisher client is held for the instance's lifetime.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor
{
    /// <summary>
    /// Does not keep any per-notification state, so one instance can process successive
    /// notifications; its only instance state is the injected factory, the entity provider and the
    /// publisher client.
    /// </summary>
    public class AssociationSucceededProcessor : IExportMessageNotificationProcessor
    {
        #region Private Variables

        /// <summary>
        /// Runs once per type, and the declaring type of the static initializer resolves to this
        /// class, so log entries are tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Created directly rather than through m_ServiceClientFactory, so publishing does not go
        /// through the injected factory.
        /// </summary>
        private IPublisherServiceClient m_PublisherServiceClient = new PublisherServiceClient();

        #endregion

        #region Constructor

        public AssociationSucceededProcessor(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        #region IExportMessagenotificationProcessor Implementation

        public void ProcessExportNotification(ExportNotificationMessage notificationMessage, string serialisedNotificationMessage)
        {
            Logger.Debug(x => x.Message("Processing association success notification for UCR: [{0}]", notificationMessage.Ucr));
            // A missing Ack makes the left side null, which never equals "Disassociation", so such
            // a notification takes the association path, as does any other operation type.
            if ("Disassociation".Equals(notificationMessage.Ack?.OperationType, StringComparison.InvariantCultureIgnoreCase))
            {
                ProcessDisassociationSuccessful(notificationMessage);
                PublishAssociationMessage(notificationMessage, "Disassociation");
                // Stores the log only after publishing, so a publish failure that is rethrown
                // leaves no message log for a disassociation.
                CreateMessageLog(notificationMessage, serialisedNotificationMessage, null);
                return;
            }
            // Stores the message log itself on every branch, which is why no separate log call
            // follows here.
            ProcessAssociationSuccessful(notificationMessage, serialisedNotificationMessage);
            // Runs only after any MUCR close request has returned, so a failing close call stops
            // the event from being published.
            PublishAssociationMessage(notificationMessage, "Association");
            Logger.Debug(x => x.Message("The entire response message is as follows:{0}{1}", Environment.NewLine, serialisedNotificationMessage));
        }

        private void PublishAssociationMessage(ExportNotificationMessage message, string associationOrDisassociation)
        {
            Logger.Debug(x => x.Message("Publish Association message for MUCR: [{0}]", message.Mucr));

            // Any value other than "association", compared case-insensitively, becomes
            // "Disassociation"; both callers pass one of the two literal values.
            var associationEvent = new AssociationNotificationEvent
            {
                AssociationType = (associationOrDisassociation.ToLower() == "association") ? "Association" : "Disassociation",
                Ducr = message.Ucr,
                DucrPart = message.UcrPart,
                Mucr = message.Mucr
            };
            // The event goes out as XML in Content, while the cache value read elsewhere is JSON.
            var content = new XmlSerialization().SerializeObjectToXml(associationEvent);

            var message2 = new PublicationMessage
            {
                Sender = "MpeService",
                EventOperation = "associationResponse",
                Recepient = "multicast",
                Content = content
            };

            try
            {
                // The returned task is not awaited, so this catch only sees exceptions thrown
                // while the call is being started.
                m_PublisherServiceClient.PublishMessageAsync(message2);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Publish Association failure message for MUCR: [{0}].", message.Mucr).Exception(e));
                // Rethrows after logging so the caller's processing of the notification stops at
                // this point.
                throw;
            }
        }
        
        #endregion

        #region Private Methods

        /// <summary>
        /// Processes the disassociation successful message. 
        /// </summary>
        /// <param name="notificationMessage">The notification message</param>
        private static void ProcessDisassociationSuccessful(ExportNotificationMessage notificationMessage)
        {
            // The part is appended only when UcrPart has text; UcrPart "2" adds " and Part [2]",
            // while null or empty adds nothing.
            Logger.Info(x => x.Message("The disassociation request for UCR: [{0}]{1} was successful", notificationMessage.Ucr, (!string.IsNullOrEmpty(notificationMessage.UcrPart)) ? string.Format(" and Part [{0}]", notificationMessage.UcrPart) : string.Empty));
            Logger.Debug(x=>x.Message("Nothing more to do"));
        }
        
        /// <summary>
        /// Processes the association successful message
        /// </summary>
        /// <param name="notificationMessage">The notification message</param>
        /// <param name="serialisedNotificationMessage">The notification message as a (serialised) string</param>
        private void ProcessAssociationSuccessful(ExportNotificationMessage notificationMessage, string serialisedNotificationMessage)
        {
            //retrieve closure detail from the cache to see if the MUCR is to be closed following a successful Association
            var cacheValue = CheckCacheForMucrCloseDetails(notificationMessage);
            // A null value means no closure is pending for this MUCR, so only the log is stored
            // and nothing is closed.
            if (cacheValue == null)
            {
                CreateMessageLog(notificationMessage, serialisedNotificationMessage, null);
                return;
            }
            // The comparison is ordinal and case-sensitive, so any other EntityType, including
            // null, is treated as a shipment.
            if ("IConsolidation".Equals(cacheValue.EntityType))
            {
                InitiateCloseMucrForConsolidation(notificationMessage, cacheValue, serialisedNotificationMessage);
                return;
            }
            InitiateCloseMucrForShipment(notificationMessage, cacheValue, serialisedNotificationMessage);
        }
        
        /// <summary>
        /// Checks cache for a value of the MUCR to close on successful association
        /// </summary>
        /// <param name="notificationMessage">The successful associate notification message</param>
        /// <returns>A MucrClosureCacheValue if there is an entry in the cache matching the notification message's MUCR</returns>
        private MucrClosureCacheValue CheckCacheForMucrCloseDetails(ExportNotificationMessage notificationMessage)
        {
            var cacheClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();
            // The key is the MUCR behind a fixed prefix; a MUCR of "ABC" gives "MucrClosure_ABC",
            // and a null MUCR gives just "MucrClosure_".
            string mucrClosureDetailCacheKey = $"MucrClosure_{notificationMessage.Mucr}";

            Logger.Debug(x => x.Message("Invoking cache service to get value for key: [{0}]", mucrClosureDetailCacheKey));
            string mucrClosureDetailsJson = cacheClient.Get(mucrClosureDetailCacheKey);
            // Both a missing entry and an empty string count as having no closure details.
            if (string.IsNullOrEmpty(mucrClosureDetailsJson))
            {
                Logger.Debug(x => x.Message("No cache value exists for cache key {0}. Nothing more to do", mucrClosureDetailCacheKey));
                return null;
            }

            Logger.Debug(x => x.Message("Deserialising cache value for key: [{0}]", mucrClosureDetailCacheKey));
            // Newtonsoft returns null for the JSON literal null, which the caller treats the same
            // way as a missing entry.
            return JsonConvert.DeserializeObject<MucrClosureCacheValue>(mucrClosureDetailsJson);
        }

        /// <summary>
        /// Initiates the server service call to close the Shipment MUCR to prevent further manifestos"
        /// </summary>
        /// <param name="notificationMessage">The original successful association notification</param>
        /// <param name="cacheValue">The MucrClosureCacheValue obtained from the cache</param>
        private void InitiateCloseMucrForShipment(ExportNotificationMessage notificationMessage, MucrClosureCacheValue cacheValue, string serialisedNotificationMessage)
        {
            // The cached Id is turned into an identifier typed as a shipment, which supplies both
            // the log's entity fields and the close request.
            var shipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(cacheValue.Id);
            // Storing the log before the close call means the message is recorded against the
            // shipment even if the close request throws.
            CreateMessageLog(notificationMessage, serialisedNotificationMessage, shipmentIdentifier);
            Logger.Debug(x => x.Message("Cache value indicates that it is related to a Shipment. Invoking Shipment service to close shipment MUCRfor ShipmentID: [{0}] associated to MUCR: [{1}]", shipmentIdentifier.Id, notificationMessage.Mucr));

            var client = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
            // Its failure propagates up, so the association event is not published afterwards.
            client.CloseShipmentMucr(shipmentIdentifier);
        }

        /// <summary>
        /// Initiates the server service call to close the Consolidation MUCR to prevent further manifestos"
        /// </summary>
        /// <param name="notificationMessage">The original successful association notification</param>
        /// <param name="cacheValue">The MucrClosureCacheValue obtained from the cache</param>
        private void InitiateCloseMucrForConsolidation(ExportNotificationMessage notificationMessage, MucrClosureCacheValue cacheValue, string serialisedNotificationMessage)
        {
            // Builds an identifier typed as a consolidation, because the cache entry's EntityType
            // marked it as one.
            var consolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(cacheValue.Id);
            // Storing the log first keeps the message recorded against the consolidation even if
            // closing fails.
            CreateMessageLog(notificationMessage, serialisedNotificationMessage, consolidationIdentifier);
            Logger.Debug(x => x.Message("Cache value indicates that it is related to a Consolidation. Invoking Consolidation service to close consolidation MUCR for ConsolidationID: [{0}] associated to MUCR: [{1}]", consolidationIdentifier.Id, notificationMessage.Mucr));

            var server = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
            // Its failure propagates up, so the association event is not published afterwards.
            server.CloseConsolidationMucr(consolidationIdentifier);
        }
        
        /// <summary>
        /// Invokes the message log service client to save away the export notification message in the database
        /// </summary>
        /// <param name="notificationMessage">The export notification message returned from cargo communications EDI 307</param>
        /// <param name="serialisedMessage">The notification message serialised</param>
        /// <param name="associatedEntityIdentifier">The entity identifier, if the association relates to an entity, null if it's just a notification for the Gateway-MPE</param>
        private void CreateMessageLog(ExportNotificationMessage notificationMessage, string serialisedMessage, IEntityIdentifier associatedEntityIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking MessageLogService to store message log for export notification message"));
            // The client is fetched from the factory on every call rather than held in a field.
            var client = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>();

            //save the edi message in the database'
            var currentDateTime = DateTime.Now;
            // A null identifier leaves EntityId and EntityType null. Both timestamps reuse one
            // local DateTime.Now reading, so CreatedOn equals ModifiedOn, while SentOn takes the
            // notification's UTC receive time. ProcessUri and MessageType both come from
            // ResponseType, which is appended to a fixed path.
            client.CreateMessageLog(new CreateMessageLogRequest
            {
                MessageLog = new MessageLogDto
                {
                    CreatedOn = currentDateTime,
                    Direction = "IN",
                    EntityId = associatedEntityIdentifier?.Id,
                    EntityType = associatedEntityIdentifier?.EntityType,
                    Message = serialisedMessage,
                    Gateway = "Helios",
                    ProcessUri = $"helios\\ile\\recieve\\{notificationMessage.ResponseType}",
                    State = "Success",
                    SentOn = notificationMessage.ReceivedUtc,
                    MessageType = notificationMessage.ResponseType,
                    ModifiedOn = currentDateTime
                }
            });
        }
        #endregion
    }
}
