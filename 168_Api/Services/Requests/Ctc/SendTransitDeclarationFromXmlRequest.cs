/*
 * Accepts XML that identifies an already stored CTC transit declaration, checks it, and asks the
 * NCTS message processing service client to send that declaration. SendTransitDeclaration runs a
 * fixed chain: schema-check the XML, deserialize it into an identifier, look up the stored
 * declaration information by LRN or trader reference, check the movement state, fetch the full
 * declaration, run two kinds of validation, then send. Every step writes its failures into the one
 * SequoiaApiResponse passed along, and the chain returns at the first step that yields null, false
 * or leaves errors. The calling user id is kept in a field because the CtcServiceClient property
 * stamps it onto a credential each time it is read.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.Ctc;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ctc
{
    /// <summary>
    /// Holds per-call state: m_CallingUserId is set by SendTransitDeclaration and read by the
    /// CtcServiceClient property, so it must be set before any CTC service call.
    /// </summary>
    public class SendTransitDeclarationFromXmlRequest
    {
        private readonly IUnityContainer m_UnityContainer;
        private Guid m_CallingUserId;
        /// <summary>
        /// Created once for the type; MethodBase.GetCurrentMethod().DeclaringType resolves to this
        /// class during static initialisation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Created lazily by the CtcServiceClient property and reused for the life of this
        /// instance.
        /// </summary>
        private ICtcServiceClient m_CtcServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICtcValidationController m_CdsDeclarationValidationController;

        #region Properties

        /// <summary>
        /// The client is created only once, but a fresh credential carrying the current
        /// m_CallingUserId is assigned on every read, so each call runs under the most recently
        /// stored user id.
        /// </summary>
        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                if (m_CtcServiceClient == null)
                {
                    m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
                }

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CtcServiceClient.Credential = credential;

                return m_CtcServiceClient;
            }
        }

        #endregion

        /// <summary>
        /// States in which sending is refused; ValidateDeclarationState compares the movement's
        /// first declaration state against these integer values.
        /// </summary>
        private readonly int[] m_InvalidDeclarationStates = new[]
        {
            (int)CtcStatusCodes.SubmittingDeclaration,
            (int)CtcStatusCodes.DeclarationSubmitted,
            (int)CtcStatusCodes.DeclarationAcknowledged,
            (int)CtcStatusCodes.MrnAllocated,
            (int)CtcStatusCodes.GoodsReleasedForTransit,
            (int)CtcStatusCodes.NotReleaseForTransit
        };

        /// <summary>
        /// Dependencies are resolved once here; IXmlDocumentValidator is resolved separately on
        /// each call to ValidateXmlInput.
        /// </summary>
        public SendTransitDeclarationFromXmlRequest(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            m_XmlSerialization = m_UnityContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = m_UnityContainer.Resolve<IDomainEntitiesProvider>();
            m_CdsDeclarationValidationController = unityContainer.Resolve<ICtcValidationController>();
        }

        /// <summary>
        /// This method accepts XML, de-serializes it into a CTC declaration identifier, looks up the declaration and submits it to the message processing service to be sent. Creating the declaration is handled by a different method call
        /// The following checks are performed:
        /// 1) The declaration must not already exist in NCTS, the submit method is designed to submit declarations that do not exist in NCTS already
        /// 2) The declaration XML must be valid - it will be checked against the XSD
        /// 3) Declaration business rules are checked - required data must be present
        /// </summary>
        public SequoiaApiResponse SendTransitDeclaration(SendRequest sendRequest, Guid callingUserId)
        {
            // Must happen before any CtcServiceClient access, since that property reads this
            // field.
            m_CallingUserId = callingUserId;

            var response = new SequoiaApiResponse();

            // The schema is for the identifier payload only, not for a full declaration, because
            // the request carries only a reference to a stored declaration.
            string ctcIdentificationXsd = "CtcDeclarationIdentifier.xsd";

            if (!ValidateXmlInput(sendRequest.Content, ctcIdentificationXsd, response))
            {
                return response;
            }

            Logger.Debug(x => x.Message("Deserializing XML object to {0}", new object[]{ "ctcDeclarationIdentifier" }));

            var payload = DeSerializeFromSendRequest(sendRequest, response);
            if (payload == null)
            {
                return response;
            }

            var ctcDeclarationInformation = GetLocallyStoredDeclarationByCtcIdentifierType(payload, response);
            if (ctcDeclarationInformation == null)
            {
                return response;
            }

            // ValidateDeclarationState returns nothing, so its outcome is read from
            // response.Errors below.
            ValidateDeclarationState(ctcDeclarationInformation, response);

            if (response.Errors.Any())
            {
                return response;
            }

            // Arguments are trader reference first, then LRN; GetCtcDeclaration swaps them into
            // the LRN-first order the service client expects.
            var cdsCtcTransitDeclaration = GetCtcDeclaration(ctcDeclarationInformation.TraderReferenceNumber, ctcDeclarationInformation.LocalReferenceNumber, response);

            if (cdsCtcTransitDeclaration == null)
            {
                return response;
            }

            // Merges errors from the validation controller and from the declaration's own Validate
            // into the response.
            ValidateDeclaration(cdsCtcTransitDeclaration, response);  
          
            if (response.Errors.Any())
            {
                return response;
            }
  
            try
            {
                // A separate credential for the message processing client, built from the method
                // parameter rather than through the CtcServiceClient property.
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = callingUserId;

                var client = m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>();
                client.Credential = credential;
                // Sending takes the LRN first and the trader reference second.
                client.SendCtcDeclaration(ctcDeclarationInformation.LocalReferenceNumber, ctcDeclarationInformation.TraderReferenceNumber);  
            }
            catch(FaultException<Service.Contracts.MessageProcessingService.ServiceContracts.CtcDeclarationSendValidationFault> ex)
            {
                // Each validation error in the fault detail becomes its own ErrorResponse under
                // the same header.
                foreach (var validationError in ex.Detail.ValidationErrors)
                {
                    GenerateSingleErrorResponse(response, "CTC send validation failure", validationError);
                }

                return response;
            }
            catch(FaultException<Service.Contracts.CtcService.DataContracts.CtcDeclarationValidationFault> ex)
            {
                // Same handling as the send validation fault, with a different header; both typed
                // fault handlers sit before the general catch so they are reached first.
                foreach (var validationError in ex.Detail.ValidationErrors)
                {
                    GenerateSingleErrorResponse(response, "CTC declaration validation failure", validationError);
                }

                return response;
            }
            catch (Exception ex)
            {
                // Any other failure is logged with its exception and only its message is returned
                // to the caller.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Send CTC Declaration").Exception(ex));
                GenerateSingleErrorResponse(response, "Error Sending CTC Declaration", ex.Message);

                return response;
            }

            // bool.ToString gives "True", so a successful send returns ReturnValue "True".
            response.ReturnValue = true.ToString();

            return response;
        }

        /// <summary>
        /// Returns null in two cases, a null result from the deserializer or an exception, and in
        /// both adds an error that quotes the raw request content.
        /// </summary>
        private ctcDeclarationIdentifier DeSerializeFromSendRequest(SendRequest sendRequest, SequoiaApiResponse response)
        {
            try
            {
                var payload = m_XmlSerialization.DeserializeFromXml<ctcDeclarationIdentifier>(sendRequest.Content);

                if (payload != null)
                {
                    return payload;
                }

                GenerateSingleErrorResponse(response, "Error deserialising XML payload", string.Format("Unable to deserialize XML content {0}", sendRequest.Content));

                return null;
            }
            catch (Exception ex)
            {
                GenerateSingleErrorResponse(response, "Unexpected error with XML payload", string.Format("Unexpected error occurred while trying to DeserializeFromXml '{0}'. The error is {1}", sendRequest.Content, ex.Message));
                return null;
            }
        }

        /// <summary>
        /// Controller messages are appended after the domain messages, and each one becomes its own
        /// ErrorResponse; for example one domain error and two controller errors give three entries
        /// in response.Errors.
        /// </summary>
        private void ValidateDeclaration(ICtcDeclaration declaration, SequoiaApiResponse response)
        {
            var validationResults = m_CdsDeclarationValidationController.Validate(declaration);

            var validateEntityFrameworkModelErrorMessages = new List<string>();

            if (validationResults.Any())
            {
                validateEntityFrameworkModelErrorMessages = validationResults.Select(x => x.ErrorMessage).ToList();
            }

            var validationErrors = ValidateCdsDeclarationDomainObject(declaration);

            if (!validationErrors.Any() && !validateEntityFrameworkModelErrorMessages.Any())
            {
                // With neither source reporting anything the response is left unchanged, so the
                // caller's Errors check passes.
                return;// no errors
            }

            foreach (var errorMessage in validateEntityFrameworkModelErrorMessages)
            {
                validationErrors.Add(errorMessage);
            }
           
            UpdateResponseWithSendDeclarationErrors(validationErrors, response);
        }

        private void UpdateResponseWithSendDeclarationErrors(IList<string> validationErrors, SequoiaApiResponse response)
        {
            foreach (var validationError in validationErrors)
            {
                // The reason is embedded in the header text itself with no detail lines, unlike
                // GenerateSingleErrorResponse.
                var error = new ErrorResponse(string.Format("Failed to send CTC declaration for the following reason: [{0}]", validationError));
                response.Errors.Add(error);
            }
        }

        private IList<string> ValidateCdsDeclarationDomainObject(ICtcDeclaration objectToValidate)
        {
            // These settings are passed to the declaration's own Validate; only the ErrorMessage
            // of each returned result is kept.
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            return objectToValidate.Validate(validationContext).ToList().Select(validationResult => validationResult.ErrorMessage).ToList();
        }

        private ICtcDeclaration GetCtcDeclaration(string traderReferenceNumber, string localReferenceNumber, SequoiaApiResponse response)
        {
            try
            {
                // Any exception from the service is caught below and reported as an error response
                // with its message.
                var ctcDeclaration = CtcServiceClient.GetCtcDeclaration(localReferenceNumber, traderReferenceNumber);

                // A null result means no declaration matched; the caller stops on the null return.
                if (ctcDeclaration == null)
                {
                    Logger.Warn(x => x.Message("No CTC declaration found matching trader reference: [{0}]", traderReferenceNumber));
                    GenerateSingleErrorResponse(response, "No CTC declaraion found", string.Format("No CTC declaration found matching trader reference: [{0}]", traderReferenceNumber));
                    return null;
                }

                return ctcDeclaration;
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when invoking GetCtcDeclaration").Exception(ex));
                GenerateSingleErrorResponse(response, "Error Getting a CTC Declaration", ex.Message);

                return null;
            }
           
        }
        
        /// <summary>
        /// The choice element of the identifier decides the query column; only the first match is
        /// used, and a null list from the service is treated as not found. For Item O'Brien by
        /// trader reference the query is [TraderReference] = 'O''Brien'.
        /// </summary>
        private CtcDeclarationInformation GetLocallyStoredDeclarationByCtcIdentifierType(ctcDeclarationIdentifier payload, SequoiaApiResponse response)
        {
            try
            {
                CtcDeclarationInformation result = null;

                switch (payload.ctcDeclarationId.ItemElementName)
                {
                    case CtcDeclarationItemChoiceType.LocalReferenceNumber:
                        var lrnQuery = new SequoiaQuery(string.Format("[LocalReferenceNumber] = '{0}'", EscapeQueryValue(payload.ctcDeclarationId.Item)));
                        Logger.Debug(x => x.Message("Invoking CTC service to GetCtcDeclarationInformation by LRN {0} using query {1}", payload.ctcDeclarationId.Item, lrnQuery.QueryValue));
                        result = CtcServiceClient.GetCtcDeclarationInformation(lrnQuery)?.FirstOrDefault();
                        break;

                    case CtcDeclarationItemChoiceType.TraderReference:
                        var traderReferenceQuery = new SequoiaQuery(string.Format("[TraderReference] = '{0}'", EscapeQueryValue(payload.ctcDeclarationId.Item)));
                        Logger.Debug(x => x.Message("Invoking CTC service to GetCtcDeclarationInformation by Trader Reference {0} using query {1}", payload.ctcDeclarationId.Item, traderReferenceQuery.QueryValue));
                        result = CtcServiceClient.GetCtcDeclarationInformation(traderReferenceQuery)?.FirstOrDefault();
                        break;

                    default:
                        // Any other choice type throws, which the catch below turns into a "Get
                        // CTC Declaration Information error" response.
                        throw new ArgumentOutOfRangeException();
                }

                if (result != null)
                {
                    Logger.Debug(x => x.Message("Found CTC declaration matching trader reference [{0}]", result.TraderReferenceNumber));
                    return result;
                }

                // The label is used only in the debug log; the error returned to the caller is the
                // same for both identifier types.
                var identityType = payload.ctcDeclarationId.ItemElementName == CtcDeclarationItemChoiceType.LocalReferenceNumber
                    ? "LRN"
                    : "trader reference";

                Logger.Debug(x => x.Message("Declaration with {0} matching {1} does not exist", identityType,
                    payload.ctcDeclarationId.Item));
                
                // The returned error does not say which identifier was searched; that detail goes
                // only to the debug log.
                GenerateSingleErrorResponse(response, "Unable to transmit CTC declaration", "Declaration does not exist");

                return null;
            }
            catch (Exception ex)
            {
                GenerateSingleErrorResponse(response, "Get CTC Declaration Information error", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Uses only the first entry of the movement's Declarations. A missing movement or
        /// declaration state adds an error, a state in m_InvalidDeclarationStates adds an error,
        /// and any other state leaves the response unchanged. Exceptions are caught and reported as
        /// errors rather than rethrown.
        /// </summary>
        private void ValidateDeclarationState(CtcDeclarationInformation declarationInformation, SequoiaApiResponse response)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking GetCtcMovementState for movement matching trader reference {0}", declarationInformation.TraderReferenceNumber));
                var ctcMovementState = CtcServiceClient.GetCtcMovementState(declarationInformation.TraderReferenceNumber);
                // Null-conditional access treats a null movement or a null Declarations list the
                // same as an empty one.
                var ctcMovementDeclarationState = ctcMovementState?.Declarations?.FirstOrDefault();

                if (ctcMovementDeclarationState == null)
                {
                    Logger.Warn(x => x.Message("Declaration matching trader reference [{0}] has no declaraion state", declarationInformation.TraderReferenceNumber));
                    GenerateSingleErrorResponse(response, "Declaration State not found", string.Format("Declaration matching trader reference [{0}] has no declaraion state",  declarationInformation.TraderReferenceNumber));
                    return;
                }

                if (m_InvalidDeclarationStates.Contains(ctcMovementDeclarationState.DeclarationState))
                {
                    // The readable state description goes only to the log; the caller gets a
                    // generic message.
                    Logger.Debug(x => x.Message("Declaration matching trader reference [{0}] is currently in a state of {1}. The declaration is not in a state which allows it to be sent sent", declarationInformation.TraderReferenceNumber, ctcMovementDeclarationState.DeclarationStateDescription));
                    GenerateSingleErrorResponse(response, "Unable to transmit CTC declaration", "The declaration is not in a state to be sent");
                }
            }
            catch (Exception ex)
            {
                GenerateSingleErrorResponse(response, "Error Getting CtcMovement State", ex.Message);
            }
        }

        /// <summary>
        /// Builds one ErrorResponse with the given header and exactly one detail message, and
        /// appends it to the shared response.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string errorMessage)
        {
            var errorResponse = new ErrorResponse(header);
            errorResponse.AddError(errorMessage);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// Returns true when the validator reports no failures; otherwise all failures are
        /// collected as details of a single ErrorResponse titled from the resource file and false
        /// is returned.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            Logger.Debug(x => x.Message("Validating XML input for schema file {0}", xsdDocumentFileName));

            // Resolved on each call rather than stored in a field in the constructor.
            var xmlDocumentValidator = m_UnityContainer.Resolve<IXmlDocumentValidator>();
            var xmlSchemaValidationFailures = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);

            if (xmlSchemaValidationFailures.Count == 0)
            {
                Logger.Debug(x => x.Message("XML input for schema file {0} is valid.", xsdDocumentFileName));
                return true;
            }

            var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
            foreach (var error in xmlSchemaValidationFailures)
            {
                errorResponse.AddError(error);
            }

            response.Errors.Add(errorResponse);
            Logger.Debug(x => x.Message("XML input for schema file {0} is invalid.", xsdDocumentFileName));
            return false;
        }

        /// <summary>
        /// Doubles single quotes so the value cannot end the quoted literal in the query text; null
        /// passes through, and string.Format then inserts it as an empty string, giving for example
        /// [LocalReferenceNumber] = ''.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
