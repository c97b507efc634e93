/*
 * Takes WCF requests to submit NCTS and CTC transit messages and routes each one either to an
 * outbound message queue or to an orchestration engine. Each NCTS operation first checks the
 * licence for the "NCTS (CTC)" module. If the module is present, it loads the entity, serialises
 * it to JSON inside a HeliosMessagePayload, writes a message log, updates statuses and queues the
 * payload. If not, it passes the entity identifier and a process URI to the orchestration engine.
 * CTC operations validate and serialise their entity, log it, queue it, publish an XML status
 * event and expire a cache entry. Several service clients are created lazily on first use and kept
 * only for the life of one per-call instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.Mpe.Ncts;
using CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts;
using CYRETIX.Sequoia.Mpe.Ncts.NctsArrivalMapping;
using CYRETIX.Sequoia.Mpe.Ncts.NctsDeclarationMapping;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Ncts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.UserService.Mappers;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.Ctc;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Ncts
{
    /// <summary>
    ///     Wcf service contract implementation that exposes operations relevant for processing requests that are to be sent to Cds
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class NctsMessageProcessingService : INctsMessageProcessingService
    {
        /// <summary>
        /// A single logger shared by every instance, because it is static; it is keyed to the
        /// declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IClientIdentityService m_ClientIdentityService;

        /// <summary>
        /// Used in the constructor to build the cache and CTC clients eagerly, and later by the
        /// lazy properties and by each orchestration call, which asks it for a fresh client.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Every gateway-bound payload, NCTS or CTC, goes out through this one queue. The queue is
        /// created in the constructor from the HeliosGatewayOutBound setting.
        /// </summary>
        private readonly Common.Msmq.MessageQueueWrapper<HeliosMessagePayload> m_OutboundMessageQueue;
        /// <summary>
        /// Empty until the NctsServiceClient property first runs, so code must read the property
        /// and never this field directly. The same holds for the next three client fields and their
        /// properties.
        /// </summary>
        private INctsServiceClient m_NctsServiceClient;
        private ILicenceServiceClient m_LicenceServiceClient;
        private IMessageLogServiceClient m_MessageLogServiceClient;
        private IPublisherServiceClient m_PublisherService;

        private readonly ICtcServiceClient m_CtcServiceClient;
        private readonly ICacheServiceClient m_CacheServiceClient;
        private readonly ICtcValidationController m_ValidationController;

        private IPublisherServiceClient PublisherService
        {
            // Unlike the other lazy clients, this one is built with its own constructor rather
            // than through the service client factory.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        private INctsServiceClient NctsServiceClient
        {
            // Lazy initialisation via the null-coalescing assignment: the first read asks the
            // factory for a client, and later reads in the same call return that same instance.
            get { return m_NctsServiceClient ?? (m_NctsServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>()); }
        }

        private ILicenceServiceClient LicenceServiceClient
        {
            // Read once per licence check; see IsOrganisationLicensedForNctsCtc.
            get { return m_LicenceServiceClient ?? (m_LicenceServiceClient = m_ServiceClientFactory.GetServiceClient<ILicenceServiceClient>()); }
        }

        private IMessageLogServiceClient MessageLogServiceClient
        {
            // Shared by both CreateMessageLog overloads.
            get { return m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="clientIdentityService">Instance of <see cref="IClientIdentityService"/></param>
        /// <param name="serviceClientFactory">Instance of <see cref="IServiceClientFactory"/> - a service client provider used for creating client proxies to invoke downstream services</param>
        /// <param name="domainEntitiesProvider">For resolving domain entities</param>
        /// <param name="lookupService">Instance of <see cref="ISequoiaEntityLookupService"/></param>
        /// <param name="xmlSerialization">The xml serializer</param>
        /// <param name="validationController">An instance of <see cref="ICtcValidationController"/> used to validate CTC requests sent via mpe</param>
        public NctsMessageProcessingService(IClientIdentityService clientIdentityService, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization, ICtcValidationController validationController)
        {
            // Stores the injected collaborators. The clients below are built here, so a failure to
            // create any of them stops the instance from being built at all.
            m_ClientIdentityService = clientIdentityService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
            m_ValidationController = validationController;
            // The cache and CTC clients are built eagerly, unlike the lazy ones above, because CTC
            // operations use them directly through their fields.
            m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
            m_CtcServiceClient = serviceClientFactory.GetServiceClient<ICtcServiceClient>();
            // Creates the posting queue from the configured outbound setting; the queue is reused
            // for every send made in this call.
            m_OutboundMessageQueue = Common.Msmq.MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(Properties.Settings.Default.HeliosGatewayOutBound);
        }
        
        #region NCTS

        /// <summary>
        /// Sends an Ncts declaration to cds platform
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SendNctsDeclarationResponse SendNctsDeclaration(SendNctsDeclarationRequest request)
        {
            // Converts the contract identifier and user into domain objects through the entities
            // provider; both are needed whichever route is taken below.
            var declarationIdentifier = request.NctsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);
            var userInformation = request.RequestingUser.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("A request has been received to SendNctsDeclaration for DeclarationID: [{0}]", declarationIdentifier.Id));
            // The licence is queried on every request. If that query throws, the exception reaches
            // the caller and neither route runs.
            if (IsOrganisationLicensedForNctsCtc())
            {
                // On the gateway route an empty response is returned whether or not the message
                // log was created. Failure there only shows up in the statuses the helper writes.
                ProcessNctsDeclarationViaHeliosGateway(declarationIdentifier, userInformation);
                return new SendNctsDeclarationResponse();
            }

            Logger.Debug("calling orchestration engine");
            // Gets a fresh orchestration client from the factory for this call. The process URI
            // chooses the server-side process, and the client name and user id tell it who asked.
            var orchestrationEngineClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
            orchestrationEngineClient.InvokeServerProcess(declarationIdentifier,
                            "process://cusdec.015.ncts",
                            m_ClientIdentityService.ClientName, userInformation.Id);

            Logger.Debug("orchestration engine called successfully");
            return new SendNctsDeclarationResponse();
        }
        
        /// <summary>
        /// Sends the cancellation of an ncts declaration to cds platform
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SendNctsDeclarationCancellationResponse SendNctsDeclarationCancellation(SendNctsDeclarationCancellationRequest request)
        {
            // Same routing as SendNctsDeclaration, but the orchestration route is given a
            // different process URI.
            var declarationIdentifier = request.NctsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);
            var userInformation = request.RequestingUser.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("A request was received to cancel NCTS declaration with DeclarationID: [{0}]", declarationIdentifier.Id));
            if (IsOrganisationLicensedForNctsCtc())
            {
                // The cancellation reason is only passed on the gateway route; the orchestration
                // call below receives only the identifier, client name and user id.
                ProcessNctsDeclarationCancellationViaHelios(request.CancellationReason, declarationIdentifier, userInformation);
                return new SendNctsDeclarationCancellationResponse();
            }

            Logger.Debug("calling orchestration engine");
            var orchestrationEngineClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
            orchestrationEngineClient.InvokeServerProcess(declarationIdentifier, "process://cusdec.014.ncts",
                            m_ClientIdentityService.ClientName,
                            userInformation.Id);
            Logger.Debug("orchestration engine called successfully");
            return new SendNctsDeclarationCancellationResponse();
        }

        private void ProcessNctsDeclarationCancellationViaHelios(string cancellationReason, IEntityIdentifier declarationIdentifier, IUserInformation userInformation)
        {
            // The declaration is fetched to get the movement's local reference number and the
            // SenderId; both go into the payload and the message log.
            var declarationToCancel = NctsServiceClient.GetDeclaration(declarationIdentifier);

            // The cancellation date is taken as local time and converted to UTC. The target system
            // and reason language are fixed values.
            var declarationCancellationPayload = new HeliosDeclarationCancellation
            {
                CancellationDate = DateTime.Now.ToUniversalTime(),
                TargetCspSystem = "LiveSystem",
                CancellationReason = cancellationReason,
                CancellationReasonLanguage = "EN",
                LocalReferenceNumber = declarationToCancel.NctsMovement.LocalReferenceNumber,
            };

            var heliosPayload = new HeliosMessagePayload
            {
                MessageType = HeliosMessageType.Ncts,
                MessageAction = "SendNctsDeclarationCancellation",
                CommunicationType = MessageCommunicationType.Request,
                MessageContent = JsonConvert.SerializeObject(declarationCancellationPayload)
            };

            // The "LocalReferenceNumber" metadata must be set before CreateMessageLog runs,
            // because that method reads it back from the payload to build the logged content.
            heliosPayload.AddMetaDataValue("LocalReferenceNumber", declarationToCancel.NctsMovement.LocalReferenceNumber);
            heliosPayload.AddMetaDataValue("Gateway", "NCTS");
            heliosPayload.AddMetaDataValue("TargetCspSystem", "LiveSystem");
            heliosPayload.AddMetaDataValue("RequestKey", "SendNctsDeclarationCancellation");
            // Returns the new log's id, or -1 if any exception occurred. The "MessageId" metadata
            // is added only afterwards, so the logged payload never contains it.
            var messageId = CreateMessageLog(declarationIdentifier, heliosPayload, "Submitting cancellation", 
                "CUSDEC 014", declarationToCancel.SenderId, userInformation);

            // When logging failed, this records the text "-1"; the payload is then not queued, so
            // that value never leaves this method.
            heliosPayload.AddMetaDataValue("MessageId", messageId.ToString());

            // A non-negative id means the log exists. Only then is the declaration locked, its
            // statuses moved forward and the payload queued.
            if (messageId > -1)
            {
                // The lock and status changes are made before the queue send, so the payload is
                // only posted once those service calls have returned without throwing.
                NctsServiceClient.ToggleNctsDeclarationLockState(declarationIdentifier, NctsDeclarationLockType.Lock);
                // The movement status is looked up by a fixed lookup id; the declaration status
                // below is set by a fixed id given directly.
                var nctsStatus = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", Guid.Parse("40002A08-51E3-4C1D-865E-9FC000848E14"));
                NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declarationToCancel.NctsMovement), nctsStatus);

                NctsServiceClient.UpdateNctsDeclarationStatus(declarationIdentifier, Guid.Parse("70ED557F-0502-4F8D-A5E0-9F8E00A83E34"));

                Logger.Debug(x => x.Message("Message Log created successfully with ID [{0}]. Sending NCTS declaration cancellation to Helios Gateway", messageId));
                // Sent only after the statuses are updated. The movement history entry is written
                // after the send.
                m_OutboundMessageQueue.Send(heliosPayload);
                
                UpdateMovementStatusHistory(declarationToCancel.NctsMovement.Id, "Declaration Cancellation Request Transmitted", "IE014 Message sent");
            }
            else
            {
                // Failure branch: nothing is queued and no exception is raised. The declaration
                // and movement receive different fixed statuses, and the caller still gets an
                // empty response.
                Logger.Debug(x => x.Message("Updating NCTS Declaration and movement to indicate that the NCTS Declaration with ID: [{0}] was not sent", declarationToCancel.Id));
                NctsServiceClient.UpdateNctsDeclarationStatus(declarationIdentifier, Guid.Parse("77409020-B5C5-45DA-B177-9F8E00A8A192"));
                var nctsStatus = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", Guid.Parse("34BB43B6-3750-455D-96EE-9FC00084F0B2"));
                NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declarationToCancel.NctsMovement), nctsStatus);
            }
        }

        /// <summary>
        /// Sends an Ncts arrival to cds platform
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SendNctsArrivalResponse SendNctsArrival(SendNctsArrivalRequest request)
        {
            // Same shape as SendNctsDeclaration, using the arrival identifier and a different
            // orchestration process URI.
            var arrivalIdentifier = request.ArrivalIdentifier.ToDomain(m_DomainEntitiesProvider);
            var userInformation = request.RequestingUser.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("A request has been received to SendNctsArrival for Arrival ID: [{0}]", arrivalIdentifier.Id));
            if (IsOrganisationLicensedForNctsCtc())
            {
                ProcessNctsArrivalViaHeliosGateway(arrivalIdentifier, userInformation);
                return new SendNctsArrivalResponse();
            }
            Logger.Debug("calling orchestration engine");
            var orchestrationEngineClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
            orchestrationEngineClient.InvokeServerProcess(arrivalIdentifier,
                            "process://cusdec.007.ncts",
                            m_ClientIdentityService.ClientName, userInformation.Id);
            Logger.Debug("orchestration engine called successfully");
            return new SendNctsArrivalResponse();
        }

        private void ProcessNctsArrivalViaHeliosGateway(IEntityIdentifier arrivalIdentifier, IUserInformation userInformation)
        {
            Logger.Debug(x => x.Message("License enabled for NCTS (CTC). Preparing Arrival with ID: [{0}] to forward to Helios Gateway", arrivalIdentifier.Id));
            // The arrival is fetched and mapped to the gateway arrival shape; the mapped object is
            // what gets serialised into MessageContent.
            var arrivalToSend = NctsServiceClient.GetNctsArrival(arrivalIdentifier);
            var heliosArrivalPayload = NctsArrivalToHeliosPayloadMapper.MapArrival(arrivalToSend);

            var heliosPayload = new HeliosMessagePayload
            {
                MessageType = HeliosMessageType.Ncts,
                MessageAction = "SendNctsArrival",
                CommunicationType = MessageCommunicationType.Request,
                MessageContent = JsonConvert.SerializeObject(heliosArrivalPayload)
            };

            // The local reference number comes from the arrival's movement. The request key stored
            // here differs from MessageAction, and both travel with the payload.
            heliosPayload.AddMetaDataValue("LocalReferenceNumber", arrivalToSend.NctsMovement.LocalReferenceNumber);
            heliosPayload.AddMetaDataValue("Gateway", "NCTS");
            heliosPayload.AddMetaDataValue("TargetCspSystem", "LiveSystem");
            heliosPayload.AddMetaDataValue("RequestKey", "SaveNCTSArrival");
            // Passes null as the sender; only the declaration paths pass a SenderId.
            var messageId = CreateMessageLog(arrivalIdentifier, heliosPayload, "Submitting Arrival", "CUSDEC 007", null, userInformation);
            heliosPayload.AddMetaDataValue("MessageId", messageId.ToString());

            if (messageId > -1)
            {
                // On success both the arrival status and its movement status are set from fixed
                // lookup ids before the payload is queued.
                var nctsArrivalStatusLookup = m_LookupService.GetSingleLookup<INctsArrivalStatusLookup>("Id = '{0}'", Guid.Parse("1AD267FA-D122-4EBE-84BD-9F8E00A9BE6F"));
                NctsServiceClient.UpdateNctsArrivalStatus(arrivalIdentifier, nctsArrivalStatusLookup);

                var nctsStatusLookup = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", Guid.Parse("A7A5693B-CE8A-4332-B980-9FC0008854CF"));
                NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(arrivalToSend.NctsMovement), nctsStatusLookup);

                Logger.Debug(x => x.Message("Message Log created successfully with ID [{0}]. Sending NCTS arrival to Helios Gateway", messageId));
                m_OutboundMessageQueue.Send(heliosPayload);
                
                // Recorded only after the queue send, so a failure in the send leaves no "Arrival
                // Transmitted" history entry.
                UpdateMovementStatusHistory(arrivalToSend.NctsMovement.Id, "Arrival Transmitted", "IE007 Message sent");
            }
            else
            {
                // Failure branch: the arrival and the movement get their own fixed failure
                // statuses, and nothing is queued.
                Logger.Debug(x => x.Message("Updating NCTS Arrival and movement to indicate that the NCTS Arrival with ID: [{0}] was not sent", arrivalToSend.Id));
                var nctsArrivalStatusLookup = m_LookupService.GetSingleLookup<INctsArrivalStatusLookup>("Id = '{0}'", Guid.Parse("194C6884-AEFB-4F16-B7E6-9F8E00A9CF2B"));
                NctsServiceClient.UpdateNctsArrivalStatus(arrivalIdentifier, nctsArrivalStatusLookup);

                var nctsStatusLookup = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", Guid.Parse("AA8E5853-4102-433A-88D2-A05C00D05E9E"));
                NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(arrivalToSend.NctsMovement), nctsStatusLookup);
            }
        }

        /// <summary>
        /// Sends unloading remarks to cds platform
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SendNctsUnloadingRemarksResponse SendNctsUnloadingRemarks(SendNctsUnloadingRemarksRequest request)
        {
            // Routing matches the other NCTS operations; unloading remarks use their own
            // orchestration process URI.
            var unloadingRemarksIdentifier = request.UnloadingRemarksIdentifier.ToDomain(m_DomainEntitiesProvider);
            var userInformation = request.RequestingUser.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("A request has been received to Send NCTS Unloading Remarks for UnloadingRemarksID: [{0}]", unloadingRemarksIdentifier.Id));
            if (IsOrganisationLicensedForNctsCtc())
            {
                ProcessNctsUnloadingRemarksViaHeliosGateway(unloadingRemarksIdentifier, userInformation);
                return new SendNctsUnloadingRemarksResponse();
            }
            Logger.Debug("calling orchestration engine");
            var orchestrationEngineClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
            orchestrationEngineClient.InvokeServerProcess(unloadingRemarksIdentifier,
                            "process://cusdec.044.ncts",
                            m_ClientIdentityService.ClientName, userInformation.Id);
            Logger.Debug("orchestration engine called successfully");
            return new SendNctsUnloadingRemarksResponse();
        }

        /// <summary>
        /// Send Ctc declaration to Helios Gateway
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public SendCtcDeclarationResponse SendCtcDeclaration(SendCtcDeclarationRequest request)
        {
            // This CTC operation has no licence check and no orchestration route; it always goes
            // to the outbound queue.
            var localReferenceNumber = request.LocalReferenceNumber;
            var traderReference = request.TraderReferenceNumber;
            Logger.Debug(x => x.Message("Processing request to sent CTC declaration for LRN: [{0}] and Trader Reference: [{1}]", localReferenceNumber, traderReference));

            // Fallback protection
            var result = m_CtcServiceClient.GetCtcMovementInformation(
                new SequoiaQuery(string.Format("TraderReference = '{0}'", traderReference?.Replace("'", "''"))));
            // Only the first movement returned is checked. A null or empty result lets sending go
            // ahead. When the movement is in fallback, a typed fault is thrown before anything is
            // logged or queued.
            if (result != null && result.Any() && result.First().IsFallbackProcedure)
            {
                throw new FaultException<DeclarationCannotBeSentWhenAssociatedMovementInFallbackFault>(
                    new DeclarationCannotBeSentWhenAssociatedMovementInFallbackFault(),
                    new FaultReason("Unable to send CTC arrival, movement is in fallback"));
            }

            // With no deletion reason, CreateHeliosMessagePayload produces the plain declaration
            // JSON.
            var messagePayload = CreateHeliosMessagePayload(traderReference, localReferenceNumber, null);
            // Returns null if logging fails. Unlike the NCTS paths, the send still goes ahead;
            // only the "MessageId" metadata entry is left out.
            var messageId = CreateMessageLog(messagePayload, "SendCtcDeclaration");

            var outboundMessagePayload = new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Request,
                MessageType = HeliosMessageType.Ctc,
                MessageAction = "SendCtcDeclaration",
                MessageContent = messagePayload
            };

            outboundMessagePayload.AddMetaDataValue("RequestKey", "SendCtcDeclaration");
            outboundMessagePayload.AddMetaDataValue("LocalReferenceNumber", localReferenceNumber);
            outboundMessagePayload.AddMetaDataValue("TraderReference", traderReference);
            if (messageId.HasValue)
            {
                outboundMessagePayload.AddMetaDataValue("MessageId", messageId.Value.ToString());
            }

            Logger.Debug(x => x.Message("About to send message to Helios gateway for message payload: {0}{1}", Environment.NewLine, messagePayload));
            // Queued first. The status event and cache expiry follow, so a failure in either of
            // them happens after the message has already been posted.
            m_OutboundMessageQueue.Send(outboundMessagePayload);

            // The event is serialised to XML and published synchronously. The declaration status
            // date is local time.
            PublishPubSubEvent(
                "ctcDeclarationStatusUpdateEvent",
                new CtcDeclarationStatusUpdateEventPayload
                    {
                        DeclarationStatus = "Submitting declaration",
                        DeclarationStatusDate = DateTime.Now,
                        LocalReferenceNumber = localReferenceNumber,
                        TraderReference = traderReference,
                    });
            // Builds a key such as "ICtcDeclaration_TR1" for trader reference "TR1". The prefix is
            // a literal here, while the arrival and unloading remarks paths build theirs with
            // nameof.
            var cacheKey = string.Format("{0}_{1}", "ICtcDeclaration", traderReference);

            Logger.Debug(x => x.Message("Expiring cache with key: [{0}]", cacheKey));
            m_CacheServiceClient.Expire(cacheKey); // For LRN changes

            return new SendCtcDeclarationResponse();
        }

        /// <summary>
        /// Cancel Ctc declaration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CancelCtcDeclarationResponse CancelCtcDeclaration(CancelCtcDeclarationRequest request)
        {
            // Unlike SendCtcDeclaration, there is no fallback check, no OperationBehavior
            // transaction setting and no cache expiry.
            var localReferenceNumber = request.LocalReferenceNumber;
            var traderReference = request.TraderReferenceNumber;

            Logger.Debug(x => x.Message("Processing request to cancel CTC declaration for LRN: [{0}] and Trader Reference: [{1}]", localReferenceNumber, traderReference));

            Logger.Debug(x => x.Message("Creating HeliosMessagePayload for Declaration matching Treader Reference: {0} and LRN: {1}", traderReference, localReferenceNumber));
            // Passing the reason makes CreateHeliosMessagePayload produce cancellation JSON. If
            // the reason is null or empty, it produces declaration JSON instead. That JSON is only
            // written to the log, while the queue always receives the cancellation message built
            // below.
            var messagePayload = CreateHeliosMessagePayload(traderReference, localReferenceNumber, request.ReasonForDeletion);

            // Null when logging fails; the send still goes ahead, without "MessageId" metadata.
            var messageId = CreateMessageLog(messagePayload, "CancelCtcDeclaration");

            // This serialised cancellation message becomes the queued content, independent of the
            // string logged above.
            var cancelDeclarationMessage = new CancelCtcDeclarationMessage
            {
                LocalReferenceNumber = request.LocalReferenceNumber,
                TraderReference = request.TraderReferenceNumber,
                Reason = request.ReasonForDeletion
            };

            var outboundMessagePayload = new HeliosMessagePayload
            {
                MessageType = HeliosMessageType.Ctc,
                MessageAction = "CancelCtcDeclaration",
                CommunicationType = MessageCommunicationType.Request,
                MessageContent = JsonConvert.SerializeObject(cancelDeclarationMessage)
            };

            outboundMessagePayload.AddMetaDataValue("RequestKey", "CancelCtcDeclaration");
            outboundMessagePayload.AddMetaDataValue("LocalReferenceNumber", localReferenceNumber);
            outboundMessagePayload.AddMetaDataValue("TraderReference", traderReference);
            if (messageId.HasValue)
            {
                outboundMessagePayload.AddMetaDataValue("MessageId", messageId.Value.ToString());
            }

            Logger.Debug(x => x.Message("About to send message to Helios gateway for message payload: {0}{1}", Environment.NewLine, messagePayload));
            m_OutboundMessageQueue.Send(outboundMessagePayload);

            // Published after the send; the status text is fixed rather than looked up, unlike the
            // arrival and unloading remarks paths.
            PublishPubSubEvent(
                "ctcDeclarationStatusUpdateEvent",
                new CtcDeclarationStatusUpdateEventPayload
                {
                    DeclarationStatus = "Cancellation request submitting",
                    DeclarationStatusDate = DateTime.Now,
                    LocalReferenceNumber = localReferenceNumber,
                    TraderReference = traderReference,
                });

            return new CancelCtcDeclarationResponse();
        }

        /// <summary>
        /// Send Ctc arrival to Helios Gateway
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public SendCtcArrivalResponse SendCtcArrival(SendCtcArrivalRequest request)
        {
            // Fetches, validates, logs, queues, publishes and expires the cache, in that order.
            // Any failure before the send throws, so nothing is queued.
            var movementReferenceNumber = request.MovementReferenceNumber;
            var traderReference = request.TraderReferenceNumber;
            Logger.Debug(x => x.Message("Processing request to sent CTC arrival for MRN: [{0}] and Trader Reference: [{1}]", movementReferenceNumber, traderReference));

            // Retrieve CTC arrival
            Logger.Debug(x => x.Message(string.Format("Retrieving CTC arrival with Trader Reference [{0}]", request.TraderReferenceNumber)));
            // The arrival is found by trader reference and movement reference number. A null
            // result ends the call with InvalidOperationException rather than a typed fault.
            var ctcArrival = m_CtcServiceClient.GetCtcArrival(traderReference, movementReferenceNumber);
            if (ctcArrival == null)
            {
                Logger.Error(x => x.Message("Failed to retrieve CTC arrival for MRN: [{0}] and Trader Reference: [{1}]", movementReferenceNumber, traderReference));
                throw new InvalidOperationException("CTC arrival does not exist");
            }

            // Validate CTC arrival
            Logger.Debug(x => x.Message("Validating  CTC arrival with ID matching: [{0}]", ctcArrival.Id));
            // First of two validation passes: the injected controller's rule errors produce
            // CtcArrivalSendValidationFault, which carries their error messages.
            var ctcValidationErrors = m_ValidationController.Validate(ctcArrival);
            if (ctcValidationErrors.Any())
            {
                throw new FaultException<CtcArrivalSendValidationFault>(
                    new CtcArrivalSendValidationFault
                        {
                            ValidationErrors = ctcValidationErrors.Select(x => x.ErrorMessage).ToList()
                        },
                    new FaultReason("Unable to send CTC arrival, error level validation rules detected"));
            }

            // Second pass: the arrival's own validation at Error level for commit. Any messages
            // become CtcArrivalValidationFault, a different fault type from the first pass.
            var validationResults = ValidateCtcArrival(ctcArrival);
            if (validationResults.Any())
            {
                throw new FaultException<CtcArrivalValidationFault>(
                    new CtcArrivalValidationFault
                        {
                            ValidationErrors = validationResults
                        },
                    new FaultReason("CTC arrival is invalid"));
            }

            var messagePayload = CreateHeliosArrivalMessagePayload(traderReference, movementReferenceNumber);
            // Null when logging fails; the send continues without "MessageId" metadata.
            var messageId = CreateMessageLog(messagePayload, "SendCtcArrival");

            var outboundMessagePayload = new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Request,
                MessageType = HeliosMessageType.Ctc,
                MessageAction = "SendCtcArrival",
                MessageContent = messagePayload
            };

            outboundMessagePayload.AddMetaDataValue("RequestKey", "SendCtcArrival");
            outboundMessagePayload.AddMetaDataValue("MovementReferenceNumber", movementReferenceNumber);
            outboundMessagePayload.AddMetaDataValue("TraderReference", traderReference);
            if (messageId.HasValue)
            {
                outboundMessagePayload.AddMetaDataValue("MessageId", messageId.Value.ToString());
            }

            Logger.Debug(x => x.Message("About to send message to Helios gateway for message payload: {0}{1}", Environment.NewLine, messagePayload));
            m_OutboundMessageQueue.Send(outboundMessagePayload);

            // The status is looked up by code, and its Description becomes the status text in the
            // published event.
            var ctcStatus = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code = {0}", CtcStatusCodes.ArrivalSubmitting);
            PublishPubSubEvent("ctcArrivalStatusUpdateEvent",
                               new CtcArrivalStatusUpdateEventPayload
                                   {
                                       ArrivalStatus = ctcStatus.Description,
                                       ArrivalStatusDate = DateTime.Now,
                                       MovementReferenceNumber = movementReferenceNumber,
                                       TraderReference = traderReference
                                   });
            
            // With nameof this yields, for example, "ICtcArrival_TR1" for trader reference "TR1".
            var cacheKey = string.Format("{0}_{1}", nameof(ICtcArrival), traderReference);
            Logger.Debug(x => x.Message("Expiring cache with key: [{0}]", cacheKey));
            m_CacheServiceClient.Expire(cacheKey); // For LRN changes

            return new SendCtcArrivalResponse();
        }

        /// <summary>
        /// Returns the error messages from validating the arrival up to and including Error level
        /// with commit semantics. An empty list means it may be sent.
        /// </summary>
        private IList<string> ValidateCtcArrival(ICtcArrival objectToValidate)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit,
            };

            // The Validate results are turned into a list before projecting, and the messages are
            // returned as a new list.
            return objectToValidate.Validate(context).ToList().Select(validationResult => validationResult.ErrorMessage).ToList();
        }

        /// <summary>
        /// Send Ctc unloading remarks to Helios Gateway
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SendCtcUnloadingRemarksResponse SendCtcUnloadingRemarks(SendCtcUnloadingRemarksRequest request)
        {
            // Follows the same order as SendCtcArrival, with unloading remarks types, faults,
            // status code and cache key.
            var movementReferenceNumber = request.MovementReferenceNumber;
            var traderReference = request.TraderReferenceNumber;
            Logger.Debug(x => x.Message("Processing request to sent CTC unloading remarks for MRN: [{0}] and Trader Reference: [{1}]", movementReferenceNumber, traderReference));

            // Retrieve CTC unloading remarks
            Logger.Debug(x => x.Message(string.Format("Retrieving CTC unloading remarks with Trader Reference [{0}]", request.TraderReferenceNumber)));
            var ctcUnloadingRemarksResult = m_CtcServiceClient.GetCtcUnloadingRemarks(traderReference, movementReferenceNumber);
            // The null-conditional check throws the same exception whether the whole result or
            // only its CtcUnloadingRemarks is missing.
            if (ctcUnloadingRemarksResult?.CtcUnloadingRemarks == null)
            {
                Logger.Error(x => x.Message("Failed to retrieve CTC unloading remarks for MRN: [{0}] and Trader Reference: [{1}]", movementReferenceNumber, traderReference));
                throw new InvalidOperationException("CTC unloading remarks does not exist");
            }

            // Validate CTC unloading remarks
            Logger.Debug(x => x.Message("Validating  CTC Unloading Remarks with ID matching: [{0}]", ctcUnloadingRemarksResult.CtcUnloadingRemarks.Id));
            // Controller rule errors produce CtcUnloadingRemarksSendValidationFault; the entity's
            // own validation below produces a different fault type.
            var ctcValidationErrors = m_ValidationController.Validate(ctcUnloadingRemarksResult.CtcUnloadingRemarks);
            if (ctcValidationErrors.Any())
            {
                throw new FaultException<CtcUnloadingRemarksSendValidationFault>(
                    new CtcUnloadingRemarksSendValidationFault
                    {
                        ValidationErrors = ctcValidationErrors.Select(x => x.ErrorMessage).ToList()
                    },
                    new FaultReason("Unable to send CTC Unloading Remarks, error level validation rules detected"));
            }

            var validationResults = ValidateCtcUnloadingRemarks(ctcUnloadingRemarksResult.CtcUnloadingRemarks);
            if (validationResults.Any())
            {
                throw new FaultException<CtcUnloadingRemarksValidationFault>(
                    new CtcUnloadingRemarksValidationFault
                    {
                        ValidationErrors = validationResults
                    },
                    new FaultReason("CTC Unloading Remarks is invalid"));
            }

            var messagePayload = CreateHeliosUnloadingRemarksMessagePayload(traderReference, movementReferenceNumber);
            // Null when logging fails; the send continues without "MessageId" metadata.
            var messageId = CreateMessageLog(messagePayload, "SendCtcUnloadingRemarks");

            var outboundMessagePayload = new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Request,
                MessageType = HeliosMessageType.Ctc,
                MessageAction = "SendCtcUnloadingRemarks",
                MessageContent = messagePayload
            };
            outboundMessagePayload.AddMetaDataValue("RequestKey", "SendCtcUnloadingRemarks");
            outboundMessagePayload.AddMetaDataValue("MovementReferenceNumber", movementReferenceNumber);
            outboundMessagePayload.AddMetaDataValue("TraderReference", traderReference);
            if (messageId.HasValue)
            {
                outboundMessagePayload.AddMetaDataValue("MessageId", messageId.Value.ToString());
            }

            Logger.Debug(x => x.Message("About to send message to Helios gateway for message payload: {0}{1}", Environment.NewLine, messagePayload));
            m_OutboundMessageQueue.Send(outboundMessagePayload);

            // The status description comes from the lookup found by the unloading remarks
            // submitting code.
            var ctcStatus = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code = {0}", CtcStatusCodes.UnloadingRemarksSubmitting);
            PublishPubSubEvent("ctcUnloadingRemarksStatusUpdateEvent",
                               new CtcUnloadingRemarksStatusUpdateEventPayload
                                   {
                                       UnloadingRemarksStatus = ctcStatus.Description,
                                       UnloadingRemarksStatusDate = DateTime.Now,
                                       MovementReferenceNumber = movementReferenceNumber,
                                       TraderReference = traderReference
                                   });

            // Yields, for example, "ICtcUnloadingRemarks_TR1" for trader reference "TR1".
            var cacheKey = string.Format("{0}_{1}", nameof(ICtcUnloadingRemarks), traderReference);
            Logger.Debug(x => x.Message("Expiring cache with key: [{0}]", cacheKey));
            m_CacheServiceClient.Expire(cacheKey); // For LRN changes

            return new SendCtcUnloadingRemarksResponse();
        }

        /// <summary>
        /// Same rules as ValidateCtcArrival: Error level, up to that level, commit. An empty list
        /// means no blocking errors.
        /// </summary>
        private IList<string> ValidateCtcUnloadingRemarks(ICtcUnloadingRemarks objectToValidate)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit,
            };

            return objectToValidate.Validate(context).ToList().Select(validationResult => validationResult.ErrorMessage).ToList();
        }

        /// <summary>
        /// Serialises the event object to XML and publishes it synchronously to "multicast". Any
        /// publish failure reaches the calling operation after its message has already been queued.
        /// </summary>
        private void PublishPubSubEvent(string eventName, object objectToSerialise)
        {
            var xml = m_XmlSerialization.SerializeObjectToXml(objectToSerialise);

            var publicationMessage = new PublicationMessage
            {
                Sender = "MpeService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = xml,
            };

            PublisherService.PublishMessageSync(publicationMessage);
        }

        /// <summary>
        /// Message log writer for the CTC paths. It returns the new id, or null when the service
        /// returns no id or when any exception is thrown. Exceptions are logged as warnings and not
        /// rethrown, so logging never blocks a send.
        /// </summary>
        private int? CreateMessageLog(string messagePayload, string messageType)
        {
            Logger.Debug(x => x.Message("Invoking Message Log Service to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload));
            try
            {
                var now = DateTime.Now;
                // The process URI is the message type under a fixed prefix, for example ending
                // "\ctc\SendCtcArrival". The user id comes from credentials attached to the
                // current WCF operation, if any.
                var response = MessageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
                {
                    MessageLog = new MessageLogDto
                        {
                            CreatedOn = now,
                            Gateway = "Helios",
                            Message = messagePayload,
                            ProcessUri = string.Format(@"helios\ctc\{0}", messageType),
                            MessageType = messageType,
                            Direction = "OUT",
                            SentOn = now,
                            State = "Transmitting",
                            UserId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId,
                            ModifiedOn = now
                        }
                });

                // Either a missing response or a missing MessageLog gives null here; that case is
                // logged as a warning and returned as null.
                var messageId = response?.MessageLog?.MessageId;
                if (messageId != null)
                {
                    Logger.Debug(x => x.Message("Created message log successfully with MessageID: [{0}]", messageId.Value));
                }
                else
                {
                    Logger.Warn(x => x.Message("Failed to created message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload));
                }

                return messageId;
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred when attempting to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload)
                    .Exception(e));
            }

            return null; // To indicate that the message log was not created successfully
        }

        #region Gateway specific methods

        /// <summary>
        /// Reads the caller's credential from the operation context through an extension method; a
        /// null credential is logged and returned as null.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if(credential == null) { Logger.Debug("No Credentials found in the request headers."); }
            return credential;
        }

        /// <summary>
        /// Serialises only the trader reference and movement reference number; the gateway receives
        /// these identifiers rather than the full arrival.
        /// </summary>
        private string CreateHeliosArrivalMessagePayload(string traderReference, string movementReferenceNumber)
        {
            var message = new HeliosSendCtcArrival
                              {
                                  TraderReference = traderReference,
                                  MovementReferenceNumber = movementReferenceNumber
                              };

            return JsonConvert.SerializeObject(message);
        }

        /// <summary>
        /// Same shape as the arrival payload, for unloading remarks.
        /// </summary>
        private string CreateHeliosUnloadingRemarksMessagePayload(string traderReference, string movementReferenceNumber)
        {
            var message = new HeliosSendCtcUnloadingRemarks
            {
                TraderReference = traderReference,
                MovementReferenceNumber = movementReferenceNumber
            };

            return JsonConvert.SerializeObject(message);
        }

        /// <summary>
        /// Picks the message shape from the reason. For example, reason "duplicate" gives
        /// cancellation JSON with TraderReference, LocalReferenceNumber and Reason, while null or
        /// "" gives declaration JSON with only the two references.
        /// </summary>
        private string CreateHeliosMessagePayload(string traderReference, string localReferenceNumber, string reasonForDeletion)
        {
            if (!string.IsNullOrEmpty(reasonForDeletion))
            {
                var message = new CancelCtcDeclarationMessage
                              {
                                  TraderReference = traderReference,
                                  LocalReferenceNumber = localReferenceNumber,
                                  Reason = reasonForDeletion
                              };

                return JsonConvert.SerializeObject(message);
            }
            var declarationMessage = new HeliosSendCtcDeclaration
                              {
                                  TraderReference = traderReference,
                                  LocalReferenceNumber = localReferenceNumber
                              };

            return JsonConvert.SerializeObject(declarationMessage);
        }

        #endregion

        /// <summary>
        /// This is a transitional method
        /// </summary>
        /// <param name="unloadingRemarksIdentifier"></param>
        /// <param name="userInformation"></param>
        private void ProcessNctsUnloadingRemarksViaHeliosGateway(IEntityIdentifier unloadingRemarksIdentifier, IUserInformation userInformation)
        {
            // Fetches the unloading remarks, maps them with GetUnloadingRemarksPayload and sends
            // them by the same log-then-queue pattern as the other NCTS gateway methods.
            Logger.Debug(a => a.Message("Invoke NCTS Service to Get Unloading remarks."));
            var unloadingRemarks = NctsServiceClient.GetNctsUnloadingRemarks(unloadingRemarksIdentifier);
            Logger.Debug(a => a.Message("Mapping Unloading remarks to message payload"));
            var heliosPayload = GetUnloadingRemarksPayload(unloadingRemarks);

            var messagePayload = new HeliosMessagePayload
                {
                    CommunicationType = MessageCommunicationType.Request,
                    MessageType = HeliosMessageType.Ncts,
                    MessageAction = "SendNctsUnloadingRemarks",
                    MessageContent =  JsonConvert.SerializeObject(heliosPayload)
                };

            // The local reference number is read from the movement; CreateMessageLog reads it
            // back, so it must be set before that call.
            messagePayload.AddMetaDataValue("LocalReferenceNumber", unloadingRemarks.Movement.LocalReferenceNumber);
            messagePayload.AddMetaDataValue("Gateway", "NCTS");
            messagePayload.AddMetaDataValue("TargetCspSystem", "LiveSystem");
            messagePayload.AddMetaDataValue("RequestKey", "SaveNCTSUnloadingRemarks");

            // Logged with state "Submitting" and no sender. The "MessageId" metadata records the
            // returned id, or "-1" on failure.
            var messageId = CreateMessageLog(unloadingRemarksIdentifier, messagePayload, "Submitting", "CUSDEC 044", null, userInformation);
            messagePayload.AddMetaDataValue("MessageId", messageId.ToString());
            
            // Only the movement status changes here; there is no separate unloading remarks status
            // or lock.
            if (messageId > -1)
            {
                var nctsStatus = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", Guid.Parse("0DB9F343-BB62-4605-B2A4-9FC00086FB9E"));
                NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(unloadingRemarks.Movement), nctsStatus);

                Logger.Debug(x => x.Message("Message Log created successfully with ID [{0}]. Sending NCTS Unloading remarks to Helios Gateway", messageId));
                m_OutboundMessageQueue.Send(messagePayload);

                // The history entry is written only after the send.
                UpdateMovementStatusHistory(unloadingRemarks.Movement.Id, "Unloading Remarks Transmitted", "IE044 Message sent");
            }
            else
            {
                // Failure branch: the movement gets a fixed failure status, and nothing is queued
                // or recorded in history.
                Logger.Debug(x => x.Message("Updating NCTS movement to indicate that the NCTS Unloading remarks with ID: [{0}] was not sent", unloadingRemarks.Id));
                var nctsStatus = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", Guid.Parse("EB160084-BB1B-4BC3-850E-9FC000873ABC"));
                NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(unloadingRemarks.Movement), nctsStatus);
            }
        }

        /// <summary>
        /// Builds the gateway shape and trims every string, keeping nulls as null; for example, a
        /// code " GB " becomes "GB". The remark language is fixed, and item lines are added only in
        /// the case below.
        /// </summary>
        private HeliosUnloadingRemarksMessagePayload GetUnloadingRemarksPayload(INctsUnloadingRemarks unloadingRemarks)
        {
            var result = new HeliosUnloadingRemarksMessagePayload
            {
                LocalReferenceNumber = unloadingRemarks.Movement.LocalReferenceNumber != null ? unloadingRemarks.Movement.LocalReferenceNumber.Trim() : null,
                UnloadingRemarksToSave = new HeliosUnloadingRemarks
                {
                    ActualTotalGrossMass = unloadingRemarks.TotalGrossMass,
                    ActualTotalNumberOfItems = unloadingRemarks.TotalNumberOfItems,
                    ActualTotalNumberOfPackages = unloadingRemarks.TotalNumberOfPackages,
                    Conform = unloadingRemarks.Conform,
                    StateOfSeals = unloadingRemarks.StateOfSeals,
                    NationalityOfMeansOfTransport = unloadingRemarks.NationalityOfMeansOfTransportAtDeparture != null && unloadingRemarks.NationalityOfMeansOfTransportAtDeparture.IsoCode != null ? unloadingRemarks.NationalityOfMeansOfTransportAtDeparture.IsoCode.Trim() : null,
                    Remark = unloadingRemarks.UnloadingRemarks != null ? unloadingRemarks.UnloadingRemarks.Trim() : null,
                    RemarkLanguage = "EN",
                    UnloadingCompletion = unloadingRemarks.UnloadingCompletion,
                    Items = new List<HeliosUnloadingRemarksItem>(),
                    UnloadingDate = unloadingRemarks.UnloadingDate
                }
            };

            // Items are copied only when Conform is false. For any other value, or a null item
            // collection, the payload carries an empty Items list.
            if (unloadingRemarks.Items != null && unloadingRemarks.Conform == false)
            {
                foreach (var item in unloadingRemarks.Items)
                {
                    result.UnloadingRemarksToSave.Items.Add(new HeliosUnloadingRemarksItem
                    {
                        ActualCommodityCode = item.CommodityCode != null ? item.CommodityCode.Trim() : null,
                        ActualGrossMass = item.GrossMass,
                        ActualNetMass = item.NetMass,
                        ItemNumber = item.ItemNumber
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// This is a transitional method
        /// </summary>
        /// <param name="declarationIdentifier"></param>
        /// <param name="userInformation"></param>
        private void ProcessNctsDeclarationViaHeliosGateway(IEntityIdentifier declarationIdentifier, IUserInformation userInformation)
        {
            // Same log-then-queue pattern as the cancellation path. On success it locks the
            // declaration and sets its status, but leaves the movement status unchanged.
            Logger.Debug(x => x.Message("License enabled for NCTS (CTC). Preparing Declaration with ID: [{0}] to forward to Helios Gateway", declarationIdentifier.Id));
            var declarationToSend = NctsServiceClient.GetDeclaration(declarationIdentifier);

            var heliosDeclarationPayload = NctsDeclarationToHeliosPayloadMapper.MapDeclaration(declarationToSend);

            var messagePayload = new HeliosMessagePayload
            {
                MessageType = HeliosMessageType.Ncts,
                MessageAction = "SendNctsDeclaration",
                CommunicationType = MessageCommunicationType.Request,
                MessageContent = JsonConvert.SerializeObject(heliosDeclarationPayload),
            };

            messagePayload.AddMetaDataValue("LocalReferenceNumber", declarationToSend.NctsMovement.LocalReferenceNumber);
            messagePayload.AddMetaDataValue("Gateway", "NCTS");
            messagePayload.AddMetaDataValue("TargetCspSystem", "LiveSystem");
            messagePayload.AddMetaDataValue("RequestKey", "SaveNCTSDeclaration");

            // Passes the declaration's SenderId as the log sender and "Submitting" as the state.
            var messageId = CreateMessageLog(declarationIdentifier, messagePayload, "Submitting", "CUSDEC 015", declarationToSend.SenderId, userInformation);
            messagePayload.AddMetaDataValue("MessageId", messageId.ToString());

            if (messageId > -1)
            {
                // The lock is applied before the status change and the send. A failure in either
                // service call throws before anything is queued.
                NctsServiceClient.ToggleNctsDeclarationLockState(declarationIdentifier, NctsDeclarationLockType.Lock);
                NctsServiceClient.UpdateNctsDeclarationStatus(declarationIdentifier, Guid.Parse("28DED4C8-AB94-4E8A-A0A6-9F8E00A7FC8B"));

                Logger.Debug(x => x.Message("Message Log created successfully with ID [{0}]. Sending NCTS declaration to Helios Gateway", messageId));
                m_OutboundMessageQueue.Send(messagePayload);
                
                // Recorded after the queue send, with the fixed text for the transmitted
                // declaration.
                UpdateMovementStatusHistory(declarationToSend.NctsMovement.Id, "Declaration Transmitted", "IE015 Message sent");
            }
            else
            {
                Logger.Debug(x => x.Message("Updating NCTS Declaration and movement to indicate that the NCTS Declaration with ID: [{0}] was not sent", declarationToSend.Id));
                // Failure branch: the declaration and its movement each get a fixed failure
                // status, and nothing is queued.
                NctsServiceClient.UpdateNctsDeclarationStatus(declarationIdentifier, Guid.Parse("8155CFBB-4E5F-4180-8099-9F8E00A813D7"));
                var nctsStatus = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", Guid.Parse("605AC01A-C652-46B7-8F44-A05C00D039C6"));
                NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declarationToSend.NctsMovement), nctsStatus);
            }
        }
        

        /// <summary>
        /// Creates a history entity through the entities provider, stamps it with local time and
        /// records it through the NCTS service. Callers run it only after a successful queue send.
        /// </summary>
        private void UpdateMovementStatusHistory(Guid nctsMovementId, string status, string details)
        {
            var movementStatusHistory = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementStatusHistory>();
            movementStatusHistory.NctsMovementId = nctsMovementId;
            movementStatusHistory.Status = status;
            movementStatusHistory.Details = details;
            movementStatusHistory.EventTime = DateTime.Now;

            Logger.DebugFormat("About to call RecordMovementStatusHistory for Ncts movement id [{0}]", nctsMovementId);
            NctsServiceClient.RecordMovementStatusHistory(movementStatusHistory);
        }

        /// <summary>
        /// Message log writer for the NCTS paths. It wraps the payload JSON and its
        /// "LocalReferenceNumber" metadata in an outer JSON document, so the logged message holds
        /// the payload as an escaped string. It returns the new id, or -1 on any exception.
        /// </summary>
        private int CreateMessageLog(IEntityIdentifier entityIdentifier,
                                     HeliosMessagePayload payload,
                                     string state, string messageType, string sender, 
                                     IUserInformation submittingUser)
        {
            // One timestamp is used for submitted, created, sent and modified times, so all four
            // match exactly.
            var dateSubmitted = DateTime.Now;
            var outboundMessage = new OutboundNctsMessageContent
            {
                NctsDeclarationPayload = payload.MessageContent,
                LocalReferenceNumber = payload.GetMetaDataValue("LocalReferenceNumber"),
                SubmittedBy = submittingUser != null ? submittingUser.UserName : null,
                SubmittedOn = dateSubmitted,
            };

            try
            {
                var request = new CreateMessageLogRequest
                    {
                        MessageLog = new MessageLogDto
                            {
                                Message = JsonConvert.SerializeObject(outboundMessage),
                                CreatedOn = dateSubmitted,
                                Direction = "Out",
                                Gateway = "CTC via Helios",
                                SentOn = dateSubmitted,
                                ModifiedOn = dateSubmitted,
                                EntityType = entityIdentifier.EntityType,
                                EntityId = entityIdentifier.Id,
                                State = state,
                                ProcessUri = payload.MessageAction,
                                MessageType = messageType,
                                Sender = sender,
                                Recipient = "NCTS",
                                UserId = submittingUser?.Id
                            }
                    };
                // A null response or MessageLog throws inside the try, so it is caught and
                // reported as -1 like any other failure.
                var mlsClient = MessageLogServiceClient;
                var response = mlsClient.CreateMessageLog(request);
                return response.MessageLog.MessageId;
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured upon creating message log for Cds Declration ID: [{0}].", entityIdentifier.Id)).Exception(exception));
                // Callers treat -1 as "not logged": they test messageId > -1 before locking,
                // updating statuses or queueing.
                return -1;
            }
            
        }

        /// <summary>
        /// Returns true when any licence module name equals "NCTS (CTC)" in any letter case; "ncts
        /// (ctc)" also matches. Errors are logged and rethrown, so a failing licence service fails
        /// the request instead of sending it to the orchestration route.
        /// </summary>
        private bool IsOrganisationLicensedForNctsCtc()
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking licence service to GetLicense"));
                var licence = LicenceServiceClient.GetLicence();
                Logger.Debug(x => x.Message("Checking licence to see if 'NCTS (CTC)' is enabled"));
                return licence.ModuleNames.Any(x => x.Equals("NCTS (CTC)", StringComparison.InvariantCultureIgnoreCase)) ;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to query licence to see if NCTS (CTC) is enabled.").Exception(e));
                throw;
            }
        }

        #endregion
    }
}
