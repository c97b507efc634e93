/*
 * Handles a notice that a MUCR closed successfully. ProcessExportNotification first reads a JSON
 * cache entry keyed by the MUCR to learn which consolidation or shipment the closure belongs to.
 * It then writes an inbound message log linked to that entity, or to no entity on a cache miss,
 * and calls the matching service's after-closure operation. Every path ends by publishing a
 * multicast "mucrClosure" event that carries the MUCR. Service clients are fetched from the
 * injected factory on each call, but the publisher client is created once per processor instance
 * and shared by all of its calls.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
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
    public class CloseMucrSucceededProcessor : IExportMessageNotificationProcessor
    {
        #region Constants...
        // Create a logger for use in this class
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Fields...
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Client for the publisher service.
        /// </summary>
        private IPublisherServiceClient m_PublisherServiceClient = new PublisherServiceClient();

        #endregion

        #region Constructors

        public CloseMucrSucceededProcessor(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion
        #region Public methods...

        /// <summary>
        /// The three outcomes are a cache miss, a consolidation and a shipment (the default). Each
        /// one logs the message before any service call and publishes last, so a failing entity
        /// service call stops the publish.
        /// </summary>
        public void ProcessExportNotification(ExportNotificationMessage notificationMessage, String serialisedNotificationMessage)
        {
            Logger.Debug(x => x.Message("Processing close MUCR success notification for MUCR: [{0}]", notificationMessage.Mucr));

            var cacheValue = CheckCacheForMucrCloseDetails(notificationMessage);
            // A null result covers both a missing and an empty cache entry. The message is still
            // logged, with no entity link, and the closure is still published.
            if (cacheValue == null)
            {
                CreateMessageLog(notificationMessage, serialisedNotificationMessage, null);

                PublishMucrClosureMessage(notificationMessage);

                return;
            }
            // The comparison is exact and case-sensitive. Any other EntityType value, including
            // null or "iconsolidation", falls through to the shipment branch.
            if ("IConsolidation".Equals(cacheValue.EntityType))
            {
                ProcessMucrClosedForConsolidation(notificationMessage, cacheValue, serialisedNotificationMessage);

                PublishMucrClosureMessage(notificationMessage);

                return;
            }
            ProcessMucrClosedForShipment(notificationMessage, cacheValue, serialisedNotificationMessage);

            PublishMucrClosureMessage(notificationMessage);


            // This log line is reached only on the shipment branch, because the other two branches
            // return before it.
            Logger.Debug(x => x.Message("The entire response message is as follows:{0}{1}",Environment.NewLine, serialisedNotificationMessage));
        }

        /// <summary>
        /// The event is serialized to XML and wrapped in a PublicationMessage addressed to
        /// "multicast". Errors thrown by the publish call are logged with the MUCR and then
        /// rethrown to the caller, after the message log and entity service call have already
        /// happened.
        /// </summary>
        private void PublishMucrClosureMessage(ExportNotificationMessage message)
        {
             Logger.Debug(x => x.Message("Publish MUCR closure message for MUCR: [{0}]",
                    message.Mucr));

            var content = new MucrClosureNotificationEvent
                              {
                                  Mucr = message.Mucr
                              };
            var serializedContent = new global::CYRETIX.Common.Xml.XmlSerialization().SerializeObjectToXml(content);
            var domainMessage = new PublicationMessage()
            {
                Sender = "MpeService",
               
                EventOperation = "mucrClosure", 
                Recepient = "multicast",
               Content = serializedContent
            };
            try
            {
                m_PublisherServiceClient.PublishMessageAsync(domainMessage);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Publish MUCR closure failure message for MUCR: [{0}].",
                    message.Mucr).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// The message log is written before the shipment service is called, so the log entry
        /// exists even if AfterShipmentMucrClosed throws.
        /// </summary>
        private void ProcessMucrClosedForShipment(ExportNotificationMessage notificationMessage, MucrClosureCacheValue cacheValue, String serialisedNotificationMessage)
        {
            // Only the Guid is taken from the cache value. The entity type comes from the
            // IShipment type argument, not from cacheValue.EntityType.
            var shipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(cacheValue.Id); 

            CreateMessageLog(notificationMessage, serialisedNotificationMessage, shipmentIdentifier);

            Logger.Debug(x => x.Message("Cache value indicates that it is related to a Shipment. Invoking Shipment service after shipment MUCR closed for ShipmentID: [{0}] associated to MUCR: [{1}]",
                                                                                                                                                shipmentIdentifier.Id,notificationMessage.Mucr));

            var shipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
            shipmentServiceClient.AfterShipmentMucrClosed(shipmentIdentifier);
        }

        /// <summary>
        /// This mirrors the shipment branch, with the log written before
        /// AfterConsolidationMucrClosed is invoked.
        /// </summary>
        private void ProcessMucrClosedForConsolidation(ExportNotificationMessage notificationMessage, MucrClosureCacheValue cacheValue, String serialisedNotificationMessage)
        {
            var consolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(cacheValue.Id);

            CreateMessageLog(notificationMessage, serialisedNotificationMessage, consolidationIdentifier);

            Logger.Debug(x => x.Message("Cache value indicates that it is related to a Consolidation. Invoking Consolidation service after MUCR closed for ConsolidationID: [{0}] associated to MUCR: [{1}]",
                                                                                                            consolidationIdentifier.Id, notificationMessage.Mucr));

            var consolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
            consolidationServiceClient.AfterConsolidationMucrClosed(consolidationIdentifier);
        }

        private MucrClosureCacheValue  CheckCacheForMucrCloseDetails(ExportNotificationMessage notificationMessage)
        {
            var cacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();

            // Reconstruct the cache key for the Mucr Closure Detail
            var mucrClosureDetailCacheKey = string.Format("MucrClosure_{0}", notificationMessage.Mucr);

            Logger.Debug(x => x.Message("Invoking cache service to get value for key: [{0}]", mucrClosureDetailCacheKey));

            var mucrClosureCacheHit = cacheServiceClient.Get(mucrClosureDetailCacheKey);

            // An empty string is treated the same as a missing key, so no deserialization is
            // attempted.
            if (string.IsNullOrEmpty(mucrClosureCacheHit))
            {
                Logger.Debug(x => x.Message("No cache value exists for cache key {0}. Nothing more to do", mucrClosureDetailCacheKey));
                return null;
            }
            Logger.Debug(x => x.Message("Deserialising cache value for key: [{0}]", mucrClosureDetailCacheKey));
            // The JSON is mapped onto EntityType and Id, so its property names must match
            // MucrClosureCacheValue.
            return JsonConvert.DeserializeObject<MucrClosureCacheValue>(mucrClosureCacheHit);
        }

        /// <summary>
        /// A null identifier is allowed and means the log is not tied to any entity. This happens
        /// on the cache-miss path.
        /// </summary>
        private void CreateMessageLog(ExportNotificationMessage notificationMessage, String serialisedMessage, IEntityIdentifier associatedEntityIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking MessageLogService to store message log for export notification message"));

            var messageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>();

            // One local-time reading is used for both CreatedOn and ModifiedOn so they are equal.
            // SentOn, by contrast, takes the notification's ReceivedUtc value.
            var currentTimeStamp = DateTime.Now;

            messageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
            {
                MessageLog = new MessageLogDto
                {
                    CreatedOn = currentTimeStamp,
                    Direction = "IN",
                    EntityId = associatedEntityIdentifier != null ? associatedEntityIdentifier.Id : (Guid?)null,
                    EntityType = associatedEntityIdentifier != null ? associatedEntityIdentifier.EntityType : null,
                    Message = serialisedMessage,
                    Gateway = "Helios",
                    ProcessUri = string.Format("helios\\ile\\recieve\\{0}", notificationMessage.ResponseType),
                    State = "Success",
                    SentOn = notificationMessage.ReceivedUtc,
                    MessageType = notificationMessage.ResponseType,
                    ModifiedOn = currentTimeStamp
                }
            });
        }

        #endregion
    }
}
