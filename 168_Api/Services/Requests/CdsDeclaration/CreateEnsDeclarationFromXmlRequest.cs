/*
 * Turns an ENS declaration supplied as XML text into a stored safety and security declaration and,
 * on success, returns its local reference number (LRN) in the response. CreateEnsDeclaration runs
 * a fixed pipeline: schema check, deserialization, LRN check or generation, mapping to a domain
 * entity, rules-engine validation, then saving through the CDS declaration service. Each step
 * writes its failures into the shared SequoiaApiResponse, and the pipeline returns as soon as a
 * step signals failure. Both service clients are created lazily and get the calling user's id on
 * every access, so m_CallingUserId must be set before either is read; CreateEnsDeclaration sets it
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using static CYRETIX.Sequoia.Api.Contracts.DataContracts.Response.ErrorDetail;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.SafetyAndSecurity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    /// <summary>
    /// m_CallingUserId is per-call state read by both client properties, so one instance should
    /// serve one caller at a time.
    /// </summary>
    internal class CreateEnsDeclarationFromXmlRequest
    {
        private readonly IUnityContainer m_InjectionContainer;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Filled on first read of CdsDeclarationServiceClient and reused afterwards.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private ICdsDeclarationBuilderServiceClient m_CdsDeclarationBuilderServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Set at the start of CreateEnsDeclaration and copied into a fresh credential each time a
        /// client property is read.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ISafetyAndSecurityValidationController m_SafetyAndSecurityValidationController;

        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The client is created once, but a new credential is built on every read, so each call
        /// carries whichever user id is current at that moment.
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
        /// Same lazy pattern as CdsDeclarationServiceClient; it is read only when an LRN has to be
        /// generated.
        /// </summary>
        private ICdsDeclarationBuilderServiceClient CdsDeclarationBuilderServiceClient
        {
            get
            {
                if (m_CdsDeclarationBuilderServiceClient == null)
                {
                    m_CdsDeclarationBuilderServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationBuilderServiceClient>();
                }

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationBuilderServiceClient.Credential = credential;

                return m_CdsDeclarationBuilderServiceClient;
            }
        }

        /// <summary>
        /// Dependencies are resolved once here, except IXmlDocumentValidator, which
        /// ValidateXmlInput resolves on each call.
        /// </summary>
        public CreateEnsDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_InjectionContainer = injectionContainer;
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = injectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_SafetyAndSecurityValidationController = injectionContainer.Resolve<ISafetyAndSecurityValidationController>();
        }

        /// <summary>
        /// On success ReturnValue holds the LRN and Errors is empty; on any failure ReturnValue is
        /// left unset and Errors explains why.
        /// </summary>
        public SequoiaApiResponse CreateEnsDeclaration(CreateRequest createRequest, Guid callingUserId)
        {
            Logger.Debug(x => x.Message("About to process request to CreateEnsDeclaration"));
            m_CallingUserId = callingUserId;

            var response = new SequoiaApiResponse();
            // The XML is checked against EnsDeclaration.xsd before it is deserialized, and any
            // schema failures are already in the response when this returns false.
            var isValidXml = ValidateXmlInput(createRequest.Content, "EnsDeclaration.xsd", response);
            if (!isValidXml) return response;

            Logger.Debug("Deserializing xml object to ensDeclaration");
            var ensDeclaration = m_XmlSerialization.DeserializeFromXml<ensDeclaration>(createRequest.Content);

            try
            {
                // A null or empty result means an error was already added, either for a duplicate
                // LRN or for a failed generation.
                var localReferenceNumber = ValidateAndSetLocalReferenceNumber(ensDeclaration, response);

                if (string.IsNullOrEmpty(localReferenceNumber))
                {
                    return response;
                }

                var mapper = new EnsDeclarationMapper(m_DomainEntitiesProvider, m_LookupService);
                // The mapper adds its own errors to the response and returns null when mapping
                // fails.
                var domain = mapper.CreateEnsDeclarationFromRequest(ensDeclaration, localReferenceNumber, response);
                if (domain == null)
                    return response;

                if (!ValidateDeclaration(domain, response))
                    return response;

                SaveEnsDeclaration(domain, response);

                // SaveEnsDeclaration reports service faults as response errors and does not throw,
                // so this check keeps ReturnValue unset after a failed save.
                if (response.Errors.Any())
                    return response;

                response.ReturnValue = localReferenceNumber;
            }
            catch (Exception e)
            {
                // Any exception thrown by the steps inside this try ends as one generic error; the
                // details go only to the log.
                Logger.Error(x => x.Message("Unexpected error occurred when creating ENS Declaration").Exception(e));
                GenerateSingleErrorResponse(response, "Unexpected error occurred when creating ENS Declaration. See error log");
            }

            return response;
        }

        /// <summary>
        /// Runs the rules engine with the rule set name "CreateSafetyAndSecurityDeclaration". Only
        /// Error severity blocks creation; results of other severities are ignored. Each error's
        /// Message is a JSON HumanReadableErrorMessage, and only its ErrorMessage text reaches the
        /// caller.
        /// </summary>
        private bool ValidateDeclaration(ISafetyAndSecurityDeclaration existingDeclaration, SequoiaApiResponse response)
        {
            var results = m_SafetyAndSecurityValidationController.Validate(existingDeclaration, "CreateSafetyAndSecurityDeclaration");

            if (results.Any(x => x.Severity == ValidationSeverity.Error))
            {
                // A message that is not valid JSON makes JsonConvert throw, which ends in the
                // generic error from CreateEnsDeclaration's catch.
                var messages = results.Where(x => x.Severity == ValidationSeverity.Error)
               .Select(x => JsonConvert.DeserializeObject<HumanReadableErrorMessage>(x.Message).ErrorMessage).ToList();

                UpdateResponseWithCreateDeclarationErrors(messages, response);
                return false;
            }

            return true;
        }

        /// <summary>
        /// All messages go under one header, so two rule failures give a single ErrorResponse
        /// containing two lines rather than two separate errors.
        /// </summary>
        private void UpdateResponseWithCreateDeclarationErrors(IList<string> validationErrors, SequoiaApiResponse response)
        {
            var error = new ErrorResponse("Failed to create ENS declaration for the following reason(s): ");
            foreach (var validationError in validationErrors)
            {
                error.Errors.Add(validationError);
            }

            response.Errors.Add(error);
        }

        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header)
        {
            var error = new ErrorResponse(header);
            response.Errors.Add(error);
        }

        /// <summary>
        /// Converts the outcome of the service call into response errors and never rethrows. The
        /// three known faults get specific messages, and anything else is logged as an error with a
        /// generic message.
        /// </summary>
        private void SaveEnsDeclaration(ISafetyAndSecurityDeclaration domain, SequoiaApiResponse response)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CDS Declaration Service to Create safety and security declaration with LRN: [{0}]", domain.LocalReferenceNumber));
                CdsDeclarationServiceClient.CreateSafetyAndSecurityDeclaration(domain, null);
            }
            catch (System.ServiceModel.FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity.SafetyAndSecurityDeclarationTraderReferenceNotUniqueFault> traderReferenceFault)
            {
                Logger.Debug(x => x.Message("The attempt to save ENS declaration failed because the trader reference {0} was not unique for LRN: [{1}]", domain.TraderReference, domain.LocalReferenceNumber).Exception(traderReferenceFault));
                response.Errors.Add(new ErrorResponse("An ENS declaration with this Trader Reference already exists."));
            }
            catch (System.ServiceModel.FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurityDeclarationLocalReferenceNumberNotUniqueFault> localReferenceNumberFault)
            {
                Logger.Debug(x => x.Message("The attempt to save ENS declaration failed because the LRN was not unique for LRN: [{0}]", domain.LocalReferenceNumber).Exception(localReferenceNumberFault));
                response.Errors.Add(new ErrorResponse("Local Reference Number already exists"));
            }
            catch (System.ServiceModel.FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurityDeclarationValidationFault> validationFault)
            {
                Logger.Debug(x => x.Message("Validation failed when attempting to create ENS declaration").Exception(validationFault));
                var detail = new ErrorResponse("Validation failed for ENS declaration");
                // Validation errors reported by the service are copied under one header, just as
                // client-side rule failures are grouped.
                detail.Errors.AddRange(validationFault.Detail.ValidationErrors);
                response.Errors.Add(detail);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to create ENS declaration").Exception(e));
                response.Errors.Add(new ErrorResponse("An error occurred when attempting to create ENS declaration. See error logs"));
            }
        }

        /// <summary>
        /// Every schema failure is added to one ErrorResponse titled with the schema-failure
        /// resource text. The method returns true only when the validator reports no failures.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var xmlDocumentValidator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();
            var validationFailures = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);
            var thereAreValidationFailures = validationFailures.Count > 0;
            if (thereAreValidationFailures)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var xmlValidationFailure in validationFailures)
                {
                    errorResponse.AddError(xmlValidationFailure);
                }

                response.Errors.Add(errorResponse);
            }

            return !thereAreValidationFailures;
        }

        /// <summary>
        /// Returns the LRN to use, or null after adding an error. A supplied LRN is kept only if no
        /// locally stored declaration already uses it. A missing or empty LRN is replaced by a
        /// generated one. The chosen LRN is not written back into ensDeclaration; the caller passes
        /// it to the mapper separately.
        /// </summary>
        private string ValidateAndSetLocalReferenceNumber(ensDeclaration ensDeclaration, SequoiaApiResponse response)
        {
            var localReferenceNumber = ensDeclaration.localReferenceNumber;
            if (!string.IsNullOrEmpty(localReferenceNumber))
            {
                Logger.Debug(x => x.Message("Invoking CDS Declaration service to ensure that a safety and security declaration does not already exist with LRN: [{0}]", localReferenceNumber));
                // This is only a check before creating; the save can still fail with an
                // LRN-not-unique fault, which SaveEnsDeclaration turns into the same "already
                // exists" message.
                var existing = CdsDeclarationServiceClient.GetLocallyStoredSafetyAndSecurityDeclaration(localReferenceNumber);
                if (existing != null)
                {
                    Logger.Debug(x => x.Message("An existing safety and security declaration already exist with LRN: [{0}]. Unable to continue with request", localReferenceNumber));
                    response.Errors.Add(new ErrorResponse("Local Reference Number already exists"));
                    return null;
                }
            }
            else
            {
                var lrn = GetNextLocalReferenceNumber();
                if (string.IsNullOrEmpty(lrn))
                {
                    GenerateSingleErrorResponse(response, "Unable to generate Local Reference Number. See error log for further details.");
                    return null;
                }
                return lrn;
            }
            return localReferenceNumber;
        }


        /// <summary>
        /// Any exception from the builder service is logged and becomes null, which
        /// ValidateAndSetLocalReferenceNumber reports as a generation failure. An empty
        /// LocalReferenceNumber in the result takes the same path.
        /// </summary>
        private string GetNextLocalReferenceNumber()
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking ReferenceDataServiceClient to get next serial number for safety and security declaration"));
                // An empty context object is sent, so the generated number depends only on the
                // builder service and the caller's credential.
                var result = CdsDeclarationBuilderServiceClient.GetNextSafetyAndSecurityLocalReferenceNumber(new SafetyAndSecurityLocalReferenceNumberContext());
                Logger.Debug(x => x.Message("As the request did not contain an LRN, the following LRN has been generated for this request: [{0}]", result.LocalReferenceNumber));
                return result.LocalReferenceNumber;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to invoke the ReferenceDataService to GetNextNumberByKey(serial:\\safetyAndSecurityDeclaration\\lrn)").Exception(e));
                return null;
            }
        }
    }
}
