/*
 * Handles failure notices for linking a UCR to a MUCR (association) or unlinking it
 * (disassociation). The entry point takes the disassociation path when the nack's operation type
 * says so, and treats every other notice as a failed association. Both paths publish an
 * association response event to multicast listeners and record the raw notice in the message log
 * with a Failure state. A failed association is also looked up in the MUCR closure cache. A cached
 * shipment or consolidation reference sends it to that entity's service, together with the id of
 * the message log just written.
 */
#region

using System;
using System.Collections.Generic;
using System.Reflection;

using CYRETIX.Common.Logging;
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

#endregion

namespace CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor
{
    public class AssociationFailedProcessor : IExportMessageNotificationProcessor
    {

        /// <summary>
        /// One logger is shared by all instances and is named after the declaring type, which is
        /// resolved through reflection when the class is first used.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// The publisher client is built here instead of coming from the injected factory, so
        /// swapping the factory does not change where events are published.
        /// </summary>
        private IPublisherServiceClient m_PublisherServiceClient = new PublisherServiceClient();

        public AssociationFailedProcessor(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The order of steps differs by path. A disassociation is logged, published, then written
        /// to the message log. An association writes its message log inside
        /// ProcessAssociationUnsuccessful before publishing. So if publishing throws, only the
        /// association path has already stored its log.
        /// </summary>
        public void ProcessExportNotification(ExportNotificationMessage notificationMessage, string serialisedNotificationMessage)
        {
            Logger.Debug(x => x.Message("Processing association failure notification for UCR: [{0}]", notificationMessage.Ucr));
            // The comparison ignores case, so "DISASSOCIATION" also matches. A missing Nack yields
            // a null operation type, which does not match and falls through to the association
            // path.
            if ("Disassociation".Equals(notificationMessage.Nack?.OperationType,  StringComparison.InvariantCultureIgnoreCase))
            {
                ProcessDisassociationUnsuccessful(notificationMessage);
                PublishAssociationMessage(notificationMessage,"Disassociation");
                // No entity identifier is passed, so this log entry is not tied to any shipment or
                // consolidation.
                CreateMessageLog(notificationMessage, serialisedNotificationMessage, null);
                return;
            }
            ProcessAssociationUnsuccessful(notificationMessage, serialisedNotificationMessage);
            PublishAssociationMessage(notificationMessage, "Association");
            // The full serialised notice is written to the debug log only on the association path,
            // and only after publishing has succeeded.
            Logger.Debug(x => x.Message("The entire response message is as follows:{0}{1}", Environment.NewLine, serialisedNotificationMessage));
        }

        private void PublishAssociationMessage(ExportNotificationMessage message, string associationOrDisassociation)
        {
            Logger.Debug(x => x.Message("Publish Association message for MUCR: [{0}]", message.Mucr));
            AssociationNotificationEvent associationMessage = new AssociationNotificationEvent();
            // The comparison is lower-cased, so only "association" in any casing gives
            // "Association". Any other argument, including a misspelt one, is published as
            // "Disassociation".
            associationMessage.AssociationType = associationOrDisassociation.ToLower() == "association" ? "Association" : "Disassociation";
            associationMessage.Ducr = message.Ucr;
            associationMessage.DucrPart = message.UcrPart;
            associationMessage.Mucr = message.Mucr;
            // Nack errors are copied one by one into the event. When there is no Nack or no error
            // list, the event is published with whatever ErrorMessages it starts with.
            var errors = message.Nack?.Errors;
            if (errors != null)
            {
                foreach (string err in errors)
                {
                    associationMessage.ErrorMessages.Add(err);
                }
            }
            // The event travels as XML text in the publication's Content, with a fixed sender,
            // operation name and multicast recipient.
            string serializedMessage = new CYRETIX.Common.Xml.XmlSerialization().SerializeObjectToXml(associationMessage);
            var publicationMessage = new PublicationMessage()
            {
                Sender = "MpeService",
                EventOperation = "associationResponse",
                Recepient = "multicast",
                Content = serializedMessage
            };
            // Only an exception thrown by the publish call itself reaches this catch. The catch
            // logs it with the MUCR and rethrows it, so the caller's later steps are skipped.
            try
            {
                m_PublisherServiceClient.PublishMessageAsync(publicationMessage);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Publish Association failure message for MUCR: [{0}].", message.Mucr).Exception(e));
                throw;
            }
        }

        private void ProcessAssociationUnsuccessful(ExportNotificationMessage notificationMessage, string serialisedNotificationMessage)
        {
            // The empty-list default keeps string.Join below from receiving null. With no Nack,
            // the logged reason list is simply empty.
            IList<string> errors = notificationMessage.Nack?.Errors ?? new List<string>();
            // The cache is keyed by MUCR, so only an association whose MUCR has a closure entry
            // can be traced back to a shipment or consolidation.
            MucrClosureCacheValue cacheValue = CheckCacheForMucrCloseDetails(notificationMessage);
            if (cacheValue == null)
            {
                Logger.Debug(x => x.Message("Could not find a cache value for export notification message with UCR: [{0}] ", notificationMessage.Ucr));
                // With no cache entry, the notice is still stored in the message log with no
                // entity attached, and no entity service is called.
                CreateMessageLog(notificationMessage, serialisedNotificationMessage, null); 
                return;
            }

            // Example: UCR "U1", UcrPart "3", MUCR "M1" and errors ["E1","E2"] log "...for DUCR:
            // [U1] and Part [3] To MUCR: M1 For the following reason(s):" followed by a newline
            // and "E1, E2". An empty UcrPart drops the part text entirely.
            Logger.Error(x => x.Message("A notification has been received which indicates that an association message has failed for DUCR: [{0}]{1} To MUCR: {2} For the following reason(s):{3}{4}",
                                        notificationMessage.Ucr,
                                        !string.IsNullOrEmpty(notificationMessage.UcrPart)
                                            ? string.Format(" and Part [{0}]", notificationMessage.UcrPart)
                                            : string.Empty,
                                        notificationMessage.Mucr,
                                        Environment.NewLine,
                                        string.Join(", ", errors)));

            // String.Equals here is ordinal and case-sensitive, so the cached EntityType must be
            // exactly "IConsolidation" or "IShipment" for either branch to run.
            if ("IConsolidation".Equals(cacheValue.EntityType))
            {
                InitiateProcessConsolidationFinalisationFailure(notificationMessage, cacheValue, serialisedNotificationMessage);
                return;
            }

            if ("IShipment".Equals(cacheValue.EntityType))
            {
                InitiateProcessShipmentFinalisationFailure(notificationMessage, cacheValue, serialisedNotificationMessage);
                return;
            }
            // An unrecognised entity type still gets a message log without an entity link, and is
            // then reported as an error.
            CreateMessageLog(notificationMessage, serialisedNotificationMessage, null);
            Logger.Error(x => x.Message("Cache value [{0}] not supported", cacheValue.EntityType));
        }

        /// <summary>
        /// Disassociation failures are only logged here. The MUCR cache is not consulted, and no
        /// shipment or consolidation service is called.
        /// </summary>
        private void ProcessDisassociationUnsuccessful(ExportNotificationMessage notificationMessage)
        {
            IList<string> errors = notificationMessage.Nack?.Errors ?? new List<string>();
            Logger.Error(x => x.Message("A notification has been received which indicates that a dissasociation message has failed for DUCR: [{0}]{1} For the following reason(s):{2}{3}",
            notificationMessage.Ucr,
            !string.IsNullOrEmpty(notificationMessage.UcrPart)
                ? string.Format(" and Part [{0}]", notificationMessage.UcrPart)
                : string.Empty,
            Environment.NewLine,
            string.Join(", ", errors)));
            
        }

        private void InitiateProcessShipmentFinalisationFailure(ExportNotificationMessage notificationMessage, MucrClosureCacheValue cacheValue, string serialisedNotificationMessage)
        {
            // The message log is created before the service call because its returned id is passed
            // on as LatestMessageLogId.
            IEntityIdentifier shipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(cacheValue.Id);
            System.Guid messageLogId = CreateMessageLog(notificationMessage, serialisedNotificationMessage, shipmentIdentifier);
            Logger.Debug(x => x.Message("Cache value indicates that it is related to a Shipment. Invoking Shipment service to process the Shipment Finalisation Failure "
                                      + "for ShipmentID: [{0}] associated to MUCR: [{1}]",
                                      shipmentIdentifier.Id,
                                      notificationMessage.Mucr));
            // Nack fields are passed with null-conditional access, so a missing Nack sends nulls
            // and an empty error list rather than failing.
            m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>().ProcessShipmentFinalisationFailure(new ProcessShipmentFinalisationFailurePayload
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

        private void InitiateProcessConsolidationFinalisationFailure(ExportNotificationMessage notificationMessage, MucrClosureCacheValue cacheValue, string serialisedNotificationMessage)
        {
            // The consolidation path follows the same order as the shipment path: build the
            // identifier, store the log, then call the service with the log id.
            IEntityIdentifier consolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(cacheValue.Id);
            System.Guid messageLogId = CreateMessageLog(notificationMessage, serialisedNotificationMessage, consolidationIdentifier);
            Logger.Debug(x => x.Message("Cache value indicates that it is related to a Consolidation. Invoking Consolidation service to process the Consolidation Finalisation Failure "
                                     + "for ConsolidationID: [{0}] associated to MUCR: [{1}]",
                                     consolidationIdentifier.Id,
                                     notificationMessage.Mucr));
            // Unlike the shipment payload, this one also carries the notice's ResponseType.
            m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>().ProcessConsolidationFinalisationFailure(new ProcessConsolidationFinalisationFailurePayload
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

        private MucrClosureCacheValue CheckCacheForMucrCloseDetails(ExportNotificationMessage notificationMessage)
        {
            ICacheServiceClient cacheServicesClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();
            // Example: MUCR "M1" gives the key "MucrClosure_M1". A null MUCR formats as an empty
            // string, giving "MucrClosure_".
            string mucrClosureDetailCacheKey = string.Format("MucrClosure_{0}", notificationMessage.Mucr);
            Logger.Debug(x => x.Message("Invoking cache service to get value for key: [{0}]", mucrClosureDetailCacheKey));
            string cacheValue = cacheServicesClient.Get(mucrClosureDetailCacheKey);
            // Both a null and an empty cache result count as no entry, and the caller then falls
            // back to an unlinked message log.
            if (string.IsNullOrEmpty(cacheValue))
            {
                Logger.Debug(x => x.Message("No cache value exists for cache key {0}. Nothing more to do", mucrClosureDetailCacheKey));
                return null;
            }
            Logger.Debug(x => x.Message("Deserialising cache value for key: [{0}]", mucrClosureDetailCacheKey));
            // The cached JSON is expected to supply EntityType and Id. The Id is used later to
            // build the entity identifier.
            return JsonConvert.DeserializeObject<MucrClosureCacheValue>(cacheValue);
        }


        /// <summary>
        /// Every log written by this class is an inbound entry with the state Failure. The method
        /// returns the id assigned by the message log service, which the finalisation payloads
        /// reference.
        /// </summary>
        private Guid CreateMessageLog(ExportNotificationMessage notificationMessage, string serialisedMessage, IEntityIdentifier associatedEntityIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking MessageLogService to store message log for export notification message"));
            var messageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>();
            // DateTime.Now returns local time despite the variable's name. Using one captured
            // value keeps CreatedOn and ModifiedOn identical.
            DateTime utcNow = DateTime.Now;
            // EntityId and EntityType stay null when no identifier is given. ProcessUri and
            // MessageType both come from ResponseType; for example, a ResponseType of "R" gives
            // the ProcessUri helios\ile\recieve\R.
            var createRequest = new CreateMessageLogRequest
                                {
                                    MessageLog = new MessageLogDto
                                                 {
                                                     CreatedOn = utcNow,
                                                     Direction = "IN",
                                                     EntityId = associatedEntityIdentifier?.Id,
                                                     EntityType = associatedEntityIdentifier?.EntityType,
                                                     Message = serialisedMessage,
                                                     Gateway = "Helios",
                                                     ProcessUri = string.Format("helios\\ile\\recieve\\{0}", notificationMessage.ResponseType),
                                                     State = "Failure",
                                                     SentOn = notificationMessage.ReceivedUtc,
                                                     MessageType = notificationMessage.ResponseType,
                                                     ModifiedOn = utcNow
                                                 }
                                };
            var createResponse = messageLogServiceClient.CreateMessageLog(createRequest);
            // The id is read straight from the response's MessageLog, so the service must return
            // the created entry for callers to get a usable id.
            return createResponse.MessageLog.Id;
        }

    }
}
