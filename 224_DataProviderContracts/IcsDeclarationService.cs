/*
 * Hosts the ICS declaration WCF service: a per-call instance holding injected providers and lazily
 * created clients for the Helios gateway and other services. This part implements declaration
 * creation. Creation rejects a missing or duplicate local reference number, then stamps user and
 * status details and sends the declaration to the gateway. The outgoing message is logged in the
 * background, and only on success is the declaration upserted locally. It is then linked to its
 * parent consolidation, shipment or job and to any associated CDS declarations. Job link updates
 * are published by serializing an entity identifier into a multicast publication message.
 */
namespace CYRETIX.Sequoia.IcsDeclarationService
{
    using System;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Threading;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Constants;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.IcsDeclarationService.Model;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConsolidationService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using CYRETIX.Sequoia.Server.Client.Shipment;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;

    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class IcsDeclarationService : IIcsDeclarationService
    {
        /// <summary>
        /// This provider builds domain entities and identifiers and is passed when reading the
        /// credential from the operation context.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IIcsDataProvider m_DataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;
        private IUserServiceClient m_UserService;

        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        /// <summary>
        /// This field is read only through HeliosGatewayServiceClient, which creates the client on
        /// first use.
        /// </summary>
        private IHeliosGatewayServiceClient m_HeliosGatewayServiceClientDoNotUserDirectly;
        private IShipmentServiceClient m_ShipmentService;
        private IConsolidationServiceClient m_ConsolidationService;
        private IPublisherServiceClient m_PublisherService;
        private IJobServiceClient m_JobService;
        private IEntityLinkingServiceClient m_EntityLinkingService;

        /// <summary>
        /// The service is per-call, so each request creates its clients on first use and reuses
        /// them only within that request.
        /// </summary>
        private IHeliosGatewayServiceClient HeliosGatewayServiceClient
        {
            get
            {
                return
                    m_HeliosGatewayServiceClientDoNotUserDirectly
                    ?? (m_HeliosGatewayServiceClientDoNotUserDirectly =
                        m_ServiceClientFactory.GetServiceClient<IHeliosGatewayServiceClient>());
            }
        }

        private IUserServiceClient UserService
        {
            get { return m_UserService ?? (m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        private IShipmentServiceClient ShipmentService
        {
            get
            {
                return
                    m_ShipmentService
                    ?? (m_ShipmentService = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>());
            }
        }

        private IConsolidationServiceClient ConsolidationService
        {
            get
            {
                return
                   m_ConsolidationService
                   ?? (m_ConsolidationService = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>());
            }
        }

        private IEntityLinkingServiceClient EntityLinkingService
        {
            get
            {
                return
                    m_EntityLinkingService
                    ?? (m_EntityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private IPublisherServiceClient PublisherService
        {
            // Unlike the other clients, the publisher client is constructed directly rather than
            // through the service client factory.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        /// <summary>
        /// The client is created once per instance, but its credential is reset on every access
        /// from the current operation context. When the request has no credential, one is built
        /// with Guid.Empty.
        /// </summary>
        private IJobServiceClient JobService
        {
            get
            {
                if (m_JobService == null)
                {
                    m_JobService = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                }

                var credential = GetCredentialFromOperationContext(OperationContext.Current);

                m_JobService.Credential = credential ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>(
                    Guid.Empty);

                return m_JobService;
            }
        }

        /// <summary>
        /// No service clients are taken here. The properties above create them on first use from
        /// the injected factory.
        /// </summary>
        public IcsDeclarationService(
            IDomainEntitiesProvider domainEntitiesProvider, 
            IServiceClientFactory serviceClientFactory, 
            IIcsDataProvider dataProvider,
            IThreadPoolWrapper threadPoolWrapper,
            ISequoiaEntityLookupService lookupService,
            IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_DataProvider = dataProvider;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;

            m_ThreadPoolWrapper = threadPoolWrapper;
        }

        public CreateIcsDeclarationResponse CreateIcsDeclaration(CreateIcsDeclarationRequest request)
        {
            // A null declaration or an empty LRN is rejected before any mapping or lookup, because
            // the LRN is the key for the duplicate check.
            if (request.IcsDeclaration == null || string.IsNullOrEmpty(request.IcsDeclaration.LocalReferenceNumber))
            {
                Logger.Error(x => x.Message("Request to Create ICS declaration is missing vital information, nothing to do."));

                throw new InvalidOperationException("Request to Create ICS declaration is missing vital information");
            }

            Logger.Debug(
                x => x.Message(
                    "Received request to Create ICS declaration matching Local Reference Number: [{0}]",
                    request.IcsDeclaration.LocalReferenceNumber));

            var response = new CreateIcsDeclarationResponse();

            var declarationToCreate = IcsDeclarationDtoMapper.ToDomain(request.IcsDeclaration, m_DomainEntitiesProvider);

            // CDS identifiers are converted up front. A null list stays null, and an empty list is
            // converted but later skipped by the Any check.
            var associatedCdsDeclarationIdentifiers = request.AssociatedCdsDeclarationIdentifiers != null
                ? request.AssociatedCdsDeclarationIdentifiers.Select(
                    (EntityIdentifierDto id) => EntityIdentifierDtoMapper.ToDomain(id, m_DomainEntitiesProvider)).ToList()
                : null;

            // The duplicate check covers the local store only. An existing record with the same
            // LRN aborts with the not-unique fault before the gateway is called.
            var existingIcsDeclaration = m_DataProvider.GetIcsDeclaration(declarationToCreate.LocalReferenceNumber);

            if (existingIcsDeclaration != null)
            {
                throw new FaultException<IcsDeclarationLocalReferenceNumberNotUniqueFault>(
                    new IcsDeclarationLocalReferenceNumberNotUniqueFault(),
                    new FaultReason(
                        string.Format(
                            "An ICS declaration already exists with LRN: [{0}]",
                            declarationToCreate.LocalReferenceNumber)));
            }
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            if (credential != null)
            {
                // With a credential, CreatedBy gets the user's full name and ModifiedByUserId gets
                // the credential's user id. Without one, both keep whatever the mapped request
                // held.
                var userInformation = UserService.GetUserInformationById(credential.UserId);

                declarationToCreate.CreatedBy = userInformation.FullName;

                declarationToCreate.ModifiedByUserId = credential.UserId;
            }

            // CreatedOn uses local time, while StatusDateTimeUtc uses UTC.
            declarationToCreate.CreatedOn = DateTime.Now;

            Logger.Debug(
                x => x.Message(
                    "Setting Status to Created for ICS declaration matching Local Reference Number: [{0}]",
                    declarationToCreate.LocalReferenceNumber));

            declarationToCreate.DeclarationStatus = IcsDeclarationStatus.Created;

            declarationToCreate.StatusDateTimeUtc = DateTime.UtcNow;

            Logger.Debug(
                x => x.Message(
                    "Calling on Helios Gateway to Create ICS declaration matching Local Reference Number: [{0}]",
                    declarationToCreate.LocalReferenceNumber));

            var messageLog = HeliosGatewayServiceClient.CreateIcsDeclaration(declarationToCreate);

            // A null Errors list counts as success.
            var hasErrors = messageLog.Errors != null && messageLog.Errors.Any();

            var status = hasErrors ? "Failure" : "Declaration Created";

            // The log entry is queued before the error check, so rejected declarations are logged
            // too, with state Failure. For example, a response with two errors records Failure and
            // then throws the validation fault carrying both errors. The entity id passed is the
            // mapped one, because the upsert that returns the stored id comes later.
            CreateMessageLog(messageLog?.Result?.SerializedPayload, @"ics\create", "Helios", status, "IIcsDeclaration", declarationToCreate.Id);

            if (hasErrors)
            {
                throw new FaultException<IcsDeclarationValidationFault>(
                    new IcsDeclarationValidationFault { ValidationErrors = messageLog?.Errors },
                    "Failed to create ICS declaration in Helios");
            }

            // The local record is written only after the gateway accepted the declaration.
            var data = declarationToCreate.ToData();
            var createdDeclarationId = m_DataProvider.UpsertIcsDeclaration(data);

            // The id returned by the upsert replaces the domain id and builds the identifier used
            // for every link below.
            declarationToCreate.Id = createdDeclarationId;

            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IIcsDeclaration>(createdDeclarationId);

            // Only a parent that is an IEntityIdentifier is linked. Its EntityType string chooses
            // consolidation, shipment or job, and any other type links nothing.
            var parentIdentifier = declarationToCreate.Parent as IEntityIdentifier;

            if (parentIdentifier != null)
            {
                if (parentIdentifier.EntityType == "IConsolidation")
                {
                    LinkDeclarationToConsolidation(parentIdentifier, declarationIdentifier);
                }

                if (parentIdentifier.EntityType == "IShipment")
                {
                    LinkDeclarationToShipment(parentIdentifier, declarationIdentifier);
                }

                if (parentIdentifier.EntityType == "IJobHeader")
                {
                    LinkIcsDeclarationToJob(parentIdentifier, declarationIdentifier);
                }
            }

            // This checks the request's list rather than the converted one; the two are null or
            // non-null together.
            if (request.AssociatedCdsDeclarationIdentifiers != null
                && request.AssociatedCdsDeclarationIdentifiers.Any())
            {
                LinkIcsDeclarationToCdsDeclarations(declarationIdentifier, associatedCdsDeclarationIdentifiers);
            }

            // The response object created at the start is returned without any fields set by this
            // method.
            return response;
        }

        private void PublishJobUpdateMessage(
            IEntityIdentifier declarationIdentifier, ICredential credential)
        {
            // A null identifier or a declaration with no linked job ends quietly, and nothing is
            // published.
            if (declarationIdentifier == null)
            {
                return;
            }

            Logger.Debug(
                x => x.Message("About to attempt to invoke the entity linking service to get job linked to ICS declaration"));

            var jobIdentifier = EntityLinkingService
                .GetJobLinkedToIcsDeclaration(declarationIdentifier);

            if (jobIdentifier == null)
            {
                Logger.Debug(
                    string.Format(
                        "No job linked to declaration with ID matching: [{0}] found. No need to publish JobLinksUpdate message",
                        declarationIdentifier.Id));

                return;
            }

            Logger.Debug(
                x => x.Message(
                    string.Format(
                        "About to publish job links update message for JobID: [{0}]",
                        jobIdentifier.Id)));

            // The event goes out under the job's identifier, not the declaration's.
            PublishPubSubMessage(jobIdentifier, "jobLinksUpdate");
        }

        private void PublishPubSubMessage(IEntityIdentifier identifier, string eventName)
        {
            // The identifier is binary-serialized into the byte payload of the publication
            // message.
            var serializedPayload = CYRETIX.Common.Utilities.BinarySerializeObject(identifier);

            PublishMessage(serializedPayload, eventName);
        }

        private void PublishMessage(byte[] serializedPayload, string eventName)
        {
            var publishMessage = new PublicationMessage
            {
                Sender = "IcsDeclarationService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };

            // The message is sent synchronously to the multicast recipient with this service named
            // as sender, so the caller waits for the publish to finish.
            PublisherService.PublishMessageSync(publishMessage);
        }
    }
}
