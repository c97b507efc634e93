using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.SafetyAndSecurity;
namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    internal class SendEnsDeclarationFromXmlRequest
    {
        /// <summary>
        /// The _logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The _injection container
        /// </summary>
        private readonly IUnityContainer m_InjectionContainer;

        /// <summary>
        /// The _xml serialization
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// The service client factory
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The _domain entities provider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Gets the lazy instance of CDS declaration service client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient == null)
                {
                    m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                }

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;
                
                return m_CdsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Gets the lazy instance of CDS message processing service client.
        /// </summary>
        private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
        {
            get
            {
                if (m_CdsMessageProcessingServiceClient == null)
                {
                    m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>();
                }

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsMessageProcessingServiceClient.Credential = credential;

                return m_CdsMessageProcessingServiceClient;
            }
        }


        /// <summary>
        /// The cds declaration service client
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        /// <summary>
        /// The cds message processing service client
        /// </summary>
        private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;

        /// <summary>
        /// The _lookup service
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// the IRMS validation controller
        /// </summary>
        private readonly ISafetyAndSecurityValidationController m_SafetyAndSecurityValidationController;

        /// <summary>
        /// the calling userId
        /// </summary>
        private Guid m_CallingUserId;


        /// <summary>
        /// Initializes a new instance of the <see cref="SendEnsDeclarationFromXmlRequest" /> class.
        /// </summary>
        /// <param name="injectionContainer">The injection container.</param>
        /// <param name="userId">The user id.</param>
        public SendEnsDeclarationFromXmlRequest(IUnityContainer injectionContainer, Guid userId)
        {
            m_InjectionContainer = injectionContainer;
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = injectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_SafetyAndSecurityValidationController = injectionContainer.Resolve<ISafetyAndSecurityValidationController>();
            m_CallingUserId = userId;
        }

        /// <summary>
        /// Sends the ens declaration.
        /// 1. Validates the XML for XSD schema
        /// 2. Deserializes the XML
        /// 3. Gets existing safety and security declaration with the supplied LRN
        /// 4. Validates the declaration state
        /// 5. Validates the declaration
        /// 6. Sends the safety and security declaration if no errors are found.
        /// </summary>
        /// <param name="sendRequest"></param>
        /// <returns></returns>
        public SequoiaApiResponse SendEnsDeclaration(SendRequest sendRequest)
        {
            Logger.Debug(x => x.Message("About to send a ens declaration"));
            
            var response = new SequoiaApiResponse();

            //Validate XSD and deserialize the xml
            if (!ValidateXmlInput(sendRequest.Content, "SendEnsDeclaration.xsd", response))
            {
                return response;
            }

            Logger.Debug("Deserializing xml object to send ens declaration");
            var sendEnsDeclaration = m_XmlSerialization.DeserializeFromXml<sendEnsDeclaration>(sendRequest.Content);

            if (sendEnsDeclaration == null)
            {
                var error = new ErrorResponse(string.Format("Unable to deserialize XML content {0}", sendRequest.Content));
                response.Errors.Add(error);
                return response;
            }

            try
            {
                //Invoke CDS declaration service to get the declaration to send
                Logger.Debug(x => x.Message("About to invoke CDS declaration service to get safety and security declaration with LRN: [{0}]", sendEnsDeclaration.localReferenceNumber));

                var existingDeclaration = CdsDeclarationServiceClient.GetSafetyAndSecurityDeclaration(sendEnsDeclaration.localReferenceNumber);
                if (existingDeclaration == null)
                {
                    response.Errors.Add(new ErrorResponse(string.Format("Declaration matching the supplied LRN:[{0}] not found.", sendEnsDeclaration.localReferenceNumber)));
                    return response;
                }
                
                //Validate the declaration status
                ValidateDeclarationState(existingDeclaration, response);
                if (response.Errors.Any()) return response;

                //Validate the declaration data
                ValidateDeclaration(existingDeclaration, response);
                if (response.Errors.Any()) return response;

                //send the declaration
                SendEnsDeclaration(sendEnsDeclaration.localReferenceNumber, response);

                if (response.Errors.Count == 0)
                {
                    response.ReturnValue = true.ToString();
                }

                return response;

            }
            catch (Exception e)
            {
                Logger.Error
                    (
                        messageBuilder => messageBuilder.Message("An unexpected error occurred when sending ENS Declaration").Exception(e)
                    );

                response.Errors.Add(new ErrorResponse("An unexpected error occurred when sending ENS declaration. See error logs"));
                return response;
            }

        }

        /// <summary>
        /// Sends the ENS declaration.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <param name="response">The response.</param>
        private void SendEnsDeclaration(string localReferenceNumber, SequoiaApiResponse response)
        {
            try
            {
                CdsMessageProcessingServiceClient.SendSafetyAndSecurityDeclaration(localReferenceNumber);
            }
            catch (Exception e)
            {
                Logger.Error
                (
                    messageBuilder => messageBuilder.Message("An unexpected error occurred when sending ENS declaration").Exception(e)
                );

                response.Errors.Add(new ErrorResponse("An unexpected error occurred when sending ENS declaration. See error logs"));
            }
        }

        /// <summary>
        /// Validates the state of the declaration.
        /// </summary>
        /// <param name="existingDeclaration">The existing declaration.</param>
        /// <param name="response">The response.</param>
        private void ValidateDeclarationState(ISafetyAndSecurityDeclaration existingDeclaration, SequoiaApiResponse response)
        {
            if (string.IsNullOrEmpty(existingDeclaration.LocalReferenceNumber))
            {
                response.Errors.Add(new ErrorResponse("Unable to find LRN from XML content"));
            }

            //Get the declaration status code, and check can send
            var statusCode = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>(string.Format("Code = {0}", existingDeclaration.StatusCode));

            //whether the current status of the declaration can be resent
            if (!string.IsNullOrEmpty(existingDeclaration.MovementReferenceNumber) || !statusCode.CanSend)
            {
                response.Errors.Add(new ErrorResponse("The current status of the ENS declaration prohibits sending"));
            }
        }

        /// <summary>
        /// Validates the declaration.
        /// </summary>
        /// <param name="existingDeclaration">The existing declaration.</param>
        /// <param name="response">The response.</param>
        private void ValidateDeclaration(ISafetyAndSecurityDeclaration existingDeclaration, SequoiaApiResponse response)
        {
            //Validate the request using IRMS

            var irmsValidationResult = m_SafetyAndSecurityValidationController.Validate(existingDeclaration, "SendSafetyAndSecurityDeclaration");

            var validationErrors = new List<string>();
            if (irmsValidationResult.Any())
            {
                validationErrors = irmsValidationResult.Where(x => x.Severity == ValidationSeverity.Error).Select(x => JsonConvert.DeserializeObject<HumanReadableErrorMessage>(x.Message).ErrorMessage).ToList();
            }

            //validate the domain object
            var sendValidation = ValidateSafetyAndSecurityDomainObject(existingDeclaration);

            //if IRMS fails for sending then add the errors
            if (!sendValidation.Any() && !validationErrors.Any()) return;

            //Combine the errors
            foreach (var error in validationErrors)
            {
                sendValidation.Add(error);
            }

            UpdateResponseWithSendDeclarationErrors(sendValidation, response);

        }
        
        /// <summary>
        /// Validates the safety and security declaration domain object.
        /// </summary>
        /// <param name="existingDeclaration"></param>
        /// <returns></returns>
        private IList<string> ValidateSafetyAndSecurityDomainObject(ISafetyAndSecurityDeclaration existingDeclaration)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Send
            };
            var validationErrors = existingDeclaration.Validate(context).ToList().Select(validationResult => validationResult.ErrorMessage).ToList();
            return validationErrors;
        }
        
        /// <summary>
        /// Updates the response with send declaration errors.
        /// </summary>
        /// <param name="validationErrors">The validation errors.</param>
        /// <param name="response">The response.</param>
        private void UpdateResponseWithSendDeclarationErrors(IList<string> validationErrors, SequoiaApiResponse response)
        {
            var error = new ErrorResponse("Failed to send ENS declaration for the following reason(s): ");

            foreach (var validationError in validationErrors)
            {
                error.Errors.Add(validationError);
            }

            response.Errors.Add(error);
        }

        /// <summary>
        /// Validates the XML input against XSD document.
        /// </summary>
        /// <param name="xmlInput">The XML input.</param>
        /// <param name="xsdDocumentFileName">Name of the XSD document file.</param>
        /// <param name="response">The response.</param>
        /// <returns></returns>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var xmlDocumentValidator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();
            var validationErrors = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);
            var hasErrors = validationErrors.Count > 0;
            if (hasErrors)
            {
                var error = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var validationError in validationErrors)
                {
                    error.AddError(validationError);
                }
                response.Errors.Add(error);
            }
            return !hasErrors;
        }
    }
}
