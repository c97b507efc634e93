/*
 * Handles the arrival of a CDS declaration sent as XML. ProcessArrival checks the XML against a
 * schema, deserializes it, looks up the stored declaration by movement reference number and checks
 * it, then asks the message-processing service to arrive it. Each failure adds an ErrorResponse to
 * the one response object, sets ReturnValue to "false" and returns early; success sets "true". The
 * two service clients are created on first use with a credential holding m_CallingUserId, so
 * ProcessArrival assigns that id before any client property is read.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using IXmlDocumentValidator = CYRETIX.Sequoia.Api.Services.IXmlDocumentValidator;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
    using CYRETIX.Sequoia.Api.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
    using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// This class will handle the arrival of a CDS declaration
    /// </summary>
    internal class ArriveCdsDeclarationFromXmlRequest
    {
        /// <summary>
        /// Declaration status ids that permit an arrival. IsDeclarationStateValid matches them by
        /// exact Guid equality, so their order has no effect.
        /// </summary>
        private readonly Guid[] m_ValidDeclarationStates = new[] { Guid.Parse("CE4617EC-29C3-4B99-A640-A8F0010176F6"), Guid.Parse("71B0E8CA-6A1E-42AB-86BB-FA2CED586529"), Guid.Parse("6589AFD5-B912-454D-A3A5-AF87D9881F60"), Guid.Parse("63040700-6207-4481-9716-D96CA34C5C2A"), Guid.Parse("06B03354-3451-4EFD-AE57-7349C42E547C"), Guid.Parse("DA57AC15-53A8-4770-8A67-A8F001018299"), Guid.Parse("4CF011B5-B959-4935-9898-B8F186C864A4"), Guid.Parse("4E250FF3-EAAD-4CD9-9B4F-CEDC0B139A72") };

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider; 
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Assigned by ProcessArrival and read only when a client property first builds its client.
        /// A client already cached keeps the credential it was created with.
        /// </summary>
        private Guid m_CallingUserId;

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;

        protected IUnityContainer InjectionContainer { get; set; }

        /// <summary>
        /// Lazily creates the message-processing client and caches it, so later reads reuse the
        /// same instance and credential.
        /// </summary>
        private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
        {
            get
            {
                if (m_CdsMessageProcessingServiceClient != null)
                {
                    return m_CdsMessageProcessingServiceClient;
                }

                m_CdsMessageProcessingServiceClient =
                    m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>();
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsMessageProcessingServiceClient.Credential = credential;

                return m_CdsMessageProcessingServiceClient;
            }
        }

        /// <summary>
        /// Same lazy create-and-cache pattern as CdsMessageProcessingServiceClient, for the
        /// declaration lookup client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient != null)
                {
                    return m_CdsDeclarationServiceClient;
                }

                m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;

                return m_CdsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Resolves the long-lived collaborators once. The XML validator is resolved per call in
        /// ValidateXmlInput through InjectionContainer instead.
        /// </summary>
        public ArriveCdsDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
        }

        /// <summary>
        /// The steps run in a fixed order, and each depends on the one before: schema validation,
        /// deserialization, lookup, existence check, linkage and state checks, then the arrival
        /// call. Handled failures come back as the response rather than as exceptions.
        /// </summary>
        public SequoiaApiResponse ProcessArrival(CreateRequest createRequest, Guid callingUserId)
        {
            Logger.Debug(x => x.Message("Received request to process a CDS declaration arrival"));
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();

            if (!ValidateXmlInput(createRequest.Content, "ArriveDeclaration.xsd", response))
            {
                return response;
            }

            Logger.Debug(x => x.Message("About to deserialize content from {0} ", createRequest.Content));
            // This runs outside the try block, so an exception here reaches the caller instead of
            // becoming an error response.
            var deserializedDeclarationFromXml = m_XmlSerialization.DeserializeFromXml<arriveDeclaration>(createRequest.Content);
            Logger.Debug(x => x.Message("Successfully deserialize content"));

            try
            {
                Logger.Debug(x => x.Message("Invoking CDS Declaration service client to get CDS declaration information"));
                // Builds the query text with single quotes doubled, so an MRN of O'X becomes
                // 'O''X'. A null MRN makes the ?. yield null, which interpolates as empty and
                // gives MovementReferenceNumber = ''. Only the first matching declaration is used,
                // and FirstOrDefault gives null when there is none.
                var declarationToArrive =
                    CdsDeclarationServiceClient
                        .GetCdsDeclarationInformation(query:
                            new SequoiaQuery(
                                $"MovementReferenceNumber = '{deserializedDeclarationFromXml.movementReferenceNumber?.Replace("'", "''")}'"))
                        .FirstOrDefault();

                // This has to run before ValidateDeclarationToArrive, which reads members of
                // declarationToArrive without a null check.
                if (DeclarationMatchingMrnNotFound(declarationToArrive, deserializedDeclarationFromXml, response))
                {
                    return response;
                }

                if (!ValidateDeclarationToArrive(declarationToArrive, response, deserializedDeclarationFromXml.movementReferenceNumber))
                {
                    return response;
                }

                ArriveDeclaration(declarationToArrive, deserializedDeclarationFromXml);
            }
            catch (FaultException<CdsDeclarationStateDoesNotAllowArriveFault>)
            {
                GenerateSingleErrorResponse(response, @"Cannot send an arrival for a declaration which is not in a lodged state.");
                return response;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when arriving CDS declaration with with MRN [{0}]", deserializedDeclarationFromXml.movementReferenceNumber).Exception(e));
                GenerateSingleErrorResponse(response, @"Unable to arrive CDS Declaration. See error log for further detail.");
                return response;
            }

            // Reached only when ArriveDeclaration returned without throwing.
            response.ReturnValue = "true";
            return response;
        }

        /// <summary>
        /// Returns true, after adding an error, when the lookup found nothing. This is the reverse
        /// of the Validate methods, which return false on failure.
        /// </summary>
        private bool DeclarationMatchingMrnNotFound(CdsDeclarationInformation declarationInformation, arriveDeclaration deserializedDeclarationFromXml, SequoiaApiResponse response)
        {
            if (declarationInformation == null)
            {
                Logger.Debug(x => x.Message("Declaration matching MRN: [{0}] does not exist.", deserializedDeclarationFromXml.movementReferenceNumber));
                GenerateSingleErrorResponse(response, "Declaration does not exist.");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds an entity identifier from the found declaration's id. It passes the goods
        /// location and border transport values from the XML to the service unchanged.
        /// </summary>
        private void ArriveDeclaration(CdsDeclarationInformation declarationToArrive, arriveDeclaration deserializedDeclarationFromXml)
        {
            Logger.Debug(x => x.Message("About to arrive non-inventory linked declarion mathing MRN: [{0}]", declarationToArrive.MovementReferenceNumber));
            var declarationToArriveIdentifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationToArrive.CdsDeclarationId);

            CdsMessageProcessingServiceClient.ArriveNonInventoryLinkedCdsDeclaration(declarationToArriveIdentifier,
                deserializedDeclarationFromXml.goodsLocationCountry, deserializedDeclarationFromXml.goodsLocationType,
                deserializedDeclarationFromXml.goodsLocationQualifier, deserializedDeclarationFromXml.goodsLocationIdentification,
                deserializedDeclarationFromXml.borderTransportCountry);
        }

        /// <summary>
        /// Checks run in order, and only the first failure adds an error. A non-empty MasterUcr
        /// means the declaration is inventory linked and is rejected before the state is examined.
        /// A null or empty MasterUcr passes.
        /// </summary>
        private bool ValidateDeclarationToArrive(CdsDeclarationInformation declarationToArrive, SequoiaApiResponse sequoiaApiResponse, string movementReferenceNumber)
        {
            if (!string.IsNullOrEmpty(declarationToArrive.MasterUcr))
            {
                Logger.Debug(x => x.Message("Declaration matching MRN: [{0}] as an associated Master UCR. Cannot send arrival for an inventory linked declaration.", movementReferenceNumber));
                GenerateSingleErrorResponse(sequoiaApiResponse,@"Cannot send arrival for an inventory linked declaration.");
                return false;
            }

            if (!IsDeclarationStateValid(declarationToArrive))
            {
                Logger.Debug(x => x.Message("Declaration matching MRN: [{0}] cannot be sent as it is not in a lodged state.", movementReferenceNumber));
                GenerateSingleErrorResponse(sequoiaApiResponse, @"Cannot send an arrival for a declaration which is not in a lodged state.");
                return false;
            }
            
            return true;
        }

        private bool IsDeclarationStateValid(CdsDeclarationInformation declarationToArrive)
        {
            // True only if the status id equals one of the entries in m_ValidDeclarationStates.
            return m_ValidDeclarationStates.Contains(declarationToArrive.DeclarationStatus.Id);
        }

        /// <summary>
        /// Appends to Errors rather than replacing it, and marks the response as failed with
        /// ReturnValue "false".
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var errorResponse = new ErrorResponse(messageToDisplay);
            response.Errors.Add(errorResponse);
            response.ReturnValue = "false";
        }

        /// <summary>
        /// The validator returns a collection of errors, and an empty one means the XML is valid.
        /// Otherwise every error is grouped under one ErrorResponse titled from resources. For
        /// example, three schema errors produce a single ErrorResponse holding three entries.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var documentValidator = InjectionContainer.Resolve<IXmlDocumentValidator>();
            var validationResult = documentValidator.ValidateXml(xmlInput, xsdDocumentFileName);

            if (!validationResult.Any())
            {
                return true;
            }

            var errorsResonse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
            foreach (var error in validationResult)
            {
                errorsResonse.AddError(error);
            }

            response.Errors.Add(errorsResonse);
            response.ReturnValue = "false";
            return false;
        }
    }
}
