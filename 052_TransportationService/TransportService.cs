/*
 * Defines the core of the transportation service: the injected dependencies, lazily created
 * clients for other services, the air waybill lock object, the constructor, driver validation, and
 * the helpers that link collection and delivery notes to their parents. With PerCall instance
 * mode, WCF builds a new instance for each call, so cached clients last only for that call. Most
 * client properties create their client through m_ServiceClientFactory on first use and keep it in
 * a field. The link helpers route on the parent's entity type name to either the entity linking
 * service or the job service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Interfaces;
using CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter;
using CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Server.Client.Shipment;
using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.TransportationService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class TransportService : ITransportationService
    {
        #region Ctor and Fields

        /// <summary>
        /// This is the data provider used for the persistence reads and writes in the service
        /// operations.
        /// </summary>
        private readonly ITransportationDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Source of most of the service clients below; PublisherService is the one property that
        /// constructs its client directly instead.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ICollectionNoteProvider m_CollectionNoteProvider;
        private readonly IDeliveryNoteProvider m_DeliveryNoteProvider;
        private readonly IAirWaybillProvider m_AirWaybillProvider;
        private readonly IBarcodeLabelProvider m_BarcodeLabelProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IConsignmentSecurityDeclarationProvider m_ConsignmentSecurityDeclarationProvider;
        /// <summary>
        /// This and the other client fields are not readonly because their properties fill them on
        /// first access.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private IPublisherServiceClient m_PublisherService;
        private IJobServiceClient m_JobService;
        private IUserServiceClient m_UserService;
        private ICrmServiceClient m_CrmService;
        private ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;
        private IShipmentServiceClient m_ShipmentService;
        private IDocumentStoreServiceClient m_DocumentStoreServiceClient;

        /// <summary>
        /// Created once per service instance. The credential is taken from OperationContext.Current
        /// at first access, and it stays on this client for any later use in the same instance.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingService
        {
            get
            {
                if (null == m_EntityLinkingService)
                {
                    m_EntityLinkingService =
                        m_ServiceClientFactory.GetServiceClient<
                            IEntityLinkingServiceClient>();
                    m_EntityLinkingService.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                }
                return m_EntityLinkingService;
            }
        }

        /// <summary>
        /// Unlike EntityLinkingService, this property sets no credential on the client.
        /// </summary>
        private IShipmentServiceClient ShipmentService
        {
            get
            {
                if (null == m_ShipmentService)
                {
                    m_ShipmentService =
                        m_ServiceClientFactory.GetServiceClient<
                            IShipmentServiceClient>();
                }
                return m_ShipmentService;
            }
        }

        private IPublisherServiceClient PublisherService
        {
            // Built with its own constructor rather than the factory, and cached through the
            // null-coalescing assignment.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        /// <summary>
        /// As with EntityLinkingService, the credential is captured from the current operation
        /// context only when the client is first created.
        /// </summary>
        private IJobServiceClient JobService
        {
            get
            {
                if (null == m_JobService)
                {
                    m_JobService = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                    m_JobService.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                }
                return m_JobService;
            }
        }

        /// <summary>
        /// Cached without setting a credential on the client.
        /// </summary>
        private IUserServiceClient UserService
        {
            get
            {
                return m_UserService ??
                       (m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
            }
        }

        /// <summary>
        /// Cached without setting a credential on the client.
        /// </summary>
        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                return m_CrmService ??
                       (m_CrmService = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>());
            }
        }

        /// <summary>
        /// Not cached: each read of this property asks the factory for a new client and sets the
        /// credential again. Keep the result in a local when making several calls.
        /// </summary>
        private IExportMessageProcessingServiceClient ExportMessageProcessingServiceClient
        {
            get
            {
                var exportMessageProcessingService =
                    m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>();
                exportMessageProcessingService.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                return exportMessageProcessingService;
            }
        }

        /// <summary>
        /// Cached on first use with no credential set; it is used by the configuration read
        /// operations.
        /// </summary>
        private ITransportationConfigurationServiceClient TransportationConfigurationServiceClient
        {
            get
            {
                return m_TransportationConfigurationServiceClient ??
                       (m_TransportationConfigurationServiceClient =
                        m_ServiceClientFactory.GetServiceClient
                            <ITransportationConfigurationServiceClient>());
            }
        }

        /// <summary>
        /// Cached on first use without a credential.
        /// </summary>
        private IDocumentStoreServiceClient DocumentStoreServiceClient
        {
            get
            {
                return m_DocumentStoreServiceClient ??
                       (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>());
            }
        }

        /// <summary>
        /// Lock object taken around the stock read and update in AllocateAirWaybillInStock and
        /// around the stock count in GetNumberOfAirWaybillsInStock.
        /// </summary>
        private readonly object m_NextAirWaybillNumberLock = new object();

        #endregion

        /// <summary>
        /// Stores the ten injected dependencies. None of the lazily created service clients is
        /// built here, so constructing the service only assigns fields.
        /// </summary>
        public TransportService(ITransportationDataProvider dataProvider,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService,
            IServiceClientFactory serviceClientFactory,
            ICollectionNoteProvider collectionNoteProvider,
            IDeliveryNoteProvider deliveryNoteProvider,
            IAirWaybillProvider airWaybillProvider,
            IBarcodeLabelProvider barcodeLabelProvider,
            IXmlSerialization xmlSerialization,
            IConsignmentSecurityDeclarationProvider consignmentSecurityDeclarationProvider
            )
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_CollectionNoteProvider = collectionNoteProvider;
            m_DeliveryNoteProvider = deliveryNoteProvider;
            m_AirWaybillProvider = airWaybillProvider;
            m_BarcodeLabelProvider = barcodeLabelProvider;
            m_XmlSerialization = xmlSerialization;
            m_ConsignmentSecurityDeclarationProvider = consignmentSecurityDeclarationProvider;
            m_LookupService = lookupService;
        }

        #region Driver Methods

        // AddDriver: another version; the copy that builds is in TransportServiceWithValidation.cs.

        private void ValidateDriver(IDriverDetail driverToSave)
        {
            // Validates a driver at Commit type, with ValidationLevel Error and mode
            // UpToSpecifiedLevel. It collects every error message and throws an
            // AddDriverValidationFault carrying all of them when any exist. A driver with no
            // errors returns normally.
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // ToList runs the validation once, so the loop below does not enumerate and validate a
            // second time.
            IEnumerable<IValidationError> validationErrors = driverToSave.Validate(validationContext).ToList();

            IList<string> validationErrorMessages = new List<string>();
            foreach (IValidationError validationError in validationErrors)
            {
                validationErrorMessages.Add(validationError.ErrorMessage);
            }

            // For example, two validation errors give a fault whose ValidationErrors holds both
            // messages in the order returned, together with the fixed reason text.
            if (validationErrorMessages.Any())
            {
                throw new FaultException<AddDriverValidationFault>
                        (new AddDriverValidationFault { ValidationErrors = validationErrorMessages }, new FaultReason("Add Driver failed validation"));
            }
        }

        // DeactivateDriver: another version; the copy that builds is in TransportServiceWithValidation.cs.

        // UpdateDriver: another version; the copy that builds is in TransportServiceWithValidation.cs.

        // GetDriver: another version; the copy that builds is in TransportServiceWithValidation.cs.

        // GetDrivers: another version; the copy that builds is in TransportServiceWithValidation.cs.

        // GetDriversByName: another version; the copy that builds is in TransportServiceWithValidation.cs.

        #endregion

        #region Collection Note Methods

        // CreateCollectionNote: another version; the copy that builds is in TransportService.CollectionDeliveryNotes.cs.

        /// <summary>
        /// Link Collection Note to Parent Entity
        /// </summary>
        /// <param name="collectionNoteIdentifier">Collection Note Identifier</param>
        /// <param name="parentIdentifier">Parent Entity Identifier (One of Job, AgentInventory or QuanebexInventory)</param>
        private void LinkCollectionNoteToParentEntity(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier parentIdentifier)
        {
            // Matching is on the exact type name, case included. Quanebex and agent inventory
            // parents go through EntityLinkingService. Job parents go through JobService with the
            // parent identifier first, the reverse of the argument order in the entity linking
            // calls. Any other type throws InvalidOperationException naming the type, and nothing
            // is linked.
            switch (parentIdentifier.EntityType)
            {
                case "IQuanebexInventory":
                    {
                        EntityLinkingService.LinkCollectionNoteToQuanebexInventory(collectionNoteIdentifier, parentIdentifier);
                    }
                    break;
                case "IAgentInventory":
                    {
                        EntityLinkingService.LinkCollectionNoteToAgentInventory(collectionNoteIdentifier, parentIdentifier);
                    }
                    break;
                case "IJobHeader":
                {
                    JobService.LinkCollectionNoteToJob(parentIdentifier, collectionNoteIdentifier);
                    break;
                    }
                default:
                    {
                        throw new InvalidOperationException(string.Format("Cannot link EntityType: [{0}] to a CollectionNote", parentIdentifier.EntityType));
                    }
            }
        }

        #endregion

        #region Delivery Note Methods

        // CreateDeliveryNote: another version; the copy that builds is in TransportService.CollectionDeliveryNotes.cs.

        /// <summary>
        /// Link the Delivery Note to a Parent Entity
        /// </summary>
        /// <param name="delivertNoteIdentifier">Delivery Note Identifer</param>
        /// <param name="parentIdentifier">Parent Entity Identifier (One of Consolidation, Job or Shipment)</param>
        private void LinkDeliveryNoteToParentEntity(
            IEntityIdentifier delivertNoteIdentifier, IEntityIdentifier parentIdentifier)
        {
            // Matching is on the exact type name, case included. Consolidation and shipment
            // parents go through EntityLinkingService with the note first. Job parents go through
            // JobService with the parent first. An unmatched type throws InvalidOperationException
            // and nothing is linked.
            switch (parentIdentifier.EntityType)
            {
                case "IConsolidation":
                    {
                        EntityLinkingService.LinkDeliveryNoteToConsolidation(
                            delivertNoteIdentifier, parentIdentifier);
                    }
                    break;
                case "IShipment":
                    {
                        EntityLinkingService.LinkDeliveryNoteToShipment(
                            delivertNoteIdentifier, parentIdentifier);
                    }
                    break;
                case "IJobHeader":
                    {
                        JobService.LinkDeliveryNoteToJob(
                            parentIdentifier, delivertNoteIdentifier);
                    }
                    break;
                default:
                    {
                        throw new InvalidOperationException(string.Format("Cannot link EntityType: [{0}] to a DeliveryNote", parentIdentifier.EntityType));
                    }
            }
        }

        // GetCollectionNote: another version; the copy that builds is in TransportService.CollectionDeliveryNotes.cs.

        // GetDeliveryNote: another version; the copy that builds is in TransportService.CollectionDeliveryNotes.cs.

        #endregion
    }
}
