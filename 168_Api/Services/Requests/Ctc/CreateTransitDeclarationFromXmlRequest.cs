/*
 * Accepts a transit declaration as XML, checks it against an XSD schema, deserializes it and saves
 * it through the CTC service, creating the movement it belongs to first when needed. SaveRecord
 * drives the flow: schema check, duplicate checks on local reference number and trader reference,
 * movement creation, declaration mapping and save. Each helper writes its failures into the shared
 * SequoiaApiResponse, and SaveRecord stops at the first step that leaves errors there. SaveRecord
 * must store the calling user id before any CTC call, because the CtcServiceClient property stamps
 * that id onto a fresh credential on every access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ctc;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.StringHandling;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.CtcService.MovementState;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using nctsDeclaration = CYRETIX.Sequoia.Api.Common.Domain.Ctc.nctsDeclaration;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ctc
{
    /// <summary>
    /// Holds per-call state in m_CallingUserId, which every SaveRecord call overwrites, so
    /// concurrent calls on one instance would share that value.
    /// </summary>
    public class CreateTransitDeclarationFromXmlRequest
    {
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private ICtcServiceClient m_CtcServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Set at the start of SaveRecord and read by the CtcServiceClient getter on every access.
        /// </summary>
        private Guid m_CallingUserId;
        private IUserServiceClient m_UserServiceClient;
        private IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// Static, so one logger serves all instances; it is keyed by the declaring type found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Resolves the serializer, client factory, entity provider and lookup service once here,
        /// while IXmlDocumentValidator is resolved later, on each validation.
        /// </summary>
        public CreateTransitDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
            m_XmlSerialization = InjectionContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = InjectionContainer.Resolve<ISequoiaEntityLookupService>();
        }

        private IUnityContainer InjectionContainer { get; }

        /// <summary>
        /// The client is created once and cached, but a new credential carrying the current
        /// m_CallingUserId is built and attached on every access, so each CTC call runs as the user
        /// passed to the latest SaveRecord.
        /// </summary>
        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                if (m_CtcServiceClient == null)
                {
                    m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
                }
                ICredential initialCredential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                initialCredential.UserId = m_CallingUserId;
                m_CtcServiceClient.Credential = initialCredential;
                return m_CtcServiceClient;
            }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                // Created on first use and cached; unlike the CTC client, no credential is
                // attached here.
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        private IUserServiceClient UserServiceClient
        {
            get
            {
                return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
            }
        }

        /// <summary>
        /// Returns a response with errors and no ReturnValue on any failure. When no movement state
        /// exists, a movement is created from the payload; when one exists only remotely, it is
        /// created locally; when it already exists locally, that step is skipped. The declaration
        /// is then mapped, given the organisation's EORI and saved.
        /// </summary>
        public SequoiaApiResponse SaveRecord(CreateRequest createRequest, System.Guid callingUserId)
        {
            m_CallingUserId = callingUserId;
            SequoiaApiResponse response = new SequoiaApiResponse();
            const string xsdFileName = "CtcDeclaration.xsd";
            if (!ValidateXmlInput(createRequest.Content, xsdFileName, response))
            {
                return response;
            }
            Logger.Debug("Deserializing xml object to nctsDeclaration");
            // Deserialization only runs after the schema check passed, so the payload matches the
            // XSD shape.
            var nctsDeclaration = m_XmlSerialization.DeserializeFromXml<nctsDeclaration>(createRequest.Content);
            if (IsDeclarationLocalReferenceNumberAlreadyUsed(nctsDeclaration, response))
            {
                return response;
            }

            // A null state means no movement with this trader reference is known, which drives the
            // branch below.
            CtcMovementState existingCtcMovementState = CtcServiceClient.GetCtcMovementState(nctsDeclaration.traderReference);
            // Any existing declaration on the movement rejects the request; a state whose
            // Declarations is null or empty lets the movement be reused.
            if (existingCtcMovementState != null && existingCtcMovementState.Declarations != null &&
                existingCtcMovementState.Declarations.Any())
            {
                response.Errors.Add(new ErrorResponse(string.Format("Declaration with Trader Reference {0} already exists", nctsDeclaration.traderReference)));
                return response;
            }

            // One mapper instance serves both the movement and the declaration mapping.
            CtcXmlToDomainMapper payloadConverter =
                new CtcXmlToDomainMapper(m_DomainEntitiesProvider, m_LookupService);

            if (existingCtcMovementState == null)
            {
                Logger.Debug(x => x.Message("Mapping payload to ICtcMovement for trader reference: [{0}]", nctsDeclaration.traderReference));
                ICtcMovement movementToCreate = payloadConverter.MapCtcMovement(nctsDeclaration);
                SaveMovement(movementToCreate, response);
                if (response.Errors.Any())
                {
                    return response;
                }
            }
            else
            {
                // The movement is known to the CTC service but not stored locally, so it is
                // created locally from the trader reference alone, not mapped from the payload.
                if (!existingCtcMovementState.MovementExistsLocally)
                {
                    SaveMovementLocally(nctsDeclaration, response);
                    if (response.Errors.Any())
                    {
                        return response;
                    }
                }
            }

            Logger.Debug(x => x.Message("Invoking mapper to map CTC declaration for trader reference: [{0}]", nctsDeclaration.traderReference));
            ICtcDeclaration declaration = payloadConverter.MapCtcDeclaration(nctsDeclaration);
            IOrganisation org = UserServiceClient.GetOrganisation();
            // The EORI is trimmed, for example " GB123 " becomes "GB123"; a null organisation or
            // null EORI leaves DeclarantEori null.
            declaration.DeclarantEori = org == null ? null : org.Eori?.Trim();

            SaveDeclaration(declaration, response);
            if (response.Errors.Any())
            {
                return response;
            }
            // On success the trader reference is handed back as the identifier of the new
            // declaration.
            response.ReturnValue = nctsDeclaration.traderReference;
            return response;
        }

        /// <summary>
        /// Returns true and adds an error only when another declaration already uses the local
        /// reference number. An empty number, or one equal to the trader reference ignoring case
        /// (for example "abc1" against "ABC1"), skips the query and returns false. Single quotes
        /// are doubled before they go into the query text, so A'B becomes 'A''B'.
        /// </summary>
        private bool IsDeclarationLocalReferenceNumberAlreadyUsed(nctsDeclaration payload, SequoiaApiResponse response)
        {
            if (string.IsNullOrEmpty(payload.localReferenceNumber) ||
                payload.localReferenceNumber.Equals(payload.traderReference, System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            IList<CtcDeclarationInformation> matchingDeclarations =
                CtcServiceClient.GetCtcDeclarationInformation(
                    new SequoiaQuery(string.Format("LocalReferenceNumber = '{0}'", payload.localReferenceNumber.Replace("'", "''"))));
            if (matchingDeclarations != null && matchingDeclarations.Any())
            {
                response.Errors.Add(new ErrorResponse(string.Format("Declaration with Local Reference Number {0} already exists", payload.localReferenceNumber)));
                return true;
            }
            return false;
        }

        private void SaveDeclaration(ICtcDeclaration declaration, SequoiaApiResponse response)
        {
            try
            {
                // Blank string properties on the declaration's public instance properties are
                // turned into null before the save.
                SequoiaEntityEmptyStringToNullConverter.ConvertEmptyStringsToNull(declaration.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance), declaration);
                Logger.Debug(x => x.Message("Invoking CTC service to save CTC declaration with trader reference: [{0}]", declaration.TraderReference));
                CtcServiceClient.SaveCtcDeclaration(declaration);
            }
            catch (FaultException<CtcDeclarationValidationFault> faultException)
            {
                // A validation fault yields one header error naming the trader reference, then one
                // error per validation message; a null Detail or null message list leaves only the
                // header.
                Logger.Debug(x => x.Message("Unable to save CTC declaration for trader reference: [{0}]", declaration.TraderReference).Exception(faultException));
                response.Errors.Add(
                    new ErrorResponse(string.Format(
                                      "The declaration with trader reference: [{0}] could not be created for the following reason(s):",
                                      declaration.TraderReference)));
                var validationErrors = faultException.Detail?.ValidationErrors;
                if (validationErrors != null)
                {
                    foreach (string validationError in validationErrors)
                    {
                        response.Errors.Add(new ErrorResponse(validationError));
                    }
                }
            }
            catch (Exception exc)
            {
                // Any other failure is logged with the exception, and the caller gets only a
                // generic message pointing to the log.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to save CTC declaration with Trader Reference: [{0}]", declaration.TraderReference).Exception(exc));
                response.Errors.Add(new ErrorResponse("An error occurred when attempting to create the declaration. See error log for more details"));
            }
        }

        /// <summary>
        /// Any exception is caught and turned into one generic error, so SaveRecord sees the
        /// failure only through response.Errors.
        /// </summary>
        private void SaveMovementLocally(nctsDeclaration payload, SequoiaApiResponse response)
        {
            try
            {
                Logger.Debug(x => x.Message("Identified that the movement exists in Helios for trader reference: [{0}] but does not exist locally. Invoking CTC service to create movemewnt locally", payload.traderReference));
                CtcServiceClient.CreateMovementLocally(payload.traderReference);
            }
            catch (Exception exc)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to create movement locally for TraderReference: [{0}]", payload.traderReference).Exception(exc));
                response.Errors.Add(new ErrorResponse("An error occurred when attempting to create the movement. See error log for more details"));
            }
        }

        private void SaveMovement(ICtcMovement movementToCreate, SequoiaApiResponse response)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CTC Service client to CreateMovement for trader reference [{0}]", movementToCreate.TraderReference));
                CtcServiceClient.CreateMovement(movementToCreate);
                // External reference types are registered only after CreateMovement returns. An
                // exception thrown here is caught by the handlers below and reported as a movement
                // failure, although the movement was already created.
                ProcessPayloadsExternalReferences(movementToCreate);
            }
            catch (FaultException<CtcMovementValidationFault> faultException)
            {
                // Unlike the declaration path, this log entry carries no exception; the validation
                // messages reach only the response.
                Logger.Error(x => x.Message("A validation error occurred when attempting to save movement with trader reference: [{0}]", movementToCreate.TraderReference));
                response.Errors.Add(new ErrorResponse(string.Format("The movement with trader reference: [{0}] could not be created for the following reason(s):", movementToCreate.TraderReference)));
                var validationErrors = faultException.Detail?.ValidationErrors;
                if (validationErrors != null)
                {
                    foreach (string validationError in validationErrors)
                    {
                        response.Errors.Add(new ErrorResponse(validationError));
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to create a movement for trader reference: [{0}]", movementToCreate.TraderReference).Exception(exc));
                response.Errors.Add(new ErrorResponse("An error occurred when attempting to create the movement. See error log for more details"));
            }
        }

        /// <summary>
        /// Makes sure every external reference code on the new movement exists as an external job
        /// reference type, saving a user-defined type with a fixed description for each unknown
        /// code. A null movement or an empty list returns at once. The existing types are read once
        /// before the loop, so two references sharing a new code each lead to a save.
        /// </summary>
        private void ProcessPayloadsExternalReferences(ICtcMovement movementToCreate)
        {
            if (movementToCreate?.ExternalReferences == null || !movementToCreate.ExternalReferences.Any())
            {
                return;
            }

            Logger.Debug(x => x.Message("Invoking job service to get existing external reference types"));
            IList<IExternalJobReferenceType> existingExternalReferenceTypes = JobServiceClient.GetAllExternalJobReferences();
            foreach (var externalReference in movementToCreate.ExternalReferences)
            {
                // A null list of existing types is treated as none, so every code is saved.
                if (existingExternalReferenceTypes != null && existingExternalReferenceTypes.Any(x => x.Code == externalReference.Code))
                {
                    Logger.Debug(x => x.Message("External reference type matching code: [{0}] already exitsts. No need to save this code", externalReference.Code));
                    continue;
                }

                Logger.Debug(x => x.Message("Invoking job service to save new external reference type"));
                IExternalJobReferenceType newExternalReferenceType = m_DomainEntitiesProvider.CreateSequoiaEntity<IExternalJobReferenceType>();
                newExternalReferenceType.Code = externalReference.Code;
                newExternalReferenceType.Description = "Transit external reference";
                newExternalReferenceType.IsUserDefined = true;
                JobServiceClient.SaveExternalJobReference(newExternalReferenceType);
            }
        }

        /// <summary>
        /// Returns true when the validator reports no errors. Otherwise every message is grouped
        /// under a single ErrorResponse titled with the schema-failure resource text, and that one
        /// entry is added to the response.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            // Resolved on each call rather than cached in the constructor.
            var xmlDocumentValidator = InjectionContainer.Resolve<IXmlDocumentValidator>();
            var validationErrors = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);
            var invalidDocument = validationErrors.Count > 0;
            if (invalidDocument)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (string errorMessage in validationErrors)
                {
                    errorResponse.AddError(errorMessage);
                }
                response.Errors.Add(errorResponse);
            }
            return !invalidDocument;
        }
    }
}
