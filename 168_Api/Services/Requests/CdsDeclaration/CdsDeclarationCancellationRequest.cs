namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    using System;
    using Microsoft.Practices.Unity;
    using Sequoia.Server.Client;
    using Sequoia.Server.Client.CdsService;
    using Sequoia.Server.Client.MessageProcessingService;
    using CYRETIX.Common.Logging;
    using Sequoia.Api.Common.Domain.Cds.Declaration;
    using Sequoia.Api.Contracts.DataContracts.Request;
    using Sequoia.Api.Contracts.DataContracts.Response;
    using Sequoia.Common.Domain.Entities;
    using Sequoia.Common.Domain.Entities.Cds;
    using Sequoia.Common.Domain.Entities.Identity;
    using Sequoia.Common.Domain.Factories;
    using Sequoia.Common.Domain.Validation;
    using Sequoia.Common.Domain.BusinessLogicExtensions;
    using Sequoia.Common.Query;
    using Sequoia.Service.Contracts.CdsService.DataContracts;
    using System.Linq;
    using System.ServiceModel;
    using Api.Properties;

    /// <summary>
    /// Call to validate the cancellation request, and cancel the declaration if applicable.
    /// </summary>
    internal class CdsDeclarationCancellationRequest
    {
        /// <summary>
        /// The logging service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The service client factory.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The custom xml serialisation object.
        /// </summary>
        private readonly CYRETIX.Common.Xml.IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// The calling user id.
        /// </summary>
        private Guid m_CallingUserId;

        /// <summary>
        /// The CDS Declaration service client.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        /// <summary>
        /// The CDS message processing service client.
        /// </summary>
        private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;

        /// <summary>
        /// An array of CDS Declaration states that prohibits cancellation.
        /// </summary>
        private readonly Guid[] m_InvalidDeclarationStates = new[]
            {
                Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"),
                Guid.Parse("D7705CF5-27FB-42D7-902F-0596A78DF9D1"),
                Guid.Parse("1D1B77EB-C831-4B5E-A833-5A2117408172"),
                Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6"),
                Guid.Parse("F06FA88B-208F-4CA3-81FD-A8F00101BE4C")
            };

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeclarationCancellationRequest" /> class.
        /// </summary>
        /// <param name="injectionContainer">The injection container.</param>
        public CdsDeclarationCancellationRequest(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
            m_DomainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            m_XmlSerialization = InjectionContainer.Resolve<CYRETIX.Common.Xml.IXmlSerialization>();
        }

        /// <summary>
        /// Gets or sets the injection container.
        /// </summary>
        protected IUnityContainer InjectionContainer { get; set; }

        /// <summary>
        /// Gets the CDS message processing service client.
        /// </summary>
        private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
        {
            get
            {
                if (m_CdsMessageProcessingServiceClient != null)
                {
                    return m_CdsMessageProcessingServiceClient;
                }

                m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>();

                // Populate the credential so that the caller's user id is passed on
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsMessageProcessingServiceClient.Credential = credential;

                return m_CdsMessageProcessingServiceClient;
            }
        }

        /// <summary>
        /// Gets the CDS Declaration service client.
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

                // Populate the credential so that the caller's user id is passed on
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;

                return m_CdsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Cancel the CDS declaration.
        /// </summary>
        /// <param name="sendRequest">The request to send.</param>
        /// <param name="callingUserId">The user id of the calling user for credentialing.</param>
        /// <returns>The appropriate response.</returns>
        public SequoiaApiResponse CancelCdsDeclaration(SendRequest sendRequest, Guid callingUserId)
        {
            Logger.Debug(x => x.Message("Received request to process a CDS declaration cancellation"));

            // Initialise class members
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();

            if (!this.ValidateXmlInput(sendRequest.Content, "CdsDeclarationCancellationRequest.xsd", response))
            {
                return response;
            }

            Logger.Debug(x => x.Message("About to deserialize content from {0} ", sendRequest.Content));
            var deserializedDeclarationFromXml =
                m_XmlSerialization.DeserializeFromXml<cdsDeclarationCancellationRequest>(
                    sendRequest.Content);
            Logger.Debug(x => x.Message("Successfully deserialize content"));

            try
            {
                Logger.Debug(x => x.Message("Invoking CDS Declaration service client to get CDS declaration information"));
                var declarations = CdsDeclarationServiceClient.GetCdsDeclarationInformation(
                    new SequoiaQuery(string.Format("MovementReferenceNumber = '{0}'", (deserializedDeclarationFromXml.movementReferenceNumber ?? string.Empty).Replace("'", "''"))));
                var declaration = declarations == null ? null : declarations.FirstOrDefault();

                // Check that a matching declaration exists.
                if (this.DeclarationMatchingMrnNotFound(declaration, deserializedDeclarationFromXml, response))
                {
                    return response;
                }

                // Check that the state of the declaration allows it to be deleted.
                if (!this.DeclarationIsValidForCancellation(declaration, response, deserializedDeclarationFromXml.movementReferenceNumber))
                {
                    return response;
                }

                // Now we can assume the declaration is valid for cancellation
                this.CancelDeclaration(declaration, deserializedDeclarationFromXml);
            }
            catch (FaultException<CdsDeclarationStateDoesNotAllowDeletionFault>)
            {
                var detail = string.Format(
                    "Declaration cannot be deleted: {0}{1}{2}{3}",
                    Environment.NewLine,
                    string.Join(Environment.NewLine, "As LRN has been lodged with CDS."),
                    Environment.NewLine,
                    string.Join(
                        Environment.NewLine,
                        "The rejection indicates a declaration with this LRN has been lodged within the CDS system but no response messages have been received by Sequoia.  Please contact CDS operations, or the relevant CSP, to check if the acceptance has been issued"));

                this.GenerateSingleErrorResponse(response, detail);
                return response;
            }
            catch (FaultException<CdsDeclarationValidationFault> fe)
            {
                var detail = string.Format(
                    "The declaration could not be sent for the following reasons: {0}{1}",
                    Environment.NewLine,
                    string.Join(Environment.NewLine, fe.Detail.ValidationErrors));
                this.GenerateSingleErrorResponse(response, detail);
                return response;
            }
            catch (Exception e)
            {
                Logger.Error(
                    m =>
                    m.Message(
                        "An unexpected error occurred when cancelling CDS declaration with with MRN [{0}]",
                        deserializedDeclarationFromXml.movementReferenceNumber).Exception(e));
                this.GenerateSingleErrorResponse(response, "Unable to cancel CDS Declaration. See error log for further detail.");
                return response;
            }

            response.ReturnValue = "true";
            return response;
        }

        /// <summary>
        /// Checks whether the provided <paramref name="declarationInformation" /> is null.
        /// </summary>
        /// <param name="declarationInformation">The CDS declaration information.</param>
        /// <param name="deserializedDeclarationFromXml">The deserialized declaration from XML.</param>
        /// <param name="response">The response to update with validation errors.</param>
        /// <returns><c>true</c> if no declaration information, else <c>false</c>.</returns>
        private bool DeclarationMatchingMrnNotFound(
            CdsDeclarationInformation declarationInformation,
            cdsDeclarationCancellationRequest deserializedDeclarationFromXml,
            SequoiaApiResponse response)
        {
            if (declarationInformation == null)
            {
                Logger.Debug(
                    x =>
                    x.Message(
                        "Declaration matching MRN: [{0}] does not exist.",
                        deserializedDeclarationFromXml.movementReferenceNumber));
                this.GenerateSingleErrorResponse(response, "No matching declaration found");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Cancels the provided <paramref name="declarationToCancel" />.
        /// </summary>
        /// <param name="declarationToCancel">The declaration to cancel.</param>
        /// <param name="deserializedDeclarationFromXml">The deserialized declaration from XML.</param>
        private void CancelDeclaration(CdsDeclarationInformation declarationToCancel, cdsDeclarationCancellationRequest deserializedDeclarationFromXml)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "About to cancel declaration mathing MRN: [{0}]",
                    declarationToCancel.MovementReferenceNumber));

            var cdsDeclarationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationToCancel.CdsDeclarationId);
            CdsMessageProcessingServiceClient.DeleteCdsDeclaration(cdsDeclarationEntityIdentifier, deserializedDeclarationFromXml.reasonForCancellation, null);
        }

        /// <summary>
        /// Checks whether the provided <paramref name="declarationToCancel" /> is valid for cancellation.
        /// </summary>
        /// <param name="declarationToCancel">The declaration to cancel.</param>
        /// <param name="sequoiaApiResponse">The response to update with validation errors.</param>
        /// <param name="movementReferenceNumber">The movement reference number of the declaration.</param>
        /// <returns><c>true</c> if the declaration is valid , else <c>false</c>.</returns>
        private bool DeclarationIsValidForCancellation(CdsDeclarationInformation declarationToCancel, SequoiaApiResponse sequoiaApiResponse, string movementReferenceNumber)
        {
            // Check the state of the declaration
            if (m_InvalidDeclarationStates.Contains(declarationToCancel.DeclarationStatus.Id))
            {
                Logger.Debug(
                    x =>
                    x.Message(
                        "Declaration matching MRN: [{0}] cannot be sent.",
                        movementReferenceNumber));
                this.GenerateSingleErrorResponse(sequoiaApiResponse, "Declaration status prohibits cancellation");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Generate a single error response for the occurrence of <paramref name="messageToDisplay" />.
        /// </summary>
        /// <param name="response">The response being generated.</param>
        /// <param name="messageToDisplay">The message to display.</param>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var responseToAddErrorTo = new ErrorResponse(messageToDisplay);
            response.Errors.Add(responseToAddErrorTo);
            response.ReturnValue = "false";
        }

        /// <summary>
        /// Validates the xml input against the xsd schema.
        /// </summary>
        /// <param name="xmlInput">The XML input.</param>
        /// <param name="xsdDocumentFileName">Name of the XSD document file.</param>
        /// <param name="response">The errors to populate.</param>
        /// <returns>True if the input is valid, else false.</returns>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var xmlDocumentValidator = InjectionContainer.Resolve<IXmlDocumentValidator>();
            var xsdErrors = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);

            if (xsdErrors.Count == 0)
            {
                return true;
            }

            var apiResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
            foreach (string xsdError in xsdErrors)
            {
                apiResponse.AddError(xsdError);
            }

            response.Errors.Add(apiResponse);
            response.ReturnValue = "false";
            return false;
        }
    }
}
