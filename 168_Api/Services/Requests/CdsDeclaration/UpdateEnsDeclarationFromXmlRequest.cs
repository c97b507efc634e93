/*
 * Updates a stored ENS safety and security declaration from an XML request and reports the outcome
 * in a single SequoiaApiResponse. UpdateEnsDeclaration checks the XML against the
 * EnsDeclarationUpdate.xsd schema and deserializes it. It then loads the stored declaration by
 * local or movement reference number and stops if that declaration's status is DoNotLoad. The
 * mapper merges the request into the stored declaration; a result with a movement reference number
 * is validated and amended through the declaration service, and any other result is simply saved.
 * Every step adds its failures to the same response, and the local reference number is returned
 * only when no errors were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;

using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.SafetyAndSecurity;
using CdsFaults = CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    public class UpdateEnsDeclarationFromXmlRequest
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_InjectionContainer;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Not readonly because the CdsDeclarationServiceClient property creates it on first use
        /// and keeps it for later calls.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Set at the start of each UpdateEnsDeclaration call and read by the client property, so
        /// the instance holds per-call state between those two points.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly ISafetyAndSecurityValidationController m_SafetyAndSecurityValidationController;

        /// <summary>
        /// The client is created once, but each access builds a new credential from
        /// m_CallingUserId, so every service call carries the user of the current request.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient == null)
                {
                    m_CdsDeclarationServiceClient = m_ServiceClientFactory
                        .GetServiceClient<ICdsDeclarationServiceClient>();
                }

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;

                m_CdsDeclarationServiceClient.Credential = credential;
                return m_CdsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// All collaborators except the XML validator are resolved here; ValidateXmlInput resolves
        /// a fresh validator from the container on each call.
        /// </summary>
        public UpdateEnsDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_InjectionContainer = injectionContainer;
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = injectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_SafetyAndSecurityValidationController = injectionContainer.Resolve<ISafetyAndSecurityValidationController>();
        }

        /// <summary>
        /// Errors never escape as exceptions from the try block; they become ErrorResponse entries,
        /// and ReturnValue is set only on full success.
        /// </summary>
        public SequoiaApiResponse UpdateEnsDeclaration(UpdateRequest updateRequest, Guid callingUserId)
        {
            Logger.Debug(x => x.Message("About to process request to CreateEnsDeclaration"));
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();

            // Schema validation runs before deserialization, so the deserializer only sees XML
            // that matched the schema; on failure the response already holds the schema errors.
            if (!ValidateXmlInput(updateRequest.Content, "EnsDeclarationUpdate.xsd", response)) return response;

            Logger.Debug("Deserializing xml object to ensDeclarationUpdate");
            // Deserialization sits outside the try block, so an exception thrown here reaches the
            // caller instead of becoming an error entry.
            var ensDeclarationUpdate = m_XmlSerialization.DeserializeFromXml<ensDeclarationUpdate>(updateRequest.Content);

            try
            {
                // ItemElementName says whether Item holds a local or a movement reference number;
                // GetExistingDeclaration uses it to pick the lookup.
                var existingDeclaration = GetExistingDeclaration(ensDeclarationUpdate.ItemElementName, ensDeclarationUpdate.Item);
                        
                if (existingDeclaration == null)
                {
                    Logger.Debug(x => x.Message("No declaration was found matching {0}: {1}", ensDeclarationUpdate.ItemElementName == ItemChoiceType.LocalReferenceNumber ? "LRN" : "MRN", ensDeclarationUpdate.Item));
                    GenerateSingleErrorResponse(response, string.Format("ENS declaration {0} not found.", ensDeclarationUpdate.Item));
                    return response;
                }

                // The helper has already added its error to the response when it returns false.
                if (!VerifyExistingSafetyAndSecurityDeclarationCanBeUpdated(existingDeclaration, ensDeclarationUpdate, response))
                {
                    return response;
                }

                var mapper = new EnsDeclarationMapper(m_DomainEntitiesProvider, m_LookupService);
                var declarationToUpdate = mapper.UpdateEnsDeclarationFromRequest(ensDeclarationUpdate, existingDeclaration);

                // The choice depends on the mapped declaration: a non-empty movement reference
                // number means an amendment must be sent, while null or empty means a plain save
                // with no message.
                if (!string.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
                {
                    AmendSafetyAndSecurityDeclaration(existingDeclaration, declarationToUpdate, response);
                }
                else
                {
                    UpdateSafetyAndSecurityDeclaration(existingDeclaration, declarationToUpdate, response);
                }

                // Both branches report failures by adding to response.Errors rather than throwing,
                // so this check is what stops ReturnValue from being set after a failed save or
                // amendment.
                if (response.Errors.Any()) return response;

                // The local reference number is returned even when the request identified the
                // declaration by movement reference number.
                response.ReturnValue = existingDeclaration.LocalReferenceNumber;
            }
            catch (Exception e)
            {
                // Any exception here, including the ArgumentOutOfRangeException from an unknown
                // reference type, becomes one generic error while the details go only to the log.
                Logger.Error(x => x.Message("Unexpected error occurred when creating ENS Declaration").Exception(e));
                GenerateSingleErrorResponse(response, "Unexpected error occurred when updating ENS Declaration. See error log");
            }

            return response;
        }

        /// <summary>
        /// Only an explicit DoNotLoad status blocks the update; a declaration with no status code,
        /// or any other status, passes.
        /// </summary>
        private bool VerifyExistingSafetyAndSecurityDeclarationCanBeUpdated(SafetyAndSecurityDeclarationLocalDetail existingDeclaration, ensDeclarationUpdate ensDeclarationUpdate, SequoiaApiResponse response)
        {
            if (existingDeclaration.StatusCode.HasValue)
            {
                if (existingDeclaration.StatusCode.Value == SafetyAndSecurityDeclarationStatus.DoNotLoad)
                {
                    Logger.Debug(x => x.Message("No declaration was found matching {0}: {1}", ensDeclarationUpdate.ItemElementName == ItemChoiceType.LocalReferenceNumber ? "LRN" : "MRN", ensDeclarationUpdate.Item));
                    GenerateSingleErrorResponse(response, "ENS declaration has a status of 'Do not load'. No changes can be made to this declaration.");

                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Used when no movement reference number has been allocated; the declaration is saved
        /// locally and no amendment message is sent.
        /// </summary>
        private void UpdateSafetyAndSecurityDeclaration(SafetyAndSecurityDeclarationLocalDetail existingDeclaration, ISafetyAndSecurityDeclaration declarationToUpdate, SequoiaApiResponse response)
        {
            try
            {  
                Logger.Debug(x=>x.Message("Determined that the safety and Security declaration with LRN: [{0}] has not yet been allocated an MRN therefore the declaration can be updated and no message should be sent. Invoking SaveSafetyAndSecurityDeclaration via the CDS declaration service", existingDeclaration.LocalReferenceNumber));
                CdsDeclarationServiceClient.SaveSafetyAndSecurityDeclaration(declarationToUpdate);
            }
            catch (System.ServiceModel.FaultException<CdsFaults.SafetyAndSecurityDeclarationValidationFault> faultException)
            {   
                Logger.Debug(x => x.Message("Validation failed when updating ENS declaration with LRN: [{0}]", existingDeclaration.LocalReferenceNumber));
                // A validation fault is turned into one ErrorResponse that carries every
                // validation message from the fault detail.
                var errorResponse = new ErrorResponse("Validation failed for ENS declaration");
                errorResponse.Errors.AddRange(faultException.Detail.ValidationErrors);
                response.Errors.Add(errorResponse);

            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to update safety and security declaration with LRN: [{0}]", existingDeclaration.LocalReferenceNumber).Exception(e));
                GenerateSingleErrorResponse(response, "An error occurred when attempting to update the ENS declaration. See error logs");
            }
        }

        /// <summary>
        /// Runs the local rule set named "AmendSafetyAndSecurityDeclaration" before anything is
        /// sent. Only Error severity results count; for example, two warnings and one error add one
        /// message and return false, while warnings alone leave the list empty, add nothing and
        /// return true.
        /// </summary>
        private bool IsValidToSubmitAnAmendment(ISafetyAndSecurityDeclaration declarationToUpdate, SequoiaApiResponse response)
        {
            //Validate declaration against CDS rules
            var validationResult = m_SafetyAndSecurityValidationController.Validate(declarationToUpdate, "AmendSafetyAndSecurityDeclaration");
            if (validationResult.Any())
            {
                var errorResponseMessage = new ErrorResponse("Failed to send ENS declaration amendment for the following reason(s): ");

                foreach (var validationError in validationResult)
                {

                    if (validationError.Severity == ValidationRulesEngine.Repository.ValidationSeverity.Error)
                    {
                        // Each error message is a JSON string; only its ErrorMessage field goes
                        // into the response.
                        var messageObject = Newtonsoft.Json.JsonConvert.DeserializeObject<ValidationRulesEngine.ValidationControllers.HumanReadableErrorMessage>(validationError.Message);

                        errorResponseMessage.Errors.Add(messageObject.ErrorMessage);
                    }

                }

                // The ErrorResponse is added only when at least one Error-severity result was
                // found, so warnings alone never reach the caller.
                if (errorResponseMessage.Errors.Any())
                {
                    response.Errors.Add(errorResponseMessage);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The local validation runs inside the try, so an exception thrown by the validator or by
        /// JSON parsing is also turned into an error entry.
        /// </summary>
        private void AmendSafetyAndSecurityDeclaration(SafetyAndSecurityDeclarationLocalDetail existingDeclaration, ISafetyAndSecurityDeclaration declarationToUpdate, SequoiaApiResponse response)
        {

            try
            {
                if (!IsValidToSubmitAnAmendment(declarationToUpdate, response))
                {
                    return;
                }

                Logger.Debug(x => x.Message("Determined that the safety and Security declaration with LRN: [{0}] has already been allocated an MRN of [{1}] therefore the declaration must be amended and a message should be sent. Invoking AmendSafetyAndSecurityDeclaration via the CDS declaration service",
                    existingDeclaration.LocalReferenceNumber, existingDeclaration.MovementReferenceNumber));
                // The specific service faults below are caught before the general Exception
                // handler, so each one gets its own message instead of the generic one.
                CdsDeclarationServiceClient.AmendSafetyAndSecurityDeclaration(declarationToUpdate);



            }
            catch (System.ServiceModel.FaultException<CdsFaults.SafetyAndSecurity.SafetyAndSecurityDeclarationStateDoesNotAllowSendFault>)
            {
                // This fault means the stored declaration's state does not allow an amendment to
                // be sent, and the caller receives a fixed explanatory error.
                Logger.Debug(x => x.Message("Unable to update declaration as an amendment needs to be sent to QUASALIX and the current status does not permit sending"));
                response.Errors.Add(new ErrorResponse("Unable to update declaration as an amendment needs to be sent to QUASALIX and the current status does not permit sending"));
            }
            catch (System.ServiceModel.FaultException<CdsFaults.SafetyAndSecurityDeclarationValidationFault> faultException)
            {
                Logger.Debug(x => x.Message("Validation failed when amending ENS declaration with LRN: [{0}]", existingDeclaration.LocalReferenceNumber));
                // Mirrors the save path: the service's validation messages are grouped under one
                // ErrorResponse.
                var errorResponse = new ErrorResponse("Validation failed for ENS declaration");
                errorResponse.Errors.AddRange(faultException.Detail.ValidationErrors);
                response.Errors.Add(errorResponse);

            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to amend safety and security declaration with LRN: [{0}]", existingDeclaration.LocalReferenceNumber).Exception(e));
                GenerateSingleErrorResponse(response, "An error occurred when attempting to amend the ENS declaration. See error logs");
            }
        }

        /// <summary>
        /// Looks up the locally stored declaration by the reference type given in the request and
        /// returns whatever the service returns, which the caller treats as not found when it is
        /// null.
        /// </summary>
        private SafetyAndSecurityDeclarationLocalDetail GetExistingDeclaration(ItemChoiceType itemElementName, string reference)
        {
            switch (itemElementName)
            {
                case ItemChoiceType.LocalReferenceNumber:
                    Logger.Debug(x=>x.Message("Invoking CDS Declaration service to get locally stored safety and security declaration by Local reference: [{0}]", reference));
                    return CdsDeclarationServiceClient.GetLocallyStoredSafetyAndSecurityDeclaration(reference);
                case ItemChoiceType.MovementReferenceNumber:
                    Logger.Debug(x => x.Message("Invoking CDS Declaration service to get locally stored safety and security declaration by Movement reference: [{0}]", reference));
                    return CdsDeclarationServiceClient.GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(reference);
                default:
                    // An unknown choice value throws; UpdateEnsDeclaration's catch turns it into
                    // the generic error response.
                    throw new ArgumentOutOfRangeException("itemElementName", itemElementName, null);
            }
        }

        /// <summary>
        /// Adds an ErrorResponse with only a header and no detail messages.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header)
        {
            var errorResponse = new ErrorResponse(header);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// Returns true when the validator reports no errors; otherwise every message is gathered
        /// under one ErrorResponse titled from the resource string, and the method returns false.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var xmlValidator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();
            List<string> errors = xmlValidator.ValidateXml(xmlInput, xsdDocumentFileName);
            bool areErrorsPresent = errors.Count > 0;
            if (areErrorsPresent)
            {
                var errorResponse = new ErrorResponse(Api.Properties.Resources.XmlSchemaValidationFailedTitle);
                foreach (string errorMessage in errors)
                {
                    errorResponse.AddError(errorMessage);
                }

                response.Errors.Add(errorResponse);
            }

            return !areErrorsPresent;
        }
    }
}
