/*
 * Exposes the shipment operations of a WCF service. Each instance lives for one call only, so
 * every field and cached client here is rebuilt for each request and never shared between callers.
 * Each public operation passes its request straight to a handler method and returns that handler's
 * response, running inside a WCF transaction scope. Downstream service clients are reached through
 * properties that ask the injected factory. Some properties keep the first client for the rest of
 * the call and stamp it with the caller's credential; others ask the factory again on every read.
 * Three private helpers work on a shipment update: one guards that the stored shipment may change,
 * one validates the incoming shipment and one merges it with the stored record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;

using CYRETIX.Sequoia.Server.Client.CdsService;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.ShipmentService.Model;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;

namespace CYRETIX.Sequoia.ShipmentService
{
	/// <summary>
	/// Instance mode 'Per Call' is used so that when a fault occurs, the service object doesn't fault.
	/// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBoundaryErrorHandler]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class ShipmentService : IShipmentService
    {
	    /// <summary>
	    /// Filled on the first read of PublisherService and kept for the rest of this call only,
	    /// because the service runs per call.
	    /// </summary>
	    private IPublisherServiceClient m_PublisherService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Shipment store from the constructor; ProcessShipmentFinalisationFailure reads a shipment
        /// through it and writes it back.
        /// </summary>
        private readonly IShipmentDataProvider m_DataProvider;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        
        /// <summary>
        /// Except m_CdsDeclarationServiceClient, which the constructor sets, the non-readonly
        /// client fields start null and are filled by their matching getters below, so reading a
        /// field directly before its property has been used yields null.
        /// </summary>
        private ICrmServiceClient m_CrmServiceClient;
        private IUserServiceClient m_UserService;
        private IJobServiceClient m_JobServiceClient;
        private readonly IClientIdentityService m_ClientIdentityService;
        private ICacheServiceClient m_CacheServiceClient;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IXmlSerialization m_XmlSerialisation;
        private readonly IShipmentAssociationDataProvider m_ShipmentAssociationDataProvider;
        private IConsolidationServiceClient m_ConsolidationServiceClient;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        /// <summary>
        /// The null-coalescing assignment asks the factory once and caches the client, so later
        /// reads in the same call return the same instance. No credential is attached to this
        /// client, unlike JobServiceClient.
        /// </summary>
        private ICacheServiceClient CacheServiceClient => m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());

        /// <summary>
        /// Built with its own constructor rather than through m_ServiceClientFactory, then cached
        /// the same way as the cache client.
        /// </summary>
        private IPublisherServiceClient PublisherService => m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());

        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                // Tested on every read so the factory is asked at most once per service instance,
                // which with per-call instancing means once per request.
                if (m_CrmServiceClient == null)
                {
                    m_CrmServiceClient =  m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
                }
                return m_CrmServiceClient;
            }
        }

        private IUserServiceClient UserService
        {
            get
            {
                if (m_UserService == null)
                {
                    m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
                }
                return m_UserService;
            }
        }

        /// <summary>
        /// No caching: each read asks the factory again, so two reads can return different client
        /// objects. The null-conditional yields null instead of throwing when no factory was
        /// injected. TransportationServiceClient, ShipmentConfigurationServiceClient and
        /// CdsDeclarationServiceClient below work the same way.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient => m_ServiceClientFactory?.GetServiceClient<IEntityLinkingServiceClient>();

        private IJobServiceClient JobServiceClient
        {
            get
            {
                if (m_JobServiceClient == null)
                {
                    m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                    // The credential is taken from OperationContext.Current when the client is
                    // first created, so the first read must happen while a service operation is
                    // running. Outside one, Current is null and that null is what
                    // GetCredentialFromOperationContext receives.
                    m_JobServiceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                }
                return m_JobServiceClient;
            }
        }

        private ITransportationServiceClient TransportationServiceClient => m_ServiceClientFactory?.GetServiceClient<ITransportationServiceClient>();

        private IShipmentConfigurationServiceClient ShipmentConfigurationServiceClient => m_ServiceClientFactory?.GetServiceClient<IShipmentConfigurationServiceClient>();

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient => m_ServiceClientFactory?.GetServiceClient<ICdsDeclarationServiceClient>();

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                if (m_ConsolidationServiceClient == null)
                {
                    // Same pattern as JobServiceClient: one client per call, carrying the caller's
                    // credential captured at its first access.
                    m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                    m_ConsolidationServiceClient.Credential =
                        GetCredentialFromOperationContext(OperationContext.Current);
                }
                return m_ConsolidationServiceClient;
            }
        }

        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                if (m_IcsDeclarationServiceClient == null)
                {
                    // Created and stamped with the caller's credential once; later reads in the
                    // call reuse this client and its credential.
                    m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                    m_IcsDeclarationServiceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                }

                return m_IcsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Only stores the injected dependencies and contacts no service, so building the instance
        /// does no remote work. No argument is null-checked. A null factory shows up later as a
        /// NullReferenceException in the caching getters, or as null from the null-conditional
        /// ones.
        /// </summary>
        public ShipmentService(IDomainEntitiesProvider domainEntitiesProvider, IShipmentDataProvider shipmentDataProvider, ISequoiaEntityLookupServerService lookupServerService, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService,
            IClientIdentityService clientIdentityService, ICdsDeclarationServiceClient cdsDeclarationServiceClient, IXmlSerialization xmlSerialisation, IShipmentAssociationDataProvider shipmentAssociationDataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = shipmentDataProvider;
            m_LookupServerService = lookupServerService;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
			m_ClientIdentityService = clientIdentityService;
	        m_CdsDeclarationServiceClient = cdsDeclarationServiceClient;
	        m_XmlSerialisation = xmlSerialisation;
	        m_ShipmentAssociationDataProvider = shipmentAssociationDataProvider;
        }

        /// <summary>
        /// WCF runs this operation inside a transaction scope. With the default auto-complete, the
        /// transaction commits when the operation returns and aborts when it throws.
        /// </summary>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateShipmentResponse CreateShipment(CreateShipmentRequest createShipmentRequest)
        {
            // The response comes entirely from CreateShipmentInternal; nothing is added or checked
            // here.
            return CreateShipmentInternal(createShipmentRequest);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetShipmentResponse GetShipment(GetShipmentRequest getShipmentRequest)
        {
            // Lookup by reference; GetShipmentById and GetShipmentBySequoiaQuery below return the
            // same response type from other lookups.
            return ResolveShipmentByReference(getShipmentRequest);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetShipmentResponse GetShipmentById(GetShipmentByIdRequest getShipmentRequest)
        {
            return ResolveShipmentById(getShipmentRequest);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetShipmentResponse GetShipmentBySequoiaQuery(GetShipmentByQueryRequest request)
        {
            return ResolveShipmentsByQuery(request);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateShipmentResponse UpdateShipment(UpdateShipmentRequest updateShipmentRequest)
        {
            return UpdateShipmentInternal(updateShipmentRequest);
        }
		
		
	    /// <summary>
	    /// Builds the data record to store from the domain shipment, then overwrites six fields
	    /// with the stored record's values. As a result, an update never changes the shipment's id,
	    /// its creation audit, its state and state time, or its consolidation link, whatever the
	    /// incoming shipment carries. Neither argument is null-checked.
	    /// </summary>
	    private IShipmentData MapToExistingShipment(IShipment shipmentToUpdateFromDomain, IShipmentData existingShipment)
		{
			var newShipmentData = shipmentToUpdateFromDomain.ToData();
			newShipmentData.CreatedBy = existingShipment.CreatedBy;
			newShipmentData.CreatedOn = existingShipment.CreatedOn;
			newShipmentData.ShipmentId = existingShipment.ShipmentId;
			// State and its timestamp are taken from the stored record, so this merge cannot move
			// a shipment to another state.
			newShipmentData.ShipmentStateId = existingShipment.ShipmentStateId;
			newShipmentData.ShipmentStateDateTime = existingShipment.ShipmentStateDateTime;
			newShipmentData.ConsolidationId = existingShipment.ConsolidationId;
			return newShipmentData;
		}

	    /// <summary>
	    /// Signals refusal by throwing rather than by returning a flag. It throws
	    /// InvalidOperationException when the record is missing or soft-deleted, and a
	    /// ShipmentStatusDoesNotAllowUpdateFault when the state is one of the two tested below.
	    /// Returning normally means the update may go ahead.
	    /// </summary>
	    private void CanShipmentBeUpdated(IShipmentData existingShipmentData)
	    {
		    // Checked first, so the state tests below never read from a null record.
		    if (existingShipmentData == null || existingShipmentData.IsDeleted)
		    {
			    throw new InvalidOperationException("Shipment to Update does not exist");
		    }

			// Stays null unless a blocked state matches; the label only feeds the fault text.
			// Example: a shipment in the state the code labels Finalised produces the reason
			// "Current Shipment status Finalised prevents updating shipment".
			string shipmentState = null;
			if (existingShipmentData.ShipmentStateId == Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C"))
			{
				shipmentState = "Finalised";
			}

			if(existingShipmentData.ShipmentStateId == Guid.Parse("5220A0B5-1B0D-444B-A99E-9E79011F5FCC"))
			{
				shipmentState = "Finalisation In Progress";
			}

			// Any other state id leaves the label null and lets the update through.
			if (!string.IsNullOrEmpty(shipmentState))
			{
				// Typed fault, so the client receives a ShipmentStatusDoesNotAllowUpdateFault
				// detail, with the state label placed in the fault reason.
				throw new FaultException<ShipmentStatusDoesNotAllowUpdateFault>(new ShipmentStatusDoesNotAllowUpdateFault(),$"Current Shipment status {shipmentState} prevents updating shipment");
			}
		}

	    /// <summary>
	    /// Validates the shipment as an edit up to the Warn level. It either returns or throws a
	    /// single fault that carries every error message, so the caller learns all the problems at
	    /// once.
	    /// </summary>
	    private void ValidateShipmentUpdateFrom(IShipment shipmentToUpdate)
	    {
		    var validationContext = new ValidationContext
		    {
				ValidationLevel = ValidationLevel.Warn,
				ValidationMode = ValidationMode.UpToSpecifiedLevel,
				ValidationType = ValidationType.Edit
		    };

		    // ToArray materialises the errors, so Any and the loop below read the same list
		    // instead of enumerating Validate's result twice.
		    IEnumerable<IValidationError> validationErrors = shipmentToUpdate.Validate(validationContext).ToArray();

		    if (!validationErrors.Any())
		    {
			    return;
		    }

		    var shipmentValidationError = new ShipmentValidationFault();

		    // Example: two errors with messages A and B give a fault whose ValidationErrors holds
		    // A then B, in the order Validate produced them.
		    foreach (var validationError in validationErrors)
		    {
			    shipmentValidationError.ValidationErrors.Add(validationError.ErrorMessage);
		    }

		    // The reason is fixed text; the individual messages travel only in the fault detail.
		    throw new FaultException<ShipmentValidationFault>(shipmentValidationError, new FaultReason("Shipment update failed validation"));
	    }
		

	    /// <summary>
	    /// Unlike the operations above, the four from here on carry no SequoiaPerformanceCounters
	    /// attribute, but they still run in a transaction scope.
	    /// </summary>
	    [OperationBehavior(TransactionScopeRequired = true)]
        public GetLatestShipmentByAirWaybillNumberResponse GetLatestShipmentByAirWaybillNumber(GetLatestShipmentByAirWaybillNumberRequest request)
        {
            // Returns the handler's response unchanged, as do UpdateFhlStatus, PrintManifest and
            // GenerateManifest below.
            return HandleGetLatestShipmentByAirWaybillNumber(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateFhlStatusrResponse UpdateFhlStatus(UpdateFhlStatusRequest request)
        {
            return HandleUpdateFhlStatus(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public PrintManifestResponse PrintManifest(PrintManifestRequest request)
        {
            return HandlePrintManifest(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GenerateManifestResponse GenerateManifest(GenerateManifestRequest request)
        {
            return HandleGenerateManifest(request);
        }
    }
}
