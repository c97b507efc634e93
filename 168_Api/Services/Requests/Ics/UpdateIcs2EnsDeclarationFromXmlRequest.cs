/*
 * Handles an API request that updates an existing ICS2 ENS declaration from an XML payload. The
 * public UpdateIcs2EnsDeclaration method checks the XML against a schema and deserializes it. It
 * then loads the stored declaration by LRN or MRN and uses the declaration's status and MRN to
 * choose between sending an amendment and only saving locally. Finally it maps the request onto
 * the stored declaration and calls the declaration service. Every helper reports problems by
 * adding ErrorResponse entries to the shared SequoiaApiResponse, and the caller checks Errors
 * after each stage to stop early. The calling user id is kept in an instance field that the
 * service client property reads, so it must be set before any service call.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ics;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.ImportControlSystem;
using Microsoft.Practices.Unity;
using System.ServiceModel;
using Newtonsoft.Json;

#endregion

namespace CYRETIX.Sequoia.Api.Services.Requests.Ics
{
    /// <summary>
    /// Holds per-call state in m_CallingUserId, so one call's user id stays on the instance until
    /// the next call overwrites it.
    /// </summary>
    public class UpdateIcs2EnsDeclarationFromXmlRequest
    {
        /// <summary>
        /// Kept after construction because ValidateXmlInput resolves a fresh IXmlDocumentValidator
        /// from it on every validation.
        /// </summary>
        private readonly IUnityContainer m_InjectionContainer;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Not readonly because the IcsDeclarationServiceClient property creates it lazily on first
        /// use.
        /// </summary>
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Written at the start of each public UpdateIcs2EnsDeclaration call and read by
        /// IcsDeclarationServiceClient to build the credential sent with each service call.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly IImportControlSystemValidationController m_ImportControlSystemValidationController;


        /// <summary>
        /// Creates the client only once but builds a new credential on every access. Each service
        /// call therefore carries the user id from the latest public call, not the id in force when
        /// the client was created.
        /// </summary>
        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                if (m_IcsDeclarationServiceClient == null)
                {
                    m_IcsDeclarationServiceClient =
                        m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                }

                // A new credential entity is created on each access instead of reusing one, and
                // only its UserId is filled in.
                var userCredentials = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                userCredentials.UserId = m_CallingUserId;
                m_IcsDeclarationServiceClient.Credential = userCredentials;

                return m_IcsDeclarationServiceClient;
            }
        }


        /// <summary>
        /// Resolves every dependency except the XML validator once here. That validator is resolved
        /// per call in ValidateXmlInput.
        /// </summary>
        public UpdateIcs2EnsDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_InjectionContainer = injectionContainer;
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = injectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_ImportControlSystemValidationController = injectionContainer.Resolve<IImportControlSystemValidationController>();

        }

        /// <summary>
        /// This method is used to receive an ICS2 ENS Update request, and validate, and invoke the correct service to perform the task of updating an ICS2 ENS declaration.
        /// </summary>
        /// <param name="updateRequest">The update request as recieved though the API</param>
        /// <param name="callingUserId">The credentials of the users beiung supplide to the sequoia system</param>
        /// <returns>The result, being the LRN of the updated ICS2 ENS declaration or error</returns>
        public SequoiaApiResponse UpdateIcs2EnsDeclaration(Contracts.DataContracts.Request.UpdateRequest updateRequest, Guid callingUserId)
        {
            Logger.Debug(x => x.Message("About to process request to UpdateIcs2EnsDeclaration"));

            // Must happen before GetExistingDeclaration, because that is the first access to
            // IcsDeclarationServiceClient and it reads this field.
            m_CallingUserId = callingUserId;
            var  response = new SequoiaApiResponse();

            // check XML format
            if (!ValidateXmlInput(updateRequest.Content, "Ics2EnsDeclarationUpdate.xsd", response))
            {
                // ValidateXmlInput has already added the schema errors to response, so it is
                // returned unchanged.
                return response;
            }

            // Deserialization runs before the try block, so an exception thrown here is not turned
            // into an error response by the catch below.
            Logger.Debug("Deserializing xml object to Ics2EnsDeclarationUpdate");
            // deserialize xml object to data contract object
            var  icsDeclarationUpdate =
                m_XmlSerialization.DeserializeFromXml<Api.Common.Domain.Ics.ensDeclarationUpdate>(
                    updateRequest.Content);
            
            try
            {
                // ItemElementName says whether Item holds an LRN or an MRN, and it picks which
                // service lookup is used.
                var existingDeclaration = GetExistingDeclaration(icsDeclarationUpdate.ItemElementName, icsDeclarationUpdate.Item);
                if (existingDeclaration == null)
                {
                    Logger.Debug(x=>x.Message("No declaration was found matching {0}: {1}", icsDeclarationUpdate.ItemElementName == IcsIdentifierType.LRN ? "LRN" : "MRN", icsDeclarationUpdate.Item));
                    GenerateSingleErrorResponse(response,string.Format("ICS2 ENS declaration {0} not found.", icsDeclarationUpdate.Item));
                    return response;
                }

                // Returns null whenever it adds an error, so the Errors check below must come
                // before icsUpdateType is dereferenced.
                var icsUpdateType = GetIcs2DeclarationUpdateType(existingDeclaration, icsDeclarationUpdate, response);
                if (response.Errors.Any())
                {
                    return response;
                }

                // Applies the fields of the request onto the loaded declaration. The result is
                // what gets saved or sent, while existingDeclaration still supplies the LRN and
                // MRN used for logging and the reply.
                var mapper = new IcsDeclarationMapper(m_DomainEntitiesProvider, m_LookupService);
                IIcsDeclaration declarationToUpdate = mapper.UpdateIcsDeclarationFromRequest(icsDeclarationUpdate,existingDeclaration);

                // At most one flag is ever set by GetIcs2DeclarationUpdateType. A declaration with
                // an MRN goes down the amendment path, and one without an MRN is only saved.
                if (icsUpdateType.ShouldSend)
                {
                    AmendIcs2EnsDeclaration(existingDeclaration, declarationToUpdate, response);   
                }
                else if (icsUpdateType.ShouldSave)
                {
                    UpdateIcs2EnsDeclaration(existingDeclaration, declarationToUpdate, response);
                }
                // Errors added by the save or amend helpers, such as validation faults or
                // amendment rule failures, end the call without a ReturnValue.
                if (response.Errors.Any())
                {
                    return response;
                }

                // The reply is always the LRN, even when the request identified the declaration by
                // MRN.
                response.ReturnValue = existingDeclaration.LocalReferenceNumber;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when creating Ics Declaration").Exception(e));
                // Covers failures from lookup, status decision and mapping, and also the
                // ArgumentOutOfRangeException from GetExistingDeclaration. They all become one
                // generic error whose details appear only in the log.
                GenerateSingleErrorResponse(response, "Unexpected error occurred when updating Ics Declaration. See error log");
            }
            return response;
        }

        /// <summary>
        /// Decision table: MRN present and status CanSend gives ShouldSend; MRN absent and CanSend
        /// gives ShouldSave; CanSend false adds an error and returns null, with the message naming
        /// the MRN or LRN. For example, a declaration with an MRN and a status whose CanSend is
        /// true is amended and sent, while the same declaration with CanSend false is rejected.
        /// </summary>
        private IcsUpdateType GetIcs2DeclarationUpdateType(IIcsDeclaration existingDeclaration, ensDeclarationUpdate IcsDeclarationUpdate, SequoiaApiResponse response)
        {
            // Looks up the status row with a filter string built from the current status code. For
            // example, a DeclarationStatus of 5 produces the filter "Code = 5". The result is used
            // without a null check below.
            IIcsDeclarationStatusLookup status = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>(string.Format("Code = {0}", existingDeclaration.DeclarationStatus));
            // An empty string counts the same as a null MRN, so that declaration takes the
            // save-only path.
            if (!string.IsNullOrEmpty(existingDeclaration.MovementReferenceNumber)) // Should do a send as MRN is populated and therfore an amendment is being submitted
            {
                if (status.CanSend) // amendment should be sent
                {
                    Logger.Debug(x=>x.Message("Establised that an MRN exists for declaration with LRN: [{0}]. The current status indicates that CanSend is true, therefore declaration will be sent as an amendment", existingDeclaration.LocalReferenceNumber));
                    return new IcsUpdateType { ShouldSend = true };
                }

                Logger.Debug(x => x.Message("Establised that an MRN exists for declaration with LRN: [{0}]. However current status indicates that CanSend is false, therefore no further processing will happen", existingDeclaration.LocalReferenceNumber));
                response.Errors.Add(new ErrorResponse(string.Format("Status does not allow amending ICS2 ENS declaration with MRN {0}.", existingDeclaration.MovementReferenceNumber)));
                return null;
            }

            if (status.CanSend)
            {
                Logger.Debug(x => x.Message("Establised that an MRN does not exists for declaration with LRN: [{0}]. Current status allows send, therefore it is OK to proceed with an update only. No amendment required", existingDeclaration.LocalReferenceNumber));
                return new IcsUpdateType { ShouldSave = true };
            }

            Logger.Debug(x => x.Message("Establised that an MRN does not exists for declaration with LRN: [{0}]. However current status indicates that CanSend is false, therefore no further processing will happen", existingDeclaration.LocalReferenceNumber));
            response.Errors.Add(new ErrorResponse(string.Format("Status does not allow amending ICS2 ENS declaration with LRN {0}.", existingDeclaration.LocalReferenceNumber)));
            return null;
        }

        /// <summary>
        /// Save-only path for declarations without an MRN. It stores the mapped declaration through
        /// the service and sends no message.
        /// </summary>
        private void UpdateIcs2EnsDeclaration(IIcsDeclaration existingDeclaration, IIcsDeclaration declarationToUpdate, SequoiaApiResponse response)
        {
            try
            {
                Logger.Debug(x=>x.Message("Determined that the ICS2 ENS declaration with LRN: [{0}] has not yet been allocated an MRN therefore the declaration can be updated and no message should be sent. Invoking ICSDeclaration via the Ics declaration service",existingDeclaration.LocalReferenceNumber));
                IcsDeclarationServiceClient.SaveIcsDeclaration(declarationToUpdate);
            }
            catch (FaultException<IcsDeclarationValidationFault> fault)
            {
                // The service's validation messages are copied under a single header so the caller
                // gets all of them in one ErrorResponse.
                Logger.Debug(x=>x.Message("Validation failed when updating ICS2 ENS declaration with LRN: [{0}]",existingDeclaration.LocalReferenceNumber));
                var errorResponse = new ErrorResponse("Validation failed for ICS2 ENS declaration");
                errorResponse.Errors.AddRange(fault.Detail.ValidationErrors);
                response.Errors.Add(errorResponse);
            }
            catch (Exception e)
            {
                Logger.Error(x=>x.Message("An unexpected exception occurred when attempting to update ICS declaration with LRN: [{0}]",existingDeclaration.LocalReferenceNumber).Exception(e));
                GenerateSingleErrorResponse(response, "An error occurred when attempting to update the ICS2 ENS declaration. See error logs");
            }
        }

        /// <summary>
        /// Runs the "Amend" rule set locally before any amendment is sent. Only results with Error
        /// severity block the amendment, so results that are all of lower severity still return
        /// true.
        /// </summary>
        private Boolean IsValidToSubmitAnAmendment(IIcsDeclaration declarationToUpdate, SequoiaApiResponse response)
        {
            var validationresult = m_ImportControlSystemValidationController.Validate(declarationToUpdate, "Amend");
            if (validationresult.Any())
            {
                var errorResponse = new ErrorResponse("Failed to send ICS2 ENS declaration amendment for the following reason(s): ");

                foreach (var ValidationResult in validationresult)
                {
                    if (ValidationResult.Severity == ValidationRulesEngine.Repository.ValidationSeverity.Error)
                    {
                        // Each result Message is expected to be JSON for a
                        // HumanReadableErrorMessage, and only its ErrorMessage text is passed on
                        // to the caller.
                        errorResponse.Errors.Add(JsonConvert.DeserializeObject<ValidationRulesEngine.ValidationControllers.HumanReadableErrorMessage>(ValidationResult.Message).ErrorMessage);
                    }
                }

                // An ErrorResponse that gathered no Error-severity messages is thrown away, so
                // warnings never reach the response.
                if (errorResponse.Errors.Any())
                {
                    response.Errors.Add(errorResponse);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Amendment path for declarations that already have an MRN. It validates locally, then
        /// asks the service to amend, which also sends a message.
        /// </summary>
        private void AmendIcs2EnsDeclaration(IIcsDeclaration existingDeclaration, IIcsDeclaration declarationToUpdate, SequoiaApiResponse response) 
        {
            try
            {

                // When this returns false the reasons are already in response, so the method just
                // stops without calling the service.
                if (!IsValidToSubmitAnAmendment(declarationToUpdate, response))
                {
                    return;
                }


                Logger.Debug(x=>x.Message("Determined that the ICS2 ENS declaration with LRN: [{0}] has already been allocated an MRN of [{1}] therefore the declaration must be amended and a message should be sent. Invoking AmendIcs2EnsDeclaration via the Ics declaration service", existingDeclaration.LocalReferenceNumber,existingDeclaration.MovementReferenceNumber));
                IcsDeclarationServiceClient.AmendIcsDeclaration(declarationToUpdate);
            }
            catch (FaultException<IcsDeclarationStateDoesNotAllowSendFault>)
            {
                // The service can still refuse to send based on the declaration's state, even
                // though the status lookup earlier reported CanSend.
                Logger.Debug(x=>x.Message("Unable to update ICS2 declaration as an amendment needs to be sent to QUASALIX and the current status does not permit sending"));
                response.Errors.Add(new ErrorResponse("Unable to update ICS2 declaration as an amendment needs to be sent to QUASALIX and the current status does not permit sending"));
            }
            catch (FaultException<IcsDeclarationValidationFault> fault)
            {
                // Same fault handling as in the save path, so both paths report service validation
                // errors in the same form.
                Logger.Debug(x=>x.Message("Validation failed when amending ICS2 ENS declaration with LRN: [{0}]",existingDeclaration.LocalReferenceNumber));
                var errorResponse = new ErrorResponse("Validation failed for ICS2 ENS declaration");
                errorResponse.Errors.AddRange(fault.Detail.ValidationErrors);
                response.Errors.Add(errorResponse);
            }
            catch (Exception e)
            {
                Logger.Error(x=>x.Message("An unexpected exception occurred when attempting to amend ICS2 ENS declaration with LRN: [{0}]",existingDeclaration.LocalReferenceNumber).Exception(e));
                GenerateSingleErrorResponse(response, "An error occurred when attempting to amend the ICS2 ENS declaration. See error logs");
               
            }
        }
        /// <summary>
        /// Chooses the service lookup from the identifier kind. Returning null means no declaration
        /// matched, which the caller turns into a "not found" error.
        /// </summary>
        private IIcsDeclaration GetExistingDeclaration(IcsIdentifierType itemElementName, string reference)
        {
            switch (itemElementName)
            {
                case IcsIdentifierType.LRN:
                    {
                        Logger.Debug(x => x.Message("Invoking Ics Declaration service to get locally stored ICS2 ENS declaration by Local reference: [{0}]",reference));
                        return IcsDeclarationServiceClient.GetLocallyStoredIcsDeclaration(reference);
                    }
                case IcsIdentifierType.MRN:
                     {
                        Logger.Debug(x => x.Message("Invoking Ics Declaration service to get locally stored ICS2 ENS declaration by Movement reference: [{0}]", reference));
                         return IcsDeclarationServiceClient.GetLocallyStoredIcsDeclarationByMrn(reference);
                     }
                default: 
                    // Any identifier kind other than LRN or MRN throws here. The public method's
                    // catch then turns this into its generic error response.
                    throw new ArgumentOutOfRangeException("itemElementName", itemElementName, null);
            }
        }
        /// <summary>
        /// Adds an ErrorResponse with a header only and no detail lines.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header)
        {
            var errorResponse = new ErrorResponse(header);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// Returns true when the schema validator reports no problems. Otherwise it adds one
        /// ErrorResponse listing each schema message and returns false.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            // The validator is resolved from the container on each call rather than kept in a
            // field.
            List<string> errorList =
                m_InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);
            bool failed = errorList.Count > 0;
            if (failed)
            {
                var errorResponse =
                    new ErrorResponse(CYRETIX.Sequoia.Api.Properties.Resources.XmlSchemaValidationFailedTitle);
                foreach (var s in errorList)
                {
                    errorResponse.AddError(s);
                }
                response.Errors.Add(errorResponse);
            }

            return !failed;
        }

        /// <summary>
        /// Helper class to specify the type of declaration update.
        /// </summary>
        private class IcsUpdateType
        {
            /// <summary>
            /// Set for declarations without an MRN whose status allows sending, which means a local
            /// save only.
            /// </summary>
            public Boolean ShouldSave { get; set; }
            /// <summary>
            /// Set for declarations that already have an MRN and whose status allows sending, which
            /// means an amendment is sent.
            /// </summary>
            public Boolean ShouldSend { get; set; }
        }

        /// <summary>
        /// Gets the logger instance.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
