/*
 * Handles a request to send an ICS2 ENS declaration that arrives as XML. The XML is checked
 * against an XSD and deserialized, and then the stored declaration is loaded by its local
 * reference number. That declaration is forwarded for sending only if its state check and its
 * validation both pass. Problems are collected as entries in a SequoiaApiResponse instead of being
 * thrown, and each stage returns as soon as errors exist. The calling user id must be stored
 * before either service-client property is read, because both properties stamp it onto the client
 * credential.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.ImportControlSystem;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ics
{
    /// <summary>
    /// Keeps per-call state in the m_CallingUserId field, so the credential used by the clients
    /// always reflects the most recent call to SendIcs2EnsDeclaration.
    /// </summary>
    internal class SendIcs2DeclarationFromXmlRequest
    {
        #region Fields

        /// <summary>
        /// The logger is static and named after this class, which it finds through reflection on
        /// the current method's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_InjectionContainer;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// The two client fields are not readonly because the properties below create them on first
        /// use.
        /// </summary>
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private IIcsMessageProcessingServiceClient m_IcsMessageProcessingServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IImportControlSystemValidationController m_ImportControlSystemValidationController;
        /// <summary>
        /// Set at the start of the public send method and read by both client properties.
        /// </summary>
        private Guid m_CallingUserId;
        #endregion

        #region Private Properties

        /// <summary>
        /// Creates the client once, but builds a fresh credential on every read, so a changed
        /// m_CallingUserId takes effect on the next access.
        /// </summary>
        private IIcsDeclarationServiceClient Ics2DeclarationServiceClient
        {
            get
            {
                if (m_IcsDeclarationServiceClient == null)
                {
                    m_IcsDeclarationServiceClient =
                        m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                }
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_IcsDeclarationServiceClient.Credential = credential;
                return m_IcsDeclarationServiceClient;
            }
        }
        /// <summary>
        /// Works the same way as Ics2DeclarationServiceClient: a lazily created client whose
        /// credential is rebuilt with the calling user id each time it is read.
        /// </summary>
        private IIcsMessageProcessingServiceClient IcsMessageProcessingServiceClient
        {
            get
            {
                if (m_IcsMessageProcessingServiceClient == null)
                {
                    m_IcsMessageProcessingServiceClient =
                        m_ServiceClientFactory.GetServiceClient<IIcsMessageProcessingServiceClient>();
                }
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_IcsMessageProcessingServiceClient.Credential = credential;
                return m_IcsMessageProcessingServiceClient;
            }
        }

        #endregion
        /// <summary>
        /// Resolves most dependencies eagerly. The container itself is kept so that
        /// ValidateXmlInput can resolve a validator on each call.
        /// </summary>
        public SendIcs2DeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_InjectionContainer = injectionContainer;
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = injectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_ImportControlSystemValidationController = injectionContainer.Resolve<IImportControlSystemValidationController>();
        }

        /// <summary>
        /// Runs these steps in order: schema check, deserialize, load, state check, rule
        /// validation, then send. It returns early whenever the response holds errors.
        /// </summary>
        public SequoiaApiResponse SendIcs2EnsDeclaration(SendRequest sendRequest, Guid callingUserId)
        {
            Logger.Debug(message => message.Message("About to send a ICS2 Ens declaration"));

            m_CallingUserId = callingUserId;

            var response = new SequoiaApiResponse();

            // On failure, ValidateXmlInput has already added the schema errors to the response.
            if (!ValidateXmlInput(sendRequest.Content, "SendIcs2EnsDeclaration.xsd", response))
            {
                return response;
            }

            Logger.Debug("Deserializing xml object to send ens declaration");
            // A null result produces an error message that embeds the entire raw XML content.
            var sendIcs2EnsDeclarationRequest = m_XmlSerialization.DeserializeFromXml<sendIcs2EnsDeclaration>(sendRequest.Content);
            if (sendIcs2EnsDeclarationRequest == null)
            {
                var unableToDeserializeMessageResponse =
                    new ErrorResponse(
                        string.Format(
                            "Unable to deserialize XML content {0}", sendRequest.Content));
                response.Errors.Add(unableToDeserializeMessageResponse);
                return response;
            }

            // Any exception from loading, lookup or validation lands in the catch below. There it
            // is logged, and a generic error is returned instead of the exception being rethrown.
            try
            {
                Logger.Debug(
                    message =>
                    message.Message(
                        "About to invoke ICS2 ENS declaration service to get Ics declaration with LRN: [{0}]",
                        sendIcs2EnsDeclarationRequest.localReferenceNumber));
                // Only localReferenceNumber from the deserialized request is used from here on.
                // The declaration that gets validated and sent is the stored one, not the XML
                // body.
                var containedIcsDeclaration = Ics2DeclarationServiceClient.GetIcsDeclaration(sendIcs2EnsDeclarationRequest.localReferenceNumber);

                if (containedIcsDeclaration == null)
                {
                    response.Errors.Add(
                        new ErrorResponse(string.Format("ICS2 ENS declaration [{0}] not found.", sendIcs2EnsDeclarationRequest.localReferenceNumber)));
                    return response;
                }

                // The state check runs before rule validation, so a declaration with a blocking
                // status never reaches the rules engine.
                ValidateDeclarationState(containedIcsDeclaration, response);
                if (response.Errors.Any())
                {
                    return response;
                }

                ValidateDeclaration(containedIcsDeclaration, response);
                if (response.Errors.Any())
                {
                    return response;
                }

                SendIcs2EnsDeclaration(sendIcs2EnsDeclarationRequest.localReferenceNumber, response);
                // ReturnValue becomes "True" only when the send step added no error, because the
                // earlier checks have already returned on any error.
                if (response.Errors.Count == 0)
                {
                    response.ReturnValue = "True";
                }
                return response;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when sending ICS2 ENS Declaration").Exception(e));
                response.Errors.Add(new ErrorResponse("An unexpected error occurred when sending ICS2 ENS declaration. See error logs"));
                return response;
            }
        }

        /// <summary>
        /// Catches its own exceptions and adds an error to the response, so a send failure returns
        /// through the caller's normal path and not through the outer catch.
        /// </summary>
        private void SendIcs2EnsDeclaration(string localReferenceNumber, SequoiaApiResponse response)
        {
            try
            {
                IcsMessageProcessingServiceClient.SendImportControlSystemDeclaration(localReferenceNumber);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when sending ICS2 ENS declaration").Exception(e));
                response.Errors.Add(new ErrorResponse("An unexpected error occurred when sending ICS2 ENS declaration. See error logs"));
            }
        }

        /// <summary>
        /// Stops at the first failing check, so it adds at most one error. The checks run in this
        /// order: missing LRN, status that does not allow sending, then an already assigned MRN.
        /// </summary>
        private void ValidateDeclarationState(IIcsDeclaration existingDeclaration, SequoiaApiResponse response)
        {
            if (String.IsNullOrEmpty(existingDeclaration.LocalReferenceNumber))
            {
                response.Errors.Add(
                    new ErrorResponse("ICS2 ENS declaration Local Reference Number is missing."));
                return;
            }
            // Builds a filter string from the status. For example, a DeclarationStatus of 5 gives
            // "Code = 5".
            var icsDeclarationStatusLookup = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>(
                    String.Format("Code = {0}", existingDeclaration.DeclarationStatus));
            if (!icsDeclarationStatusLookup.CanSend)
            {
                response.Errors.Add(
                    new ErrorResponse("Status prohibits sending an ICS2 ENS declaration"));
                return;
            }
            // A non-empty movement reference number is treated as registered, and it is rejected
            // because amendments are not supported here.
            if (!String.IsNullOrEmpty(existingDeclaration.MovementReferenceNumber))
            {
                response.Errors.Add(
                    new ErrorResponse(
                        String.Format(
                            "ICS2 ENS declaration {0} has been registered.  This API does not support amendments.",
                            existingDeclaration.LocalReferenceNumber)));
                return;
            }
        }

        /// <summary>
        /// Merges errors from the rules engine and from the domain object's own validation into a
        /// single ErrorResponse. Nothing is added when both sets are empty.
        /// </summary>
        private void ValidateDeclaration(IIcsDeclaration existingDeclaration, SequoiaApiResponse response)
        {
            // The rule set is selected by the "Send" argument.
            var validationResults = m_ImportControlSystemValidationController.Validate(existingDeclaration, "Send");
            var validationMessages = new List<string>();
            if (validationResults.Any())
            {
                // Keeps only Error-severity results. Each message is JSON holding an ErrorMessage
                // field, and a malformed message throws into the outer catch.
                var rulesEngineValidationMessages = validationResults.Where(x => x.Severity == CYRETIX.Sequoia.ValidationRulesEngine.Repository.ValidationSeverity.Error)
                                    .Select(x => JsonConvert.DeserializeObject<HumanReadableErrorMessage>(x.Message).ErrorMessage);
                validationMessages = rulesEngineValidationMessages.ToList();
            }
            var objectValidationMessages = ValidateIcsDomainObject(existingDeclaration);

            if (!objectValidationMessages.Any() && !validationMessages.Any())
            {
                return;
            }

            // Rules-engine messages are appended after the domain messages. For example, 2 domain
            // errors and 1 rule error give 3 nested entries in that order.
            foreach (var validationMessage in validationMessages)
            {
                objectValidationMessages.Add(validationMessage);
            }

            UpdateResponseWithSendDeclarationErrors(
                objectValidationMessages, response);
        }

        private IList<string> ValidateIcsDomainObject(
            IIcsDeclaration existingDeclaration)
        {
            // Asks for validation up to the Error level under commit rules.
            var validationContext = new ValidationContext
                                                      {
                                                          ValidationLevel = ValidationLevel.Error,
                                                          ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                          ValidationType = ValidationType.Commit
                                                      };

            // Returns a new mutable list, which ValidateDeclaration then appends to.
            return existingDeclaration.Validate(validationContext).ToList().Select(validationResult => validationResult.ErrorMessage).ToList();
        }

        /// <summary>
        /// Wraps all messages under one title entry, so the caller sees one error with nested
        /// reasons rather than one error per reason.
        /// </summary>
        private void UpdateResponseWithSendDeclarationErrors(IList<string> validationErrors, SequoiaApiResponse response)
        {
            var errorResponse = new ErrorResponse("Failed to send ICS2 ENS declaration for the following reason(s): ");

            foreach (var validationError in validationErrors)
            {
                errorResponse.Errors.Add(validationError);
            }

            response.Errors.Add(errorResponse);
        }
        /// <summary>
        /// Resolves a fresh validator from the container on each call. Returns true only when the
        /// validator reports zero errors; otherwise it adds one ErrorResponse carrying every schema
        /// error.
        /// </summary>
        private bool ValidateXmlInput(
            string xmlInput,
            string xsdDocumentFileName,
            SequoiaApiResponse response)
        {
            var schemaValidationErrors =
                m_InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);
            var hasError = schemaValidationErrors.Count > 0;

            if (hasError)
            {
                // The title comes from the resource file, and the individual schema messages are
                // added beneath it.
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var validationError in schemaValidationErrors)
                {
                    errorResponse.AddError(validationError);
                }
                response.Errors.Add(errorResponse);
            }
            return !hasError;
        }
    }
}
