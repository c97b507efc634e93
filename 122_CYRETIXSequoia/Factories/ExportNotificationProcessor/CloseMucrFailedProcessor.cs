/*
 * Handles a notification that closing a MUCR failed. It reads a cached record keyed by the MUCR to
 * find out whether a consolidation or a shipment started the closure. It then stores the raw
 * message in the message log, linked to that entity where one is known, and passes the failure
 * details with the log id to the matching service. On every branch after the cache lookup it
 * publishes a multicast mucrClosure event carrying the error list. Service clients come from the
 * factory on each call, while one publisher client is created in the constructor and shared by all
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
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
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor
{
    public class CloseMucrFailedProcessor : IExportMessageNotificationProcessor
    {
        /// <summary>
        /// Built directly in the constructor rather than taken from the factory, so every publish
        /// from this instance goes through the same client.
        /// </summary>
        private IPublisherServiceClient m_PublisherServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// One static logger for the type, named after the declaring class through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public CloseMucrFailedProcessor(IServiceClientFactory serviceClientFactory,
                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_PublisherServiceClient = new PublisherServiceClient();
        }

        
        /// <summary>
        /// Entry point: the cache lookup chooses the branch, each branch writes exactly one message
        /// log, and publishing follows on every branch.
        /// </summary>
        public void ProcessExportNotification(ExportNotificationMessage notificationMessage, string serialisedNotificationMessage)
        {
            Logger.Debug(x => x.Message("Processing close MUCR failure notification for MUCR: [{0}]", notificationMessage.Mucr));


            // A null result means the cache held no value, or an empty one, for this MUCR.
            MucrClosureCacheValue cacheValue = CheckCacheForMucrCloseDetails(notificationMessage);

            if(cacheValue == null)
            {
                Logger.Debug(x => x.Message("Could not find a cache value for export notification message with MUCR: [{0}] ", notificationMessage.Mucr));
                // With no cache entry there is no entity to link, so the log gets a null EntityId
                // and EntityType. The event is still published, but the method returns before the
                // failure summary is logged.
                CreateMessageLog(notificationMessage, serialisedNotificationMessage, null);
                PublishMucrClosureMessage(notificationMessage);
                return;
            }

            // A missing Nack becomes an empty list, so the summary below joins to an empty string
            // instead of failing.
            var errors = notificationMessage.Nack?.Errors ?? new List<string>();

            // EntityType is matched by exact, case-sensitive string comparison. Any other value,
            // including a differently cased one, falls through to the unsupported branch.
            if ("IConsolidation".Equals(cacheValue.EntityType))
            {
                InitiateProcessConsolidationFinalisationFailure(notificationMessage, cacheValue, serialisedNotificationMessage);
            }
            else if("IShipment".Equals(cacheValue.EntityType))
            {
                InitiateProcessShipmentFinalisationFailure(notificationMessage, cacheValue, serialisedNotificationMessage);
            }
            else
            {
                // An unrecognised type is still logged without an entity link, and the event is
                // still published below.
                Logger.Error(x => x.Message("Unsupported Entity type: [{0}]", cacheValue.EntityType));
                CreateMessageLog(notificationMessage, serialisedNotificationMessage, null);
            }

            // Runs after the entity service call. If publishing throws, the exception propagates
            // and the two log lines below are skipped.
            PublishMucrClosureMessage(notificationMessage);

            Logger.Error(x => x.Message("A notification has been received which indicates that a MUCR close message has failed for MUCR: [{0}]" +
                                        "for the following reason(s):{1}", notificationMessage.Mucr, string.Join(", ", errors)));

            Logger.Debug(x => x.Message("The entire response message is as follows:{0}{1}", Environment.NewLine, serialisedNotificationMessage));

        }


        /// <summary>
        /// Copies the MUCR and any Nack errors into a closure event, serialises it to XML and sends
        /// it as the content of a publication message addressed to multicast.
        /// </summary>
        private void PublishMucrClosureMessage(ExportNotificationMessage message)
        {
            Logger.Debug(x => x.Message("Publish MUCR closure message for MUCR: [{0}]", message.Mucr));

            var messageDetailsToSend = new MucrClosureNotificationEvent
            {
                Mucr = message.Mucr
            };

            // With no Nack, nothing is added and the event carries only the MUCR.
            IEnumerable<string> errors = message.Nack?.Errors;

            if (errors != null)
            {
                foreach (var error in errors)
                {
                    messageDetailsToSend.ErrorMessages.Add(error);
                }
            }

            var xmlSerialization = new XmlSerialization();
            var serialisedContent = xmlSerialization.SerializeObjectToXml(messageDetailsToSend);


            var publicationMessage = new PublicationMessage
            {
                Sender = "MpeService",
                Content = serialisedContent,
                EventOperation = "mucrClosure",
                Recepient = "multicast"
            };

            // A publish failure is logged with its exception and rethrown, so the caller of
            // ProcessExportNotification sees it.
            try
            {
                m_PublisherServiceClient.PublishMessageAsync(publicationMessage);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Publish MUCR closure failure message for MUCR: [{0}].",message.Mucr).Exception(e));
                throw;
            }
        }


        /// <summary>
        /// The log entry is created before the service call so that its id can be sent as
        /// LatestMessageLogId, tying the consolidation's failure record to the stored message.
        /// </summary>
        private void InitiateProcessConsolidationFinalisationFailure(ExportNotificationMessage notificationMessage, MucrClosureCacheValue cacheValue, string serialisedNotificationMessage)
        {
            var consolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(cacheValue.Id);
            var messageLogId = CreateMessageLog(notificationMessage, serialisedNotificationMessage, consolidationIdentifier);

            Logger.Debug(x => x.Message("Cache value indicates that it is related to a Consolidation. Invoking Consolidation service after MUCR closed for ConsolidationID: [{0}] associated to MUCR: [{1}]", consolidationIdentifier.Id, notificationMessage.Mucr));
            var client = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();

            // Each Nack field is null-propagated, so a missing Nack sends nulls for the codes and
            // reference and an empty Errors list.
            client.ProcessConsolidationFinalisationFailure(new ProcessConsolidationFinalisationFailurePayload
            {
                Ucr = notificationMessage.Ucr,
                Mucr = notificationMessage.Mucr,
                ReceivedTime = notificationMessage.ReceivedUtc,
                ResponseType = notificationMessage.ResponseType,

                Errors = notificationMessage.Nack?.Errors ?? new List<string>(),
                MessageCode = notificationMessage.Nack?.MessageCode,
                ActionCode = notificationMessage.Nack?.ActionCode,
                MovementReference = notificationMessage.Nack?.MovementReference,
                OperationType = notificationMessage.Nack?.OperationType,
                LatestMessageLogId = messageLogId
            });
        }

        /// <summary>
        /// Mirrors the consolidation path but calls the shipment service. Unlike the consolidation
        /// payload, this one does not carry ResponseType.
        /// </summary>
        private void InitiateProcessShipmentFinalisationFailure(ExportNotificationMessage notificationMessage, MucrClosureCacheValue cacheValue, string serialisedNotificationMessage)
        {
            var shipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(cacheValue.Id);
            var messageLogId = CreateMessageLog(notificationMessage, serialisedNotificationMessage, shipmentIdentifier);

            Logger.Debug(x => x.Message("Cache value indicates that it is related to a Shipment. Invoking Shipment service after shipment MUCR closed for ShipmentID: [{0}] associated to MUCR: [{1}]", shipmentIdentifier.Id, notificationMessage.Mucr));
            var client = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();

            client.ProcessShipmentFinalisationFailure( new ProcessShipmentFinalisationFailurePayload
            {
                Ucr = notificationMessage.Ucr,
                Mucr = notificationMessage.Mucr,
                ReceivedTime = notificationMessage.ReceivedUtc,
                Errors = notificationMessage.Nack?.Errors ?? new List<string>(),
                MessageCode = notificationMessage.Nack?.MessageCode,
                ActionCode = notificationMessage.Nack?.ActionCode,
                MovementReference = notificationMessage.Nack?.MovementReference,
                OperationType = notificationMessage.Nack?.OperationType,
                LatestMessageLogId = messageLogId
            });
        }

        /// <summary>
        /// Returns null when the cache has nothing for the MUCR. Otherwise it deserialises the
        /// stored JSON, so malformed JSON throws here before any log is written.
        /// </summary>
        private MucrClosureCacheValue CheckCacheForMucrCloseDetails(ExportNotificationMessage notificationMessage)
        {
            var cacheClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();

            // The key is the MUCR behind a fixed prefix; a MUCR of ABC gives MucrClosure_ABC, so
            // whatever writes the entry must use the same format.
            var mucrClosureDetailCacheKey = $"MucrClosure_{notificationMessage.Mucr}";

            Logger.Debug(x => x.Message("Invoking cache service to get value for key: [{0}]", mucrClosureDetailCacheKey));

            var mucrClosureDetailsValue = cacheClient.Get(mucrClosureDetailCacheKey);

            if (string.IsNullOrEmpty(mucrClosureDetailsValue))
            {
                Logger.Debug(x => x.Message("No cache value exists for cache key {0}. " +
                                            "Nothing more to do", mucrClosureDetailCacheKey));
                return null;
            }

            Logger.Debug(x => x.Message("Deserialising cache value for key: [{0}]", mucrClosureDetailCacheKey));

            return JsonConvert.DeserializeObject<MucrClosureCacheValue>(mucrClosureDetailsValue);

        }

        /// <summary>
        /// Every entry written here is inbound with State Failure. The ProcessUri ends with the
        /// response type, so a ResponseType of X gives helios\ile\recieve\X.
        /// </summary>
        private Guid CreateMessageLog(ExportNotificationMessage notificationMessage, string serialisedMessage, IEntityIdentifier associatedEntityIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking MessageLogService to store message log for export notification message"));

            var messageLogClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>();
         
            // A single local timestamp fills both CreatedOn and ModifiedOn so they match exactly,
            // while SentOn takes the notification's UTC receive time.
            var dateTimeNow = DateTime.Now;
            var response = messageLogClient.CreateMessageLog(new CreateMessageLogRequest
            {
                MessageLog =
                    new MessageLogDto
                    {
                        CreatedOn = dateTimeNow,
                        Direction = "IN",
                        EntityId = associatedEntityIdentifier?.Id,
                        EntityType = associatedEntityIdentifier?.EntityType,
                        Message = serialisedMessage,
                        Gateway = "Helios",
                        ProcessUri = $"helios\\ile\\recieve\\{notificationMessage.ResponseType}",
                        State = "Failure",
                        SentOn = notificationMessage.ReceivedUtc,
                        MessageType = notificationMessage.ResponseType,
                        ModifiedOn = dateTimeNow
                    }
            });

            // The id assigned by the log service is returned so the entity branches can pass it on
            // as LatestMessageLogId; the null-cache and unsupported branches discard it.
            return response.MessageLog.Id;
        }
    }
}
