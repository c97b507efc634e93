using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Financial;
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
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Util;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Validation;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Common.AopPatterns;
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
using AmendAirWaybillResponse = CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts.AmendAirWaybillResponse;
using CYRETIX.Sequoia.Common.Query.Extensions;
using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.TransportationService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class TransportService : ITransportationService
    {
        #region Ctor and Fields

        private readonly ITransportationDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ICollectionNoteProvider m_CollectionNoteProvider;
        private readonly IDeliveryNoteProvider m_DeliveryNoteProvider;
        private readonly IAirWaybillProvider m_AirWaybillProvider;
        private readonly IBarcodeLabelProvider m_BarcodeLabelProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IConsignmentSecurityDeclarationProvider m_ConsignmentSecurityDeclarationProvider;
        private IEntityLinkingServiceClient m_EntityLinkingService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private IPublisherServiceClient m_PublisherService;
        private IJobServiceClient m_JobService;
        private IUserServiceClient m_UserService;
        private ICrmServiceClient m_CrmService;
        private ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;
        private IShipmentServiceClient m_ShipmentService;
        private IDocumentStoreServiceClient m_DocumentStoreServiceClient;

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
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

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

        private IUserServiceClient UserService
        {
            get
            {
                return m_UserService ??
                       (m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
            }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                return m_CrmService ??
                       (m_CrmService = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>());
            }
        }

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

        private IDocumentStoreServiceClient DocumentStoreServiceClient
        {
            get
            {
                return m_DocumentStoreServiceClient ??
                       (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>());
            }
        }

        private readonly object m_NextAirWaybillNumberLock = new object();

        #endregion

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

        [OperationBehavior(TransactionScopeRequired = true)]
        public AddDriverResponse AddDriver(AddDriverRequest request)
        {
            //Get a new Driver Object
            var driverForImport = m_DomainEntitiesProvider.GetNewDriverDetail();

            //Add the received data
            driverForImport.InjectFrom(request.Driver);

            //Validate the data using OnDemand domain validation
            ValidateDriver(driverForImport);

            var driverForSave = driverForImport;
            var isExistingDriver = (driverForImport.Identifier != null);
            if (isExistingDriver)
            {
                var existingDriver = m_DataProvider.GetEntityForIdentifier<IDriverDetail>(driverForImport.Identifier);
                if (existingDriver == null)
                {
                    throw new FaultException<AddDriverValidationFault>(
                            new AddDriverValidationFault { ValidationErrors = new List<string> { string.Format("Cannot find driver using identifier {0}", driverForImport.Identifier) } },
                            new FaultReason("No driver found with that identifier")
                        );
                }
                
                 existingDriver.InjectFrom(driverForImport);

                driverForSave = existingDriver;
            }

            m_DataProvider.AddDriverDetail(driverForSave);

            var response = new AddDriverResponse
                           {
                               AddedDriverIdentifier = driverForSave.Identifier as DataProvider.Contracts.EntityIdentifier,
                               IsExistingDriver = isExistingDriver
                           };
            return response;  
        }

        private void ValidateDriver(IDriverDetail driverToSave)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Lifecycle,
                ValidationMode = ValidationMode.AllErrors,
                ValidationType = ValidationType.Business
            };

            IEnumerable<IValidationError> validationErrors = driverToSave.Validate(validationContext).ToList();

            IList<string> validationErrorMessages = new List<string>();
            foreach (IValidationError validationError in validationErrors)
            {
                validationErrorMessages.Add(validationError.ErrorMessage);
            }

            if (validationErrorMessages.Any())
            {
                throw new FaultException<AddDriverValidationFault>
                        (new AddDriverValidationFault { ValidationErrors = validationErrorMessages }, new FaultReason("Add Driver failed validation"));
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public DeactivateDriverResponse DeactivateDriver(DeactivateDriverRequest request)
        {
            var existingDriver = this.m_DataProvider.GetEntityForIdentifier<IDriverDetail>(request.DriverIdentifier);

            if (existingDriver == null)
            {

                throw new FaultException<DeactivateDriverValidationFault>(
                    new DeactivateDriverValidationFault
                    {
                        ValidationErrors = new List<string>
                        {
                            string.Format("Cannot find driver using identifier {0}", request.DriverIdentifier)
                        }
                    },
                    new FaultReason("No driver found with that identifier")
                    );

            }
            
            existingDriver.IsDeleted = true;

            m_DataProvider.SaveEntity(existingDriver);

            return new DeactivateDriverResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateDriverResponse UpdateDriver(UpdateDriverRequest request)
        {
            var existingDriver = this.m_DataProvider.GetEntityForIdentifier<IDriverDetail>(request.DriverIdentifier);

            if (existingDriver == null)
            {

                throw new FaultException<UpdateDriverValidationFault>(
                    new UpdateDriverValidationFault
                    {
                        ValidationErrors = new List<string>
                        {
                            string.Format("Cannot find driver using identifier {0}", request.DriverIdentifier)
                        }
                    },
                    new FaultReason("No driver found with that identifier")
                    );
            }

            existingDriver.EtcId = request.DriverData.EtcId;
            existingDriver.FiscalCode = request.DriverData.FiscalCode;
            existingDriver.IsInGroup = request.DriverData.IsInGroup;
            existingDriver.LicenseNumber = request.DriverData.LicenseNumber;
            existingDriver.LicenseExpiryDate = request.DriverData.LicenseExpiryDate;
            existingDriver.Mobile = request.DriverData.Mobile;
            existingDriver.Name = request.DriverData.Name;
            existingDriver.OperationalDetails = request.DriverData.OperationalDetails;
            existingDriver.SubCompanyIdentifier = request.DriverData.SubCompanyIdentifier;

            //Validate the data using OnDemand domain validation
            ValidateDriver(existingDriver);

            m_DataProvider.SaveEntity(existingDriver);

            var response = new UpdateDriverResponse();
            return response;
        }

        /// <summary>
        /// Get an Existing Driver
        /// </summary>
        /// <param name="request">GetDriverRequest</param>
        /// <returns>GetDriverResponse</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDriverResponse GetDriver(GetDriverRequest request)
        {

            var driverRetrieved = this.m_DataProvider.GetEntityForIdentifier<IDriverDetail>(request.DriverIdentifier);


            if (driverRetrieved == null)
            {
                throw new FaultException<GetDriverValidationFault>(
                    new GetDriverValidationFault
                    {
                        ValidationErrors = new List<String>
                                       {
                                           string.Format("Cannnot Find Driver using Identifier {0}", request.DriverIdentifier)
                                       }
                    },
                    new FaultReason("No Driver found")
                    );
            }

            var response = new GetDriverResponse
                           {
                               SelectedDriver = new Driver
                                                {
                                                    DriverDetail = driverRetrieved,
                                                    DriverIdentifier = (EntityIdentifier)driverRetrieved.Identifier
                                                }
                           };

            return response;

        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDriversResponse GetDrivers(GetDriversRequest request)
        {
            var driverRetrieved = this.m_DataProvider.GetEntitiesForTypeByPage<IDriverDetail>(null, request.FetchSize, request.FetchIndex);

            var response = new GetDriversResponse();

            foreach (var driver in driverRetrieved)
            {
                response.SelectedDriver.Add(new SelectedDriver
                {
                    DriverIdentifier = (EntityIdentifier)driver.Identifier,
                    DriverName = driver.Name,
                    SubcontractorCompanyName = driver.SubCompanyIdentifier == null ? null : driver.SubCompany.Name
                });
            }


            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDriversByNameResponse GetDriversByName(GetDriversByNameRequest request)
        {
            var driverRetrieved = this.m_DataProvider.GetEntitiesForTypeByNamePageOrderBy<IDriverDetail>
                (q => q.Where(d => !d.IsDeleted && (!request.IncludePersonalDrivers.HasValue || !request.IncludePersonalDrivers.Value || !d.IsInGroup)), "Name", request.FetchSize, request.FetchIndex);

            var response = new GetDriversByNameResponse();

            foreach (var driver in driverRetrieved)
            {
                response.SelectedDriver.Add(new SelectedDriver
                {
                    DriverIdentifier = (EntityIdentifier)driver.Identifier,
                    DriverName = driver.Name,
                    SubcontractorCompanyName = driver.SubCompanyIdentifier == null ? null : driver.SubCompany.Name
                });
            }


            return response;
        }

        #endregion

        #region Collection Note Methods

        /// <summary>
        /// Creates a Collection Note using Sequoia Data
        /// </summary>
        /// <param name="request">CreateCollectionNoteRequest</param>
        /// <returns>CreateCollectionNoteResponse</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateCollectionNoteResponse CreateCollectionNote(CreateCollectionNoteRequest request)
        {
            var collectionNoteForImport = m_DomainEntitiesProvider.GetNewCollectionNote();
            collectionNoteForImport.Jobs.AddAll(request.CollectionNote.Jobs);
            collectionNoteForImport.InjectFrom(request.CollectionNote);

            var collectionNoteForSave = collectionNoteForImport;

            //Validate the data using OnDemand domain validation

            var validationContext = new ValidationContext
                                    {
                                        ValidationLevel = ValidationLevel.Lifecycle,
                                        ValidationMode = ValidationMode.AllErrors,
                                        ValidationType = ValidationType.Business
                                    };

            IEnumerable<IValidationError> validationErrors = collectionNoteForSave.Validate(validationContext).ToList();

            var validationErrorMessages = new List<string>();
            foreach (IValidationError validationError in validationErrors)
            {
                validationErrorMessages.Add(validationError.ErrorMessage);
            }

            if (validationErrorMessages.Any())
            {
                var collectionNoteValidationFault = new CollectionNoteValidationFault
                                                     {ValidationErrors = validationErrorMessages};
                throw new FaultException<CollectionNoteValidationFault>(collectionNoteValidationFault,
                                                                        new FaultReason("Cannot create collection note"));
            }

            str3CollectionNoteId GeneratedCollectionNoteId = null;

            if (!request.CollectionNote.IsGammaCollectionNote)
            {
                // Generate a Collection Note Id
                GeneratedCollectionNoteId = GetNextStr3CollectionNoteId(request.RequestingUserIdentifier);
                collectionNoteForSave = m_DataProvider.SaveEntity(collectionNoteForImport);
                EntityLinkingService.InstantiateEntityPath(GeneratedCollectionNoteId, collectionNoteForImport.Identifier);
            }
            else
            {
                // Get the generated collection note, create and instatiate
                var associatedGeneratedIdentifier = EntityLinkingService.GetCollectionNoteIdAssociatedWithGammaCollectionNoteId(
                    request.CollectionNote.GammaCollectionNoteIdentifier);
                if (associatedGeneratedIdentifier == null)
                {
                    var validationFault = new CollectionNoteValidationFault
                    {
                        ValidationErrors = new[] { "No COM for Gamma COM entities demanded" }
                    };
                    throw new FaultException<CollectionNoteValidationFault>(validationFault);
                }

                var existingGeneratedCollectionNote = EntityLinkingService.GetEntityPath(new EntityPath { ExistingEntityIdentifier = associatedGeneratedIdentifier, AcceptedEntityType = "ICollectionNote"});

                var associatedCollectionNote = ((ICollectionNote)m_DataProvider.GetEntityForIdentifier(associatedGeneratedIdentifier));
                collectionNoteForImport.imp_id_string4 = associatedCollectionNote.imp_id_string4;

                collectionNoteForSave = m_DataProvider.SaveEntity(collectionNoteForImport);
                EntityLinkingService.InstantiateEntityPath(associatedGeneratedIdentifier, collectionNoteForImport.Identifier);
                GeneratedCollectionNoteId = new str3CollectionNoteId(associatedGeneratedIdentifier, existingGeneratedCollectionNote.imp_id_string4);
            }


            //Link the Collection Note to the Parent Entity
            LinkCollectionNoteToParentEntity(collectionNoteForSave.Identifier, request.ParentIdentifier);

            if  (request.CollectionNote.IsLtl && request.ProduceIntegrationMessages)
            {
                var exportMessageIdentifier = ExportMessageProcessingServiceClient
                                .CreateAndProcessExportMessage(TransportationConstants.UkLtlServiceMessageExport, collectionNoteForSave.Identifier, ExportMessageType.LtlCollectionNoteCreated);
                var integrationMessagesToResend = new[] {exportMessageIdentifier};

                return new CreateCollectionNoteResponse
                       {
                           CreatedCollectionNote = collectionNoteForSave.Identifier as EntityIdentifier,
                           GeneratedCollectionNoteId = GeneratedCollectionNoteId,
                           IntegrationMessageIdentifiersToResend = integrationMessagesToResend
                       };
            }

            return new CreateCollectionNoteResponse
                   {
                       CreatedCollectionNote = collectionNoteForSave.Identifier as EntityIdentifier,
                       GeneratedCollectionNoteId = GeneratedCollectionNoteId
                   };
        }

        /// <summary>
        /// Link Collection Note to Parent Entity
        /// </summary>
        /// <param name="collectionNoteIdentifier">Collection Note Identifier</param>
        /// <param name="parentIdentifier">Parent Entity Identifier (One of Job, AgentInventory or QuanebexInventory)</param>
        private void LinkCollectionNoteToParentEntity(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier parentIdentifier)
        {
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

        /// <summary>
        /// Creates a Delivery Note via Import
        /// </summary>
        /// <param name="request">CreateDeliveryNoteRequest</param>
        /// <returns>CreateDeliveryNoteResponse</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateDeliveryNoteResponse CreateDeliveryNote(CreateDeliveryNoteRequest request)
        {
            var deliveryNoteForImport = m_DomainEntitiesProvider.GetNewDeliveryNote();
            deliveryNoteForImport.InjectFrom(request.DeliveryNote);

            //Validate Id/Method Combination
            if (IsNeededGenerateImpIdUsingServiceMethod(deliveryNoteForImport))
            {
                EntityShareToken deliveryNoteShareToken = new EntityShareToken
                                                              {
                        EntityType = TransportationTypeNames.ProofOfDelivery,
                        SeedSystemName = deliveryNoteForImport.SeedSystemName,
                        SeedId = deliveryNoteForImport.SeedId,
                                                              };
                var shareTokenId = (ShareTokenEntityIdentifier) m_DataProvider.SaveEntity(deliveryNoteShareToken).Identifier;

                int shareTokenIdValue;
                
                if (shareTokenId.SeedId.StartsWith("G"))
                {
                    shareTokenIdValue = int.Parse(shareTokenId.SeedId.Substring(1));
                } else
                {
                    throw new InvalidOperationException("Did not know how to interpret the seed id from a share token. Gamma Integration");
                }

                deliveryNoteForImport.imp_id_string4 = r3SeedConverter.GetSeedIdAsStr3FromShareTokenId(shareTokenIdValue);
            }

            IDeliveryNote savedDeliveryNote = m_DataProvider.SaveEntity(deliveryNoteForImport);

            //Link the Delivery Note to the Parent Entity
            LinkDeliveryNoteToParentEntity(savedDeliveryNote.Identifier, request.LinkedParentIdentifier);

            return new CreateDeliveryNoteResponse
                           {
                               CreatedDeliveryNote = savedDeliveryNote.Identifier as EntityIdentifier
                           };
        }

        /// <summary>
        /// Link the Delivery Note to a Parent Entity
        /// </summary>
        /// <param name="delivertNoteIdentifier">Delivery Note Identifer</param>
        /// <param name="parentIdentifier">Parent Entity Identifier (One of Consolidation, Job or Shipment)</param>
        private void LinkDeliveryNoteToParentEntity(
            IEntityIdentifier delivertNoteIdentifier, IEntityIdentifier parentIdentifier)
        {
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

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCollectionNoteResponse GetCollectionNote(GetCollectionNoteRequest request)
        {
            var collectionNoteIdentifier = EntityLinkingService.GetCollectionNoteIdAssociatedWithGammaCollectionNoteId(request.CollectionNoteIdentifier);
            var collectionNote = m_DataProvider.GetEntityForIdentifier<ICollectionNote>(collectionNoteIdentifier);
            var gammaIdentifier = new GrandCentral.Domain.Entities.str3CollectionNoteId(collectionNote.ImportId, collectionNote.imp_id_string4);

            var response = new GetCollectionNoteResponse 
            { 
                CollectionNoteIdentifier = collectionNote.Identifier as EntityIdentifier, 
                StrConvertedCollectionNoteIdentifier = gammaIdentifier,
                ContractNumber = collectionNote.ContractNumberSubmittedAs,
                CurrencyCode = collectionNote.DependantCurrencyCode,
            };

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeliveryNoteResponse GetDeliveryNote(GetDeliveryNoteRequest request)
        {
            var deliveryNoteIdentifier = EntityLinkingService.GetDeliveryNoteIdAssociatedWithGammaDeliveryNoteId(request.DeliveryNoteIdentifier);
            var deliveryNote = ((IDeliveryNote)m_DataProvider.GetEntityForIdentifier(deliveryNoteIdentifier));
            var gammaIdentifier = deliveryNote == null ? null :
                new GrandCentral.Domain.Entities.str3DeliveryNoteId(deliveryNote.ImportId, deliveryNote.imp_id_string4);

            var response = new GetDeliveryNoteResponse
            {
                DeliveryNoteIdentifier = deliveryNote == null ? null : deliveryNote.Identifier as EntityIdentifier,
                Str3ConvertedDeliveryNoteIdentifier = gammaIdentifier
            };
            return response;
        }

        #endregion
    }
}
