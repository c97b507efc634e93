using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using PostSharp.Aspects;
using CYRETIX.Common.DesignPatterns.Adapter;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Utilities;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Entities.Exceptions.Messages;
using CYRETIX.Sequoia.Common.AopPatterns.Validation;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipments;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipments.Ocean;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.Caching;
using CYRETIX.Sequoia.Common.Domain.Entities.Configuration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Results;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DatabaseOperations;
using CYRETIX.Sequoia.Service.Common.Exceptions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.Security;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Resources;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Fault;
using CYRETIX.Sequoia.Service.Contracts.Identities.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.ConsolidationService
{
    /// <summary>
    /// Validates a consolidation, and returns a collection of errors and warnings if applicable.
    /// Implements Validating Data Transfer Object (VDTO)
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class ConsolidationService : IConsolidationService
    {
        #region Fields
        /// <summary>
        /// The publisher service client proxy class.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;

        private readonly IConsolidationDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IConsolidationConfigurationServiceClient m_ConsolidationConfigurationServiceClient;
        private ICrmServiceClient m_CrmServiceClient;
        private IUserServiceClient m_UserServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private ICacheServiceClient m_CacheServiceClient;
        private ICcsukConfigurationServiceClient m_CcsukConfigurationServiceClient;
        private readonly IClientIdentityService m_ClientIdentityService;
        private readonly IXmlSerialization m_XmlSerialisation;
        private readonly IConsolidationAssociationDataProvider m_ConsolidationAssociationDataProvider;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;

        #endregion

        #region Properties
        /// <summary>
        /// The publisher service.
        /// </summary>
        protected IPublisherServiceClient PublisherService
        {
            get {return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());}
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ConsolidationService class.
        /// </summary>
        public ConsolidationService(
            IConsolidationDataProvider dataProvider, 
            IDomainEntitiesProvider domainEntitiesProvider, 
            ISequoiaEntityLookupService lookupService, 
            IServiceClientFactory serviceClientFactory, 
            IClientIdentityService clientIdentityService,
            IXmlSerialization xmlSerialisation,
            IConsolidationAssociationDataProvider consolidationAssociationDataProvider)
        {
            this.m_DataProvider = dataProvider;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_LookupService = lookupService;
            this.m_ServiceClientFactory = serviceClientFactory;
            this.m_ClientIdentityService = clientIdentityService;
            this.m_XmlSerialisation = xmlSerialisation;
            this.m_ConsolidationAssociationDataProvider = consolidationAssociationDataProvider;
        }
        #endregion

        #region Method

        /// <summary>
        /// Gets a CrmServiceClient.
        /// </summary>
        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                
                if (m_CrmServiceClient == null)
                {
                    m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
                }
                return m_CrmServiceClient;
            }
        }

        /// <summary>
        /// Gets a ConsolidationConfigurationServiceClient.
        /// </summary>
        private IConsolidationConfigurationServiceClient ConsolidationConfigurationServiceClient
        {
            get
            {
                if (m_ConsolidationConfigurationServiceClient == null)
                {
                    m_ConsolidationConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationConfigurationServiceClient>();
                }
                return m_ConsolidationConfigurationServiceClient;
            }
        }

        /// <summary>
        /// Gets a UserServiceClient.
        /// </summary>
        private IUserServiceClient UserServiceClient
        {
            get
            {
                if (m_UserServiceClient == null)
                {
                    m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
                }
                return m_UserServiceClient;
            }
        }
        /// <summary>
        /// Gets an EntityLinkingServiceClient.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient == null)
                {
                    m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                }
                return m_EntityLinkingServiceClient;
            }
        }

        /// <summary>
        /// Gets a ShipmentServiceClient.
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (m_ShipmentServiceClient == null)
                {
                    m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                    m_ShipmentServiceClient.Credential = this.GetCredentialFromOperationContext(OperationContext.Current);
                    
                }
                return m_ShipmentServiceClient;
            }
        }

        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }

        private ICcsukConfigurationServiceClient CcsukConfigurationServiceClient
        {
            get
            {
                return m_CcsukConfigurationServiceClient ?? m_ServiceClientFactory.GetServiceClient<ICcsukConfigurationServiceClient>();
            }
        }

        private CYRETIX.Sequoia.Server.Client.CdsService.ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.CdsService.ICdsDeclarationServiceClient>();
            }
        }

        private CYRETIX.Sequoia.Server.Client.JobService.IJobServiceClient JobServiceClient
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.JobService.IJobServiceClient>();
            }
        }

        private CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient TransportationServiceClient
        {
            get
            {
                return m_ServiceClientFactory?.GetServiceClient<CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient>();
            }
        }

        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                if (m_IcsDeclarationServiceClient == null)
                {
                    m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                    m_IcsDeclarationServiceClient.Credential = this.GetCredentialFromOperationContext(OperationContext.Current);
                }
                return m_IcsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Performs Consolidation retrieval operation.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>Encapsulates the result of a consolidation validation.</returns>
        /// <exception cref="CYRETIX.Sequoia.Common.Exceptions.SequoiaDataAccessException">Encounters error while accessing data.</exception>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GetConsolidationResponse GetConsolidation(GetConsolidationRequest request)
        {
            try
            {
                var consolidation = m_DataProvider.TryGetConsolidation(true,request.ConsolidationIdentifier);
                    
                if (consolidation == null)
                {
                    throw new FaultNotFoundException(ConsolidationExceptionMessage.ENTITY_NOT_FOUND.ToMessageDto(request.ConsolidationIdentifier.EntityId));
                }

                CrmServiceClient.SetClientConsolidation(Convert.ToBase64String(new XmlSerialization().Serialise(consolidation.ConsolidationSummaryDto)));

                var consolidationResponse = consolidation.ToVdto();
                return new GetConsolidationResponse
                {
                    Consolidation = consolidationResponse,
                    Success = true
                };
            }
            catch (FaultNotFoundException fnfe)
            {
                throw new FaultNotFoundException(fnfe.Message, fnfe);
            }
            catch (Exception ex)
            {
                throw new SequoiaDataAccessException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Queries for a Consolidation VDTO
        /// </summary>
        /// <param name="request">The query request data.</param>
        /// <returns>Encapsulates the first consolidation matching the query.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GetConsolidationResponse GetConsolidationBySequoiaQuery(GetConsolidationByQueryRequest request)
        {
            try
            {
                var results = m_DataProvider.GetConsolidations(request.SequoiaQueryFromDto(m_DomainEntitiesProvider, m_LookupService));
                var consolidation = results.FirstOrDefault();
                CrmServiceClient.SetClientConsolidation(Convert.ToBase64String(new XmlSerialization().Serialise(consolidation.ConsolidationSummaryDto)));
                var response = consolidation.ToVdto();
                return new GetConsolidationResponse
                {
                    Consolidation = response,
                    Success = true
                };
            }
            catch (FaultNotFoundException fnfe)
            {
                throw new FaultNotFoundException(fnfe.Message, fnfe);
            }
            catch (Exception ex)
            {
                throw new SequoiaDataAccessException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Performs configuration retrieval operation.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>Encapsulates the result of a consolidation configuration.</returns>
        /// <exception cref="CYRETIX.Sequoia.Common.Exceptions.SequoiaDataAccessException">Encounters error while accessing data.</exception>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GetConfigurationResponse GetConfiguration(GetConfigurationRequest request)
        {
            try
            {
                var config = ConsolidationConfigurationServiceClient.GetInstance(
                    new GetConsolidationConfigurationRequest {
                        ApplicationKey = new CYRETIX.Sequoia.Client.Service.Contracts.Identities.DataContracts.ApplicationKeyDto()
                        {
                            ApplicationComponentKey = request.ClientApplicationKey.ApplicationComponentKey,
                            ApplicationKey = request.ClientApplicationKey.ApplicationKey
                        }});
                return new GetConfigurationResponse
                           {Configuration = config.Configuration, Success = true};
            }
            catch (Exception ex)
            {
                throw new SequoiaDataAccessException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Performs consolidation manifest printing.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>Encapsulates the result of a consolidation manifest print.</returns>
        /// <exception cref="CYRETIX.Sequoia.Common.Exceptions.SequoiaDataAccessException">Encounters error while accessing data.</exception>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public PrintManifestResponse PrintManifest(PrintManifestRequest request)
        {
            try
            {
                var consolidation = m_DataProvider.GetConsolidations(
                    new SequoiaQuery(
                        new EntityQueryOptions<ConsolidationSummary>(null),
                        new EntityCriteria<ConsolidationSummary>(new IdentifierSearchClause<ConsolidationSummary>(new EntityIdentifier(request.ConsolidationIdentifier.EntityId, request.ConsolidationIdentifier.ImportExportCode)), m_LookupService))).FirstOrDefault();


                var consoldiationDb = m_DataProvider.TryGetConsolidation(false, request.ConsolidationIdentifier.ToDomain(new DomainEntitiesProviderAdapter(m_DomainEntitiesProvider)));

                consolidation.ConsolidationSummaryDto.PortsOfCallRouter = consoldiationDb.ConsolidationSummaryDto.PortsOfCallRouter;
                consolidation.ConsolidationSummaryDto.BookingCarrier = consoldiationDb.ConsolidationSummaryDto.BookingCarrier;
                consolidation.ConsolidationSummaryDto.BookingCarrierBookingNumber = consoldiationDb.ConsolidationSummaryDto.BookingCarrierBookingNumber;
                consolidation.ConsolidationSummaryDto.ConversionDate = DateTime.Now;

                CrmServiceClient.SetClientConsolidation(Convert.ToBase64String(new XmlSerialization().Serialise(consolidation.ConsolidationSummaryDto)));

                var printId = CrmServiceClient.CreatePrintEntry();

                var printResult = PublisherService.Publish(new PublicationQueryDataDto(PublicationQueryDataType.ConsolidationData) { ConsolidationData = consolidation.ConsolidationId }, request.ManifestConsolidationDetails.Consolidation.ToDomain(m_DomainEntitiesProvider), PublicationMediumDto.Screen, request.ReportType);
                return new PrintManifestResponse(){ContentId = printId, PrintResult = printResult.ToDto(), Success = true};
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to Print Consolidation Details.", ex);
                var validationMessages = new List<MessageDto>
                {
                    new MessageDto()
                    {
                        Message = ex.Message
                    }
                };
                if (BugWorkAround.IsValidationException(ex))
                {
                    validationMessages = new List<MessageDto>();
                    MessageDto msgDto;
                    foreach (var validationMessageDto in this.CollectValidationExceptionDetails(ex))
                    {
                        msgDto = new MessageDto
                        {
                            MessageCode = validationMessageDto.MessageCode,
                            MessageData = validationMessageDto.MessageData,
                            PropertyNames = new List<string> {validationMessageDto.PropertyName},
                            Message = validationMessageDto.Message,
                            Severity = CYRETIX.Common.Validation.Results.ValidationMessageSeverity.Error
                        };
                        validationMessages.Add(msgDto);
                    }
                }

                return new PrintManifestResponse()
                {
                    Success = false,
                    ResultMessages = validationMessages
                };
            }
        }

        /// <summary>
        /// Generate the consolidation manifest printing.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>Encapsulates the result of a consolidation manifest print.</returns>
        /// <exception cref="CYRETIX.Sequoia.Common.Exceptions.SequoiaDataAccessException">Encounters error while accessing data.</exception>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GenerateManifestResponse GenerateManifest(GenerateManifestRequest request)
        {
            try
            {
                var content = m_DataProvider.GetExistingConsolidationManifest(
                    request.ManifestConsolidationDetails.Consolidation.ToDomain(this.m_DomainEntitiesProvider));
                
                if (content != null)
                    return new GenerateManifestResponse() {Content = content, Success = true};

                var printResult = PublisherService
                    .Publish(new PublicationQueryDataDto(PublicationQueryDataType.ConsolidationData) { ConsolidationData = request.ManifestConsolidationDetails},
                    request.ManifestConsolidationDetails.Consolidation.ToDomain(m_DomainEntitiesProvider), 
                    PublicationMediumDto.Blob, 
                    request.ReportType);

                return new GenerateManifestResponse {Content = printResult.Contents, Success = true};
            }
            catch (Exception ex)
            {
                return new GenerateManifestResponse
                           {Success = false, ResultMessages = new List<MessageDto>{new MessageDto()
                           {
                               Message= ex.Message
                           }
            }};
            }
        }

        /// <summary>
        /// Gets the most prohibitive community transit status of the shipments associated to a consolidation.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>The community transit lookup, or an empty response when no shipments are associated.</returns>
        public GetCtStatusResponse GetCtStatus(GetCtStatusRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received a request to Get Most Prohibitive CT Status for ConsolidationID: [{0}].", request.ConsolidationIdentifier.EntityId) + "Calling EntityLinkingService to retrieve all shipments associated to the consolidation"));

            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);
            var shipmentIdentifiers = EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(consolidationIdentifier);

            if (shipmentIdentifiers == null || !shipmentIdentifiers.Any())
            {
                Logger.Debug(x => x.Message(string.Format("No shipments associated to Consolidation with ID: [{0}]. Unable to get CT Status", consolidationIdentifier.Id)));
                return new GetCtStatusResponse();
            }

            Logger.Debug(x => x.Message(string.Format("Found {0} shipments associted to Consolidation. Calling ShipmentService to GetCtStatus", shipmentIdentifiers.Count)));

            ICommunityTransitLookup ctLookup = ShipmentServiceClient.GetCtStatus(shipmentIdentifiers);

            return new GetCtStatusResponse { CommunityTransitLookup = ctLookup != null ? ctLookup.ToDto() : null };
        }

        /// <summary>
        /// Performs ocean consolidation manifest printing.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>Encapsulates the result of ocean consolidation manifest print.</returns>
        /// <exception cref="CYRETIX.Sequoia.Common.Exceptions.SequoiaDataAccessException">Encounters error while accessing data.</exception>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public PrintOceanConsolidationManifestResponse PrintOceanConsolidationManifest(PrintOceanConsolidationManifestRequest request)
        {

            var consolidation = m_DataProvider.GetConsolidations(
                        new SequoiaQuery(
                            new EntityQueryOptions<OceanConsolidationSummary>(new OceanConsolidationSummaryDto()),
                            new EntityCriteria<OceanConsolidationSummary>(new IdentifierSearchClause<ConsolidationSummary>(new EntityIdentifier(request.OceanConsolidationIdentifier.EntityId, request.OceanConsolidationIdentifier.ImportExportCode)), m_LookupService))).FirstOrDefault();
            CrmServiceClient.SetClientConsolidation(Convert.ToBase64String(new XmlSerialization().Serialise(consolidation.ConsolidationSummaryDto)));
            var result = PublisherService.Publish(new PublicationQueryDataDto(PublicationQueryDataType.ConsolidationData) { ConsolidationData = consolidation.ConsolidationId }, consolidation.ConsolidationId, PublicationMediumDto.Screen, request.ReportType);
            return new PrintOceanConsolidationManifestResponse { ManifestDocumentArray = result.Contents, Success = true };
        }

        /// <summary>
        /// Performs ocean consolidation manifest generation.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>Encapsulates the result of ocean consolidation manifest generation.</returns>
        /// <exception cref="CYRETIX.Sequoia.Common.Exceptions.SequoiaDataAccessException">Encounters error while accessing data.</exception>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GenerateOceanConsolidationManifestResponse GenerateOceanConsolidationManifest(GenerateOceanConsolidationManifestRequest request)
        {
            try
            {
                var consolidation = request.OceanConsolidationDetails.Consolidation.ToDomain(this.m_DomainEntitiesProvider);
                if (consolidation.DerivedFromManifest == null)
                {
                    consolidation = m_DataProvider.GetExistingConsolidationManifest(consolidation);
                }
                if (consolidation.DerivedFromManifest != null)
                {
                    var blob = m_DataProvider.GetConsolidationBlob(consolidation.DerivedFromManifest.Id);
                    return new GenerateOceanConsolidationManifestResponse() { Content = blob, Success = true };
                }

                var printResult = PublisherService.Publish(new PublicationQueryDataDto(PublicationQueryDataType.ConsolidationData) { ConsolidationData = request.OceanConsolidationDetails.Consolidation }, consolidation, PublicationMediumDto.Blob, request.ReportType);
                return new GenerateOceanConsolidationManifestResponse {Content = printResult.Contents, Success = true};
            }
            catch (Exception ex)
            {
                return new GenerateOceanConsolidationManifestResponse { Success = false, ResultMessages = new List<MessageDto>{new MessageDto(){Message= ex.Message} } };
            }
        }

        #endregion
    }
}
